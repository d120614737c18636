using System;
using System.Globalization;
using UnityEngine;

namespace Plush
{
	/// <summary>
	/// Static class for formatting and manipulating strings.
	/// </summary>
	/// <example>
	/// Here are some examples of what could you could do with PadNumber or PadNumber2:<br/>
	/// <code>
	/// PadNumber( 5 )   -> '005'
	/// PadNumber( 50 )  -> '050'
	/// PadNumber( 500 ) -> '500'
	/// </code>
	/// <code>
	/// PadNumber2( 5 )   -> '05'
	/// PadNumber2( 50 )  -> '50'
	/// PadNumber2( 500 ) -> '500'
	/// PadNumber2( 5, 4 ) -> '0005'
	/// </code><br/>
	/// 
	/// SecondsToTimecode and TimecodeToSeconds are called together like so:<br/>
    /// SecondsToTimecode( TimecodeToSeconds( '1:23:59:050' ) ) -> '1:23:59:050'
	/// </example>
	public class StringUtil
	{
		/// <summary>
		/// Determines if a string is null or empty.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the specified string is null or & empty <c>String.Empty</c>; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsNull( string str ) {
			// Only null and the zero-length string count; whitespace-only text does not.
			return ( str == null ? true : str == String.Empty );
		}
		
		/// <summary>
		/// Determines if a string is neither null nor empty.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the specified string is the opposite of null or & empty <c>String.Empty</c>; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsNotNull( string str ) {
			return ( str == null ? false : str != String.Empty );
		}
		
		/// <summary>
		/// Pad a number .
		/// </summary>
		/// <returns>
		/// A zero-padded string version of the number.
		/// </returns>
		/// <param name='num'>
		/// Numeric input to parse.
		/// </param>
		public static string PadNumber( int num ) {
			string t = String.Empty + num;
			
			// Expects num of zero or more: 5 gives "005", 42 gives "042", 1000 stays "1000".
			if ( num <= 9 ) {
				t = "00" + num;
			} else if ( num <= 99 ) {
				t = "0" + num;
			}
			
			return t;
		}
		
		/// <summary>
		/// Pad a number.
		/// </summary>
		/// <returns>
		/// A zero-padded string version of the number.
		/// </returns>
		/// <param name='num'>
		/// Numeric input to parse.
		/// </param>
		public static string PadNumber2( int num ) {
			string t = String.Empty + num;
			
			// 7 gives "07"; anything from 10 upward is returned unchanged.
			if ( num <= 9 ) {
				t = "0" + num;
			}
			
			return t;
		}

		/// <summary>
		/// Pad a number with a specified character length.  If the number is larger than the pad amount, does nothing to that number.
		/// </summary>
		/// <returns>
		/// A zero-padded string version of the number.
		/// </returns>
		/// <param name='num'>
		/// Numeric input to parse.
		/// </param>
		public static string PadNumber2( int num, int length ) {
			string t = String.Empty + num;
			
			// Counts the digits already there, so 42 with length 5 gets three zeros: "00042".
			if ( t.Length < length ) {
				int len = length - t.Length;
				string pad = String.Empty;
				
				for ( int i=0; i<len; i++ ) {
					pad += "0";
				}
				
				t = pad + t;
			}
			
			return t;
		}
		

		/// <summary>
		/// Convert a string to a boolean.
		/// </summary>
		/// <returns>
		/// The parseBool.
		/// </returns>
		/// <param name='num'>
		/// If set to <c>true</c> boolean or number.  These numbers are valid in case you want to do some work with data sent from Flash or something.  Note however that only 'True' and 'False' are accepted as words; lowercase 'true' or 'false' will not be recognised.
		/// </param>
		public static bool ParseBool( string num ) {
			// Matching is exact and case-sensitive, so "true" and "TRUE" fall through.
			if ( num == "True" || num == "1" ) {
				return true;
			} else if ( num == "False" || num == "0" ) {
				return false;
			}
            // Other text is true only if it parses as the integer 1, such as " 1" or "01"; null
            // gives false.
            return ParseInt(num, 0) == 1;
        }
		
		/// <summary>
		/// Parses the string into an integer.
		/// </summary>
		/// <returns>
		/// The int.
		/// </returns>
		/// <param name='num'>
		/// Number.
		/// </param>
		public static int ParseInt( string num ) {
			return ParseInt( num, 0 );
		}
		
		/// <summary>
		/// Parses the string into an integer.  If string is malformed will return the default value.
		/// </summary>
		/// <returns>
		/// The int.
		/// </returns>
		/// <param name='num'>
		/// Number.
		/// </param>
		/// <param name='defaultValue'>
		/// Default value.
		/// </param>
		public static int ParseInt( string num, int defaultValue ) {
			int res = defaultValue;
			
			// TryParse zeroes res when it fails, so the default has to be put back.
			if ( !Int32.TryParse( num, out res ) ) {
				res = defaultValue;
			}
			
			return res;
		}
		
		/// <summary>
		/// Parses the string into a float.
		/// </summary>
		/// <returns>
		/// The float.
		/// </returns>
		/// <param name='num'>
		/// Number.
		/// </param>
		public static float ParseFloat( string num ) {
			return ParseFloat( num, 0.0f );
		}
		
		/// <summary>
		/// Parses the string into a float.  If string is malformed will return the default value.
		/// </summary>
		/// <returns>
		/// The float.
		/// </returns>
		/// <param name='num'>
		/// Number.
		/// </param>
		/// <param name='defaultValue'>
		/// Default value.
		/// </param>
		public static float ParseFloat( string num, float defaultValue ) {
			float result = defaultValue;
			
			// Parsing uses the invariant culture, so the decimal separator is a dot on every device.
			if ( !float.TryParse( num, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result ) ) {
				result = defaultValue;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Parse a colour from a string.
		/// </summary>
		/// <returns>
		/// The colour.
		/// </returns>
		/// <param name='str'>
		/// String.  
		/// A sample weather the format is 0..255 or 0.0..1.0 each value must be seperated by a comma like 255,255,255 or 1.0,1.0,1.0
		/// </param>
		public static Color ParseColor( string str ) {
			// Text without a comma returns white, and components that are not given stay at 1. str
			// must not be null.
			Color col = Color.white;
			

			if ( str.IndexOf( "," ) > -1 ) {
				bool alphaGiven = false;
				string[] items = str.Split( ',' );
				
				if ( 0 < items.Length ) col.r = ParseFloat( items[ 0 ] );
				if ( 1 < items.Length ) col.g = ParseFloat( items[ 1 ] );
				if ( 2 < items.Length ) col.b = ParseFloat( items[ 2 ] );
				if ( 3 < items.Length ) {
					col.a = ParseFloat( items[ 3 ] );
					alphaGiven = true;
				}
				
				// If any component is above 1, all four are read as 0..255 values, so 255 becomes 1.
				if ( col.r > 1 || col.g > 1 || col.b > 1 || col.a > 1 ) {
					col.r /= 255.0f;
					col.g /= 255.0f;
					col.b /= 255.0f;
					col.a /= 255.0f;
				}
				
				// Alpha was scaled along with the others, so it is put back to 1 when it was not
				// given.
				if ( !alphaGiven ) col.a = 1.0f;
			}
						
			return col;
		}
		
		
		/// <summary>
		/// Clean a text string from XML.
		/// </summary>
		/// <returns>
		/// A cleaned string.
		/// </returns>
		/// <param name='input'>
		/// Input.
		/// </param>
		public static string TextClean( string input ) {
			string str = String.Empty;
			
			// Null or empty input returns an empty string.
			if ( StringUtil.IsNotNull( input ) ) {
				str = input.Trim();
				// Line breaks and tabs are removed inside the text too, so "a\nb" becomes "ab".
				str = str.Replace( "\n", String.Empty );
				str = str.Replace( "\r", String.Empty );
				str = str.Replace( "\t", String.Empty );
				
				// Character code 25 is stripped as well.
				char eof = (char)25;
				str = str.Replace( String.Empty + eof, String.Empty );
			}
			return str;
		}
		
		
		/// <summary>
		/// Convert seconds -> time code.
		/// </summary>
		/// <returns>
		/// The time code.
		/// </returns>
		/// <param name='time'>
		/// Seconds.
		/// </param>
		public static string SecondsToTimecode( float time ) {
			// 3723.5 gives 1 hour, then 2 minutes, 3 seconds and 500 ms, so "1:02:03:500". Hours
			// are neither padded nor capped.
			int hours = Mathf.FloorToInt( time / 3600 );
			float rem = ( time - hours * 3600 );
			int mins = Mathf.FloorToInt( rem / 60 );
			rem -= mins * 60;
			int secs = Mathf.FloorToInt( rem );
			rem -= secs;
			int millisecs = Mathf.FloorToInt( 1000.0f * rem );
			// Minutes and seconds are padded to two digits and milliseconds to three.
			return String.Concat( hours, ":", StringUtil.PadNumber2( mins ), ":", StringUtil.PadNumber2( secs ), ":", StringUtil.PadNumber( millisecs ) );
		}

		/// <summary>
		/// Convert a time code -> seconds.
		/// </summary>
		/// <returns>
		/// The number of seconds.
		/// </returns>
		/// <param name='time'>
		/// Timecode.
		/// </param>
		public static float TimecodeToSeconds( string time ) {
			float seconds = 0.0f;
			// time must not be null.
			string[] tokens = time.Split( ':' );
			// Exactly four colon-separated fields are required; otherwise a warning is logged and
			// 0 is returned.
			if( tokens.Length != 4 ) {
				Debug.LogWarning( "Malformed timecode:" + time );
			} else {
				// A field that does not parse counts as 0.
				int h = ParseInt( tokens[ 0 ] );
				int m = ParseInt( tokens[ 1 ] );
				int s = ParseInt( tokens[ 2 ] );
				int f = ParseInt( tokens[ 3 ] );
				seconds = (float)h * 60 * 60;
				seconds += (float)m * 60;
				seconds += s;
				// The last field counts milliseconds, so "050" adds 0.05 and "5" adds 0.005.
				// "1:02:03:500" gives 3723.5.
				seconds += (float)f / 1000;
			}
			return seconds;
		}
	}
}

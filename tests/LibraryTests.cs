/*
 * Tests the helper libraries on their own: EditorUtil's paths, folder copying, screen measures and
 * layer check; StringUtil's padding, parsing and timecodes; Gem's syllable sets; and the
 * serializable dictionary. Folder and Files build and list throwaway directory trees, so the copy
 * tests compare relative paths rather than file contents.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lexic;
using Plush;
using UnityEngine;
using Xunit;

public class LibraryTests : SceneTest
{
	/// <summary>
	/// Creates a fresh temp folder holding each given relative path as a file, with any needed
	/// subfolders, and writes the path itself as the file's text.
	/// </summary>
	static string Folder(params string[] files)
	{
		string root = Directory.CreateTempSubdirectory().FullName;
		foreach (string file in files)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
			File.WriteAllText(Path.Combine(root, file), file);
		}
		return root;
	}

	static string[] Files(string root)
	{
		return Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(root, f)).OrderBy(f => f).ToArray();
	}

	[Fact]
	public void EditorUtilFormsPathsCopiesFoldersAndMeasuresTheScreen()
	{
		string longForm = EditorUtil.AssetPathToLongForm("Assets/ui/a.png");
		Assert.Equal(Application.dataPath + "/ui/a.png", longForm);
		Assert.Equal("Assets/ui/a.png", EditorUtil.AssetPathToShortForm(longForm));
		Assert.Equal("a.png", EditorUtil.FileName(longForm));
		Assert.Equal("a.png", EditorUtil.FileName("a.png"));
		// The copy target is a new random-named sibling of the source inside the temp folder.
		string source = Folder("a.txt", "sub/b.txt"), copy = Path.Combine(source, "..", Path.GetRandomFileName());
		EditorUtil.CopyDirectory(source, copy);
		Assert.Equal(new[] { "a.txt", "sub/b.txt" }, Files(copy));
		// With Screen at 1920 by 1080 and 96 dpi, the width is 1920/96 = 20 inches and the height
		// 1080/96 = 11.25.
		Assert.Equal(20, EditorUtil.GetScreenWidthInches());
		Assert.Equal(11.25f, EditorUtil.GetScreenHeightInches());
		Assert.Equal(1920f / 1080, EditorUtil.GetScreenAspect());
	}

	[Fact]
	public void MissingGuiLayerShowsTheDialogOnceThenWarnsAndCopyExclusionsMatchTheirPaths()
	{
		// With no GUI layer, the first check warns nothing and records the preference that marks
		// the dialog as shown. The second check then logs a warning, and once GUI maps to layer 8
		// nothing is logged.
		Assert.DoesNotContain("warning", Log(EditorUtil.CheckLayers));
		Assert.Equal(1, PlayerPrefs.GetInt("PlushWarnMissingGUILayer"));
		Assert.Contains("warning: EditorUtil.CheckLayers", Log(EditorUtil.CheckLayers));
		LayerMask.userLayers["GUI"] = 8;
		try
		{
			Assert.Equal("", Log(EditorUtil.CheckLayers));
		}
		finally
		{
			// userLayers is static and shared by every test, so the added name is removed even
			// when the assert fails.
			LayerMask.userLayers.Remove("GUI");
		}
		string source = Folder("a.png", "a.png.meta", "keep/b.txt", "skip/c.txt");
		string copy = Path.Combine(source, "..", Path.GetRandomFileName());
		// One exclusion is the .meta suffix and the other a full path under the copy target, so
		// a.png.meta and the skip folder are left out.
		EditorUtil.CopyDirectory(source, copy, new[] { ".meta", Path.Combine(copy, "skip") });
		Assert.Equal(new[] { "a.png", "keep/b.txt" }, Files(copy));
	}

	[Fact]
	public void StringUtilPadsParsesAndConvertsTimecodes()
	{
		Assert.True(StringUtil.IsNull("") && StringUtil.IsNull(null) && StringUtil.IsNotNull(" "));
		// Numbers are padded with zeros to three digits, or to two or a given width with
		// PadNumber2, and longer numbers are kept whole.
		Assert.Equal(new[] { "005", "042", "1000", "07", "10", "00042" },
			new[] { StringUtil.PadNumber(5), StringUtil.PadNumber(42), StringUtil.PadNumber(1000), StringUtil.PadNumber2(7), StringUtil.PadNumber2(10), StringUtil.PadNumber2(42, 5) });
		Assert.Equal(new[] { 12, 7 }, new[] { StringUtil.ParseInt("12"), StringUtil.ParseInt("x", 7) });
		Assert.Equal(new[] { 1.5f, 2f, 0f }, new[] { StringUtil.ParseFloat("1.5"), StringUtil.ParseFloat("?", 2f), StringUtil.ParseFloat("?") });
		Assert.Equal("ab", StringUtil.TextClean(" a\tb\n\r" + (char)25 + " "));
		// 3723.5 s is 1 h, 2 min, 3 s and 500 ms, which gives 1:02:03:500 and converts back
		// exactly.
		Assert.Equal("1:02:03:500", StringUtil.SecondsToTimecode(3723.5f));
		Assert.Equal(3723.5f, StringUtil.TimecodeToSeconds("1:02:03:500"));
	}

	[Fact]
	public void StringUtilRulesForBooleansColoursAndBadTimecodes()
	{
		// Only exact "True", "1" and "01" count as true, so lower-case "true" is false.
		Assert.Equal(new[] { true, true, true, false, false, false, false },
			new[] { "True", "1", "01", "true", "False", "0", "yes" }.Select(StringUtil.ParseBool));
		Assert.Equal(new Color(0.5f, 0.25f, 1, 1), StringUtil.ParseColor("0.5,0.25,1"));
		// Components above 1 are read as 0 to 255, so 51 gives 0.2. Alpha defaults to 1 when left
		// out, and an unparsable colour gives white.
		Assert.Equal(new Color(1, 0.2f, 0, 1), StringUtil.ParseColor("255,51,0"));
		Assert.Equal(new Color(1, 0, 0, 0.2f), StringUtil.ParseColor("255,0,0,51"));
		Assert.Equal(Color.white, StringUtil.ParseColor("red"));
		// German culture uses a comma as its decimal mark, yet the same string must still parse as
		// before. The culture change stays in force for the rest of this test.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		Assert.Equal(new Color(0.5f, 0.25f, 1, 1), StringUtil.ParseColor("0.5,0.25,1"));
		Assert.Equal("", StringUtil.TextClean(null));
		float seconds = 1;
		// A timecode with too few fields logs a warning and gives 0, overwriting the starting 1.
		Assert.Contains("warning: Malformed timecode:1:02", Log(() => seconds = StringUtil.TimecodeToSeconds("1:02")));
		Assert.Equal(0, seconds);
	}

	[Fact]
	public void GemNamesAndTheirRuleStandUnderStart()
	{
		List<string> names = Gem.GetSyllableSet("start");
		Assert.Contains("Kashmir Sapphire", names);
		Assert.Equal("%100start", Gem.GetRules().Single());
		// Rule names are case-sensitive, and only start is defined.
		Assert.Throws<KeyNotFoundException>(() => Gem.GetSyllableSet("Start"));
		Assert.Throws<KeyNotFoundException>(() => Gem.GetSyllableSet("end"));
	}

	[Fact]
	public void SerializableDictionarySurvivesSerialization()
	{
		var values = new SDictionaryVector3 { { "spawn", new Vector3(1, 2, 3) }, { "exit", new Vector3(4, 5, 6) } };
		// Clearing between the two hooks shows that the entries come back from the serialized copy
		// alone.
		values.OnBeforeSerialize();
		values.Clear();
		values.OnAfterDeserialize();
		Assert.Equal(new Vector3(1, 2, 3), values["spawn"]);
		Assert.Equal(2, values.Count);
	}
}

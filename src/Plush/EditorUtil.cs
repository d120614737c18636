/*
 * Checks that the project has a 'GUI' layer, converts paths between "Assets/"-relative and
 * absolute form under Application.dataPath, copies directory trees with optional substring
 * exclusion, and derives screen size, physical inches and aspect ratio from Screen. The screen
 * helpers chain: the inch and aspect methods read GetMainGameViewSize, which reads SceneWidth and
 * SceneHeight. The only persistent state is a PlayerPrefs flag, which makes the missing-layer
 * warning go through ShowDialog once and through the log afterwards.
 */
using System.IO;
using UnityEngine;

namespace Plush {
/**
* Allows accessing certain Unity Editor API's that are not currently exposed
*
* Implementation is done in a platform independent way so it compiles for
* build time do not need to import the UnityEditor library.
*/
public class EditorUtil {

	public static void CheckLayers() {
		// NameToLayer returns -1 when no layer has that name. The PlayerPrefs key reads 0 while
		// unset, so the first failing check calls ShowDialog and sets the flag, and every later
		// failing check only logs a warning.
		if (LayerMask.NameToLayer("GUI") == -1) {
			if (PlayerPrefs.GetInt("PlushWarnMissingGUILayer") == 0) {
				ShowDialog("Missing GUI Layer", "Your project is missing the 'GUI' layer required for Plush. Please go to 'Edit > Project Settings > Tags & Layers' and add 'GUI' on User Layer 8 or the first available slot.","Ok","");
				PlayerPrefs.SetInt("PlushWarnMissingGUILayer",1);
			}
			else {
				Debug.LogWarning("EditorUtil.CheckLayers: Your project is missing the 'GUI' layer required for Plush. Please go to 'Edit > Project Settings > Tags & Layers' and add 'GUI' on User Layer 8 or the first available slot.");
			}
		}
	}
		
	public static int SceneWidth {
		get {
			return Screen.width;
		}
	}

	public static int SceneHeight {
		get {
			return Screen.height;
		}
	}
		
	/**
	* show dialog like EditorUtility.DisplayDialog
	*/
	public static void ShowDialog (string title, string message, string ok, string cancel) {
	}

	public static void ShowProgress(string title, string info, float progress) {
	}

	public static void ClearProgress() {
	}
		
	public static bool IsUnityPro() {
		bool isPro = true;
		return isPro;
	}

	public static void SetSelectedObject (GameObject obj) {
       
	}
		
	public static void LoadScene(string path) {
        
	}
		
	public static void LoadSceneAdditive(string path) {
       
	}

	public static Object LoadAssetAtPath(string assetPath, System.Type type) {
		return null;
	}

	public static void CreateAsset(Object obj, string path) {
        
	}

	public static string GetAssetPath(Object obj) {
		return string.Empty;
	}

	public static string GetAssetName(Object obj) {
		return string.Empty;
	}
		
	public static void UndoRecordObject (Object obj, string name) {
	}

	public static void UndoCreatedObject (Object obj, string name) {
	}

	public static string AssetPathToLongForm (string path) {
		// Only paths that start with "Assets/" are expanded, and Substring(6) keeps the slash:
		// "Assets/a.png" with dataPath "/p/Assets" becomes "/p/Assets/a.png". Any other path is
		// returned unchanged.
		if (path.IndexOf("Assets/") == 0) {
			path = Application.dataPath + path.Substring(6);
		}
		return path;
	}

	public static string AssetPathToShortForm (string path) {
		// This reverses AssetPathToLongForm. When dataPath ends in "Assets", cutting at Length-6
		// keeps that folder name, so "/p/Assets/a.png" becomes "Assets/a.png".
		if (path.IndexOf(Application.dataPath) == 0) {
			path = path.Substring(Application.dataPath.Length-6);
		}
		return path;
	}
	
	public static string FileName (string path) {
		// Only forward slashes are searched. A path with no slash is returned whole, and a path
		// with a trailing slash yields an empty string.
		int i = path.LastIndexOf("/");
		if (i != -1) {
			path = path.Substring(i+1);
		}
		return path;
	}
		
	/// <summary>
	/// Files at the destination are overwritten. Subdirectories are copied depth-first by
	/// recursion, and missing destination folders are created at each level.
	/// </summary>
	public static void CopyDirectory(string srcPath, string dstPath) {
		if (!Directory.Exists(dstPath)) {
			Directory.CreateDirectory(dstPath);
		}
		// copy files
		foreach (string dirPath in Directory.GetFiles(srcPath)) {
			string fileName = Path.Combine(dstPath, Path.GetFileName(dirPath));
			File.Copy(dirPath, fileName, true);
		}
		// recursion for directories
		foreach (string dirPath in Directory.GetDirectories(srcPath)) {
			string dirName = Path.Combine(dstPath, Path.GetFileName(dirPath));
			CopyDirectory(dirPath, dirName);
		}
	}
	
	/// <summary>
	/// Exclusion is a plain substring match. Files are tested against their full source path, and a
	/// matching directory skips its whole subtree.
	/// </summary>
	public static void CopyDirectory(string srcPath, string dstPath, string[] exclude) {
		if (!Directory.Exists(dstPath)) {
			Directory.CreateDirectory(dstPath);
		}
		// copy files
		foreach (string dirPath in Directory.GetFiles(srcPath)) {
			string fileName = Path.Combine(dstPath, Path.GetFileName(dirPath));
			bool include = true;
			foreach (string e in exclude) {
				if (dirPath.IndexOf(e) != -1) {
					include = false;
					break;
				}
			}
			if (include) {
				File.Copy(dirPath, fileName, true);
			}
		}
		// recursion for directories
		foreach (string dirPath in Directory.GetDirectories(srcPath)) {
			string dirName = Path.Combine(dstPath, Path.GetFileName(dirPath));
			bool include = true;
			foreach (string e in exclude) {
				// Directories are matched against the destination path, not the source path. A
				// pattern that also occurs in dstPath therefore matches every subdirectory.
				if (dirName.IndexOf(e) != -1) {
					include = false;
					break;
				}
			}
			if (include) {
				CopyDirectory(dirPath, dirName, exclude);
			}
		}
	}

	public static void ImportAsset(string path) {
	}

	public static void Refresh() {
	}
		
	public static void StopPlayback() {
	}
		
	public static string CurrentScene () {
		return string.Empty;
	}
	
	public static string GetScenePath() {
		return string.Empty;
	}
		
	public static Vector2 GetMainGameViewSize () {
        return new Vector2(SceneWidth,SceneHeight);
	}
		
	public static float GetScreenDPI () {
		return Screen.dpi;
	}
		
	public static float GetScreenWidthInches () {
		float dpi = GetScreenDPI();
		Vector2 size = GetMainGameViewSize();
		// For example, 1920 px at 96 dpi gives 20 inches. This is float division, so a dpi of 0
		// yields Infinity instead of throwing.
		return size.x / dpi;
	}
		
	public static float GetScreenHeightInches () {
		float dpi = GetScreenDPI();
		Vector2 size = GetMainGameViewSize();
		return size.y / dpi;
	}
		
	public static float GetScreenAspect () {
		Vector2 size = GetMainGameViewSize();
		// For example, 1920x1080 gives about 1.78. A height of 0 gives Infinity or NaN instead of
		// an exception.
		return size.x / size.y;
	}

	public static void SetDirty (Object obj) {
	}

	public static Object InstantiatePrefab(Object obj) {
		return null;
	}
		
	public static void Dokuwiki (string pageName) {
	}		
		
	public static void DrawBox (Vector3 a, Vector3 b) {
	}
		
	public static void DrawBounds (Bounds b) {
	}		
		
}
}

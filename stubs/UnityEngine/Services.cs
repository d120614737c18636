// Stand-in for the engine's services: Debug, PlayerPrefs (in memory), Application, Screen,
// LayerMask and Physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("error: " + message); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static bool isPlaying = true;
		public static string dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
		/// <summary>The level last asked for through LoadLevel; no scene is loaded.</summary>
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}

		/// <summary>Sends OnApplicationQuit to the active behaviours.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Engine.Live().OfType<MonoBehaviour>())
				b.Call("OnApplicationQuit");
		}
	}

	/// <summary>Settings the host part can set.</summary>
	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static float dpi = 96;
	}

	public struct LayerMask
	{
		static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };
		/// <summary>Stand-in only: the project's user layers (8 to 31) by name, as Tags and Layers holds them.</summary>
		public static readonly Dictionary<string, int> userLayers = new Dictionary<string, int>();

		public static int NameToLayer(string layerName)
		{
			int i = Array.IndexOf(builtIn, layerName);
			return i >= 0 ? i : userLayers.TryGetValue(layerName, out int layer) ? layer : -1;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>Every active collider whose position lies within radius of the swept segment.</summary>
		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance)
		{
			Vector3 path = direction.normalized * maxDistance;
			float length2 = path.x * path.x + path.y * path.y + path.z * path.z;
			return Engine.Live().OfType<Collider>().Where(c =>
			{
				Vector3 d = c.transform.position - origin;
				float t = length2 > 0 ? Math.Clamp((d.x * path.x + d.y * path.y + d.z * path.z) / length2, 0f, 1f) : 0f;
				return Vector3.Distance(d, path * t) <= radius;
			}).Select(c => new RaycastHit { collider = c }).ToArray();
		}
	}
}

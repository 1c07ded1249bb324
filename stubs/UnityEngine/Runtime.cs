// Stand-in for the Unity engine's runtime services: Debug, Application, Random, Screen, PlayerPrefs (kept in a
// file), Resources (data assets from JSON files, placeholders registered by the host) and WWW (a real fetch).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>
		/// Settable here and read from GAME_DEBUG_BUILD; in Unity this property is read-only.
		/// </summary>
		public static bool isDebugBuild { get; set; } = Setting("GAME_DEBUG_BUILD") is string v && (v == "1" || v == "true");
		public static void Log(object message) { Engine.Print(message?.ToString()); }
		public static void LogError(object message) { Engine.Print("Error: " + message); }
		internal static string Setting(string name) { return Environment.GetEnvironmentVariable(name); }
	}

	public static class Application
	{
		/// <summary>
		/// Only prints the URL here; Unity's OpenURL hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("OpenURL " + url); }
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }
	}

	public static class Screen
	{
		public static int width { get; set; } = int.TryParse(Debug.Setting("GAME_SCREEN_WIDTH"), out int w) ? w : 1080;
		public static int height { get; set; } = int.TryParse(Debug.Setting("GAME_SCREEN_HEIGHT"), out int h) ? h : 1920;
	}

	// 保存先のファイルは環境変数 GAME_PREFS_FILE で指定する
	public static class PlayerPrefs
	{
		static Dictionary<string, int> s_Ints;
		static Dictionary<string, float> s_Floats;

		static string FilePath { get { return Debug.Setting("GAME_PREFS_FILE") ?? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.json"); } }

		internal static void Load()
		{
			s_Ints = new Dictionary<string, int>();
			s_Floats = new Dictionary<string, float>();
			if (!File.Exists(FilePath)) return;
			JsonNode doc = JsonNode.Parse(File.ReadAllText(FilePath));
			foreach (var kv in doc["ints"].AsObject()) s_Ints[kv.Key] = (int)kv.Value;
			foreach (var kv in doc["floats"].AsObject()) s_Floats[kv.Key] = (float)kv.Value;
		}
		static void Ensure() { if (s_Ints == null) Load(); }

		public static void SetInt(string key, int value) { Ensure(); s_Floats.Remove(key); s_Ints[key] = value; }
		public static void SetFloat(string key, float value) { Ensure(); s_Ints.Remove(key); s_Floats[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { Ensure(); return s_Ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { Ensure(); return s_Floats.TryGetValue(key, out float v) ? v : defaultValue; }
		public static bool HasKey(string key) { Ensure(); return s_Ints.ContainsKey(key) || s_Floats.ContainsKey(key); }
		public static void Save()
		{
			Ensure();
			var doc = new JsonObject {
				["ints"] = new JsonObject(s_Ints.Select(kv => KeyValuePair.Create(kv.Key, (JsonNode)JsonValue.Create(kv.Value)))),
				["floats"] = new JsonObject(s_Floats.Select(kv => KeyValuePair.Create(kv.Key, (JsonNode)JsonValue.Create(kv.Value)))),
			};
			File.WriteAllText(FilePath, doc.ToJsonString());
		}
	}

	public static class Resources
	{
		static Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

		// プレハブや画像の代わりに、ホストが空の置き換えを登録する
		public static void Register(string path, Object asset) { s_Assets[path] = asset; }
		internal static void Clear() { s_Assets.Clear(); }

		// データアセット: Resources/<path>.json の "type" が示す ScriptableObject
		public static Object Load(string path)
		{
			if (s_Assets.TryGetValue(path, out Object found)) return found;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (!File.Exists(file)) return null;
			string json = File.ReadAllText(file);
			string typeName = (string)JsonNode.Parse(json)["type"];
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
			var asset = (Object)JsonSerializer.Deserialize(json, type, new JsonSerializerOptions { IncludeFields = true });
			asset.name = Path.GetFileName(path);
			return s_Assets[path] = asset;
		}

		/// <summary>
		/// Unloads nothing here and returns an empty operation, whereas Unity frees assets that
		/// nothing references.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public class AsyncOperation { }

	public class WWW
	{
		Task<byte[]> m_Task;
		public WWW(string url)
		{
			var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
			m_Task = client.GetByteArrayAsync(url);
		}
		public bool isDone { get { return m_Task.IsCompleted; } }
		public string error { get { return m_Task.IsFaulted ? m_Task.Exception.GetBaseException().Message : (m_Task.IsCanceled ? "timeout" : null); } }
		/// <summary>
		/// Gives a new empty texture named www once the download succeeds, instead of one decoded
		/// from the fetched bytes as Unity does.
		/// </summary>
		public Texture2D textureNonReadable { get { return m_Task.IsCompletedSuccessfully ? new Texture2D { name = "www" } : null; } }
	}

	public class ScriptableObject : Object { }
	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		/// <summary>
		/// Only _Color is kept here, into color; any other property name is ignored, whereas
		/// Unity's SetColor sets whichever color property is named.
		/// </summary>
		public void SetColor(string propertyName, Color value) { if (propertyName == "_Color") color = value; }
	}
}

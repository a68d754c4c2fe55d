// Stand-in for UnityEngine.PlayerPrefs: an in-memory key-value store (int, float, string), kept
// for the life of the process and emptied by EngineLoop.Reset. A value read as another type than
// it was stored with gives the default, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

		static PlayerPrefs()
		{
			EngineLoop.Resetting += DeleteAll;
		}

		public static void SetInt(string key, int value) { s_Values[key] = value; }
		public static void SetFloat(string key, float value) { s_Values[key] = value; }
		public static void SetString(string key, string value) { s_Values[key] = value; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return s_Values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			return s_Values.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			return s_Values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
		}

		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
		public static void DeleteKey(string key) { s_Values.Remove(key); }
		public static void DeleteAll() { s_Values.Clear(); }

		/// <summary>Unity writes the values to disk here; this store lives in memory only.</summary>
		public static void Save() { }
	}
}

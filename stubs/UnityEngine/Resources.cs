// Stand-in for UnityEngine.Resources. Load answers, in this order: an asset the host registered
// under that path (Resources.Register); a TextAsset read from the game's Resources folder
// (<AppContext.BaseDirectory>/Resources/<path>.<any extension>, names matched ignoring case, as
// Unity does); else a blank placeholder of the requested type named after the last path segment
// (Sprite, AudioClip, RuntimeAnimatorController ..., and for a GameObject or an untyped Load a
// prefab: an empty GameObject outside the scene). A missing TextAsset is null. Each path keeps
// its placeholder, so repeated loads give the same asset. EngineLoop.Reset forgets them all.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.Networking;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_Registered = new Dictionary<string, Object>();
		static readonly Dictionary<(string, Type), Object> s_Loaded = new Dictionary<(string, Type), Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (s_Registered.TryGetValue(path, out Object registered) && systemTypeInstance.IsInstanceOfType(registered))
				return registered;
			if (s_Loaded.TryGetValue((path, systemTypeInstance), out Object loaded))
				return loaded;
			Object asset = null;
			if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset))
				asset = ReadText(path);
			if (asset == null)
				asset = Placeholder(path, systemTypeInstance);
			if (asset != null)
				s_Loaded[(path, systemTypeInstance)] = asset;
			return asset;
		}

		/// <summary>
		/// Makes Load(path) return this asset (for a prefab, the host builds the GameObject and
		/// registers it here). A registered GameObject leaves the scene: it and its children are
		/// no longer found and get no callbacks; Instantiate makes live copies of it.
		/// </summary>
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject go)
			{
				if (go.m_Parent != null)
				{
					go.m_Parent.m_Children.Remove(go.m_Transform);
					go.m_Transform.m_Parent = null;
				}
				go.m_IsAsset = true;
				EngineLoop.Refresh(go);
			}
			s_Registered[path] = asset;
		}

		/// <summary>A new empty GameObject outside the scene, for the host to build a prefab in and Register.</summary>
		public static GameObject NewPrefab(string name)
		{
			return new GameObject(name, true, false);
		}

		/// <summary>Every live object of the type: scene objects active or not, and assets.</summary>
		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in EngineLoop.s_Objects)
			{
				if (go.m_Destroyed) continue;
				if (go is T g) found.Add(g);
				foreach (Component c in go.m_Components)
					if (c is T t) found.Add(t);
			}
			foreach (Object asset in s_Loaded.Values)
				if (asset is T t && !(asset is GameObject) && !found.Contains(t)) found.Add(t);
			foreach (Object asset in s_Registered.Values)
				if (asset is T t && !(asset is GameObject) && !found.Contains(t)) found.Add(t);
			return found.ToArray();
		}

		internal static void Clear()
		{
			s_Registered.Clear();
			s_Loaded.Clear();
		}

		static TextAsset ReadText(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			string[] parts = path.Split('/');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				dir = Match(Directory.Exists(dir) ? Directory.GetDirectories(dir) : new string[0], parts[i], false);
				if (dir == null) return null;
			}
			string file = Match(Directory.GetFiles(dir), parts[parts.Length - 1], true);
			if (file == null) return null;
			DownloadHandler data = new DownloadHandlerBuffer(File.ReadAllBytes(file));
			TextAsset asset = new TextAsset(data.text);
			asset.name = parts[parts.Length - 1];
			return asset;
		}

		static string Match(string[] candidates, string name, bool file)
		{
			foreach (string c in candidates)
			{
				string n = Path.GetFileName(c);
				if (file)
				{
					if (n.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
					n = Path.GetFileNameWithoutExtension(n);
				}
				if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) return c;
			}
			return null;
		}

		static Object Placeholder(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			// A folder path (nothing after the last '/') names no asset: Unity answers null.
			if (name.Length == 0)
				return null;
			if (type == typeof(Object) || type == typeof(GameObject))
				return new GameObject(name, true, false);
			if (type.IsAbstract || typeof(Component).IsAssignableFrom(type) || type == typeof(TextAsset)
				|| !typeof(Object).IsAssignableFrom(type))
				return null;
			Object asset = (Object)Activator.CreateInstance(type, true);
			asset.name = name;
			return asset;
		}
	}
}

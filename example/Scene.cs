// The host's scene loading. In Unity the editor saves each scene (and each prefab) as a tree of
// named objects with their components, and the engine loads it before any script runs. Scenes and
// prefabs are not part of this repository, so the files in Scenes/ list the objects that the game's scripts
// look up, under the names they use, and this class builds them, puts the game's components on the
// managers, and runs Awake/OnEnable for all of them together, as a scene load does.
//
// Scenes/*.txt: "[Name]" starts a scene ("*" lines go into every scene) or, with a "Prefab/..." name,
// a prefab that Resources.Load gives, whose lines start with the prefab's own root name. Each line is "path|Component,Component"; a path may expand
// "{1..5}" and "{A,B}"; a leading "-" leaves the object inactive, "#tag" after the path sets a tag.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Scene
{
	static Dictionary<string, List<string>> sections;
	static Dictionary<string, Type> types;

	/// <summary>Loads the named scene ("Main", "Loading" or "Battle") on a clean engine.</summary>
	public static void Load(string name)
	{
		Read();
		EngineLoop.LoadScene(name, () =>
		{
			foreach (string line in sections["*"].Concat(sections[name])) Build(null, line);
			foreach (string prefab in sections.Keys.Where(k => k.StartsWith("Prefab/")))
			{
				GameObject root = null;
				foreach (string line in sections[prefab])
				{
					Transform made = Build(prefab, line).transform;
					while (made.parent != null) made = made.parent;
					root = root ?? made.gameObject;
				}
				Resources.Register(prefab, root);
			}
		});
	}

	/// <summary>The object at a slash path, found whether it is active or not.</summary>
	public static GameObject Get(string path)
	{
		string[] parts = path.Split('/');
		GameObject root = Roots().FirstOrDefault(g => g.name == parts[0]);
		if (root == null) return null;
		Transform t = root.transform;
		for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
		return t == null ? null : t.gameObject;
	}

	public static T Get<T>(string path) where T : Component
	{
		return Get(path).GetComponent<T>();
	}

	static IEnumerable<GameObject> Roots()
	{
		return Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.transform.parent == null);
	}

	static GameObject Build(string prefab, string line)
	{
		bool active = !line.StartsWith("-");
		string[] parts = line.TrimStart('-').Split('|');
		string pathAndTag = parts[0];
		string tag = null;
		int hash = pathAndTag.IndexOf('#');
		if (hash >= 0) { tag = pathAndTag.Substring(hash + 1); pathAndTag = pathAndTag.Substring(0, hash); }
		GameObject last = null;
		foreach (string path in Expand(pathAndTag))
		{
			last = Make(path, prefab);
			if (tag != null) last.tag = tag;
			if (parts.Length > 1)
			{
				foreach (string c in parts[1].Split(',', StringSplitOptions.RemoveEmptyEntries))
				{
					Type t = TypeOf(c.Trim());
					if (last.GetComponent(t) == null) last.AddComponent(t);
				}
			}
			if (!active) last.SetActive(false);
		}
		return last;
	}

	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	static GameObject Make(string path, string prefab)
	{
		string key = prefab + ":" + path;
		if (made.TryGetValue(key, out GameObject found) && found != null) return found;
		int slash = path.LastIndexOf('/');
		GameObject parent = slash < 0 ? null : Make(path.Substring(0, slash), prefab);
		GameObject go = prefab != null && parent == null ? Resources.NewPrefab(path) : new GameObject(path.Substring(slash + 1));
		if (parent != null) go.transform.SetParent(parent.transform, false);
		made[key] = go;
		return go;
	}

	static IEnumerable<string> Expand(string path)
	{
		Match m = Regex.Match(path, @"\{([^}]*)\}");
		if (!m.Success) { yield return path; yield break; }
		string body = m.Groups[1].Value;
		IEnumerable<string> values;
		Match range = Regex.Match(body, @"^(\d+)\.\.(\d+)$");
		if (range.Success)
		{
			int from = int.Parse(range.Groups[1].Value), to = int.Parse(range.Groups[2].Value);
			values = Enumerable.Range(from, to - from + 1).Select(i => i.ToString());
		}
		else values = body.Split(',');
		foreach (string v in values)
			foreach (string rest in Expand(path.Substring(0, m.Index) + v + path.Substring(m.Index + m.Length)))
				yield return rest;
	}

	static Type TypeOf(string name)
	{
		if (types == null)
		{
			types = new Dictionary<string, Type>();
			foreach (Assembly a in new[] { typeof(GameObject).Assembly, typeof(Title_Manager_Cntr).Assembly })
				foreach (Type t in a.GetTypes())
					if (typeof(Component).IsAssignableFrom(t) && !types.ContainsKey(t.Name)) types[t.Name] = t;
		}
		if (!types.TryGetValue(name, out Type type)) throw new ArgumentException("Scenes/ name an unknown component: " + name);
		return type;
	}

	static void Read()
	{
		made.Clear();
		if (sections != null) return;
		sections = new Dictionary<string, List<string>> { ["*"] = new List<string>() };
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Scenes"), "*.txt").OrderBy(f => f))
		{
			string current = "*";
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("//")) continue;
				if (line.StartsWith("[")) { current = line.Trim('[', ']'); if (!sections.ContainsKey(current)) sections[current] = new List<string>(); continue; }
				sections[current].Add(line);
			}
		}
	}
}

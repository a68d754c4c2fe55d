// The job registry: each job the example runs (the listing it prints without arguments) is a
// method marked [Job], in the Jobs.*.cs file of its group, and the helpers below print what came
// back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

[AttributeUsage(AttributeTargets.Method)]
public class JobAttribute : Attribute
{
	public readonly string Name, Help;
	public JobAttribute(string name, string help) { Name = name; Help = help; }
}

public class Job
{
	public string Help;
	public Action<string[]> Run;
}

public static partial class Jobs
{
	public static readonly SortedDictionary<string, Job> All = Discover();

	static SortedDictionary<string, Job> Discover()
	{
		var all = new SortedDictionary<string, Job>(Comparer<string>.Create(ByNumber));
		foreach (MethodInfo m in typeof(Jobs).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		{
			JobAttribute a = m.GetCustomAttribute<JobAttribute>();
			if (a != null) all[a.Name] = new Job { Help = a.Help, Run = args => m.Invoke(null, new object[] { args }) };
		}
		return all;
	}

	static int ByNumber(string a, string b)
	{
		int na = int.Parse(new string(a.Skip(1).TakeWhile(char.IsDigit).ToArray()));
		int nb = int.Parse(new string(b.Skip(1).TakeWhile(char.IsDigit).ToArray()));
		return na != nb ? na.CompareTo(nb) : string.CompareOrdinal(a, b);
	}

	/// <summary>The argument at index i, or the default when it was not given.</summary>
	static string Arg(string[] args, int i, string fallback)
	{
		return args.Length > i ? args[i] : fallback;
	}

	/// <summary>Prints each saved key as "key = value" (string, else int, else float).</summary>
	public static void Prefs(params string[] keys)
	{
		foreach (string k in keys)
		{
			string s = ObscuredPrefs.GetString(k, null);
			Console.WriteLine("  pref " + k + " = " + (s ?? (ObscuredPrefs.HasKey(k) ? ObscuredPrefs.GetInt(k).ToString() : "(none)")));
		}
	}

	/// <summary>Prints the text of the Text component at a scene path.</summary>
	public static void Show(string path)
	{
		GameObject go = Scene.Get(path);
		Text t = go == null ? null : go.GetComponent<Text>();
		Console.WriteLine("  " + path + (go == null ? " (missing)" : t != null ? " = \"" + t.text + "\"" : "") + (go != null && !go.activeInHierarchy ? " (hidden)" : ""));
	}
}

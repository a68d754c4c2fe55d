// The start: does the engine's part for one job of its listing (Jobs.All). It loads the scene the
// job's code lives in (Scene.cs), runs the engine loop, calls the job's start as a button, the
// engine or another class would, with the arguments given, and prints what came back.
using System;
using System.Linq;
using UnityEngine;

public static partial class Jobs
{
	public static int Main(string[] args)
	{
		if (args.Length == 0 || !All.ContainsKey(args[0]))
		{
			Console.WriteLine("usage: dotnet run --project example -- <job> [arguments]");
			foreach (var job in All) Console.WriteLine("  " + job.Key.PadRight(24) + job.Value.Help);
			return args.Length == 0 ? 0 : 2;
		}
		EngineLoop.Reset();
		All[args[0]].Run(args.Skip(1).ToArray());
		foreach (Exception e in EngineLoop.Exceptions) Console.WriteLine("engine caught: " + e.GetType().Name + ": " + e.Message);
		return EngineLoop.Exceptions.Count == 0 ? 0 : 1;
	}
}

// J31 decorative motion and J32 the safe-area canvas override.
using System;
using UnityEngine;

public static partial class Jobs
{
	[Job("j31-motion", "[seconds] the five decorative motions, printing position, scale and alpha")]
	static void Motion(string[] args)
	{
		Scene.Load("Main");
		float seconds = float.Parse(Arg(args, 0, "2"), System.Globalization.CultureInfo.InvariantCulture);
		EngineLoop.Run(seconds);
	}
}

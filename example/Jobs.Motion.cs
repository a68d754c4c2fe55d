// J31 decorative motion and J32 the safe-area canvas override.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static partial class Jobs
{
	[Job("j31-motion", "[seconds] the five decorative motions, printing position, scale and alpha")]
	static void Motion(string[] args)
	{
		// The number of seconds is parsed with the invariant culture, so "2.5" reads the same
		// everywhere. The default is 2.
		float seconds = float.Parse(Arg(args, 0, "2"), CultureInfo.InvariantCulture);
		Scene.Load("Main");
		// The inspector values of the five objects, set before they wake as a scene load does.
		Twinkle_Cntr twinkle = Scene.Get<Twinkle_Cntr>("Deco_Twinkle");
		twinkle.Twinkle_Delay = 0.5f;
		twinkle.Twinkle_Alpha = 0.2f;
		UpDown_Cntr upDown = Scene.Get<UpDown_Cntr>("Deco_UpDown");
		upDown.transform.position = new Vector3(0f, 2f, 0f);
		upDown.Up_Delay = 0.5f;
		upDown.Up_Amount = 0.5f;
		Breath_Cntr breath = Scene.Get<Breath_Cntr>("Deco_Breath");
		breath.Breath_Delay = 0.5f;
		breath.Breath_Size = 1.2f;
		Scene.Get("Deco_Slug").transform.position = new Vector3(5f, 0f, 0f);
		foreach (string name in new[] { "Deco_Twinkle", "Deco_UpDown", "Deco_Breath", "Deco_Bee", "Deco_Slug" })
			Scene.Get(name).SetActive(true);

		Console.WriteLine("  time  twinkle alpha  up-down y  breath scale  bee y   slug x");
		// Rows run from 0 in steps of 0.25 s. The 1e-4 margin keeps the last row, at exactly the
		// given seconds, from being lost to float drift. The default 2 gives nine rows.
		for (float t = 0f; t <= seconds + 1e-4f; t += 0.25f)
		{
			// The first row is printed before any loop time, so it shows the starting values.
			if (t > 0f) EngineLoop.Run(0.25f);
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0,4:0.00}  {1,13:0.00}  {2,9:0.00}  {3,12:0.00}  {4,6:0.00}  {5,6:0.00}",
				t, twinkle.GetComponent<Image>().color.a, upDown.transform.position.y, breath.transform.localScale.x,
				Scene.Get("Deco_Bee").transform.position.y, Scene.Get("Deco_Slug").transform.position.x));
		}
	}

	[Job("j32-canvas", "[x,y,w,h] [root order] fits a canvas to the safe area given (default a notch left, home bar below on 1920x1080)")]
	static void SafeAreaCanvas(string[] args)
	{
		// The safe area is given as "x,y,w,h", and all four numbers are needed. With the default
		// 132,63,1656,1017, the right edge is 132 + 1656 = 1788 and the top edge is 63 + 1017 =
		// 1080, the screen's top.
		float[] area = Array.ConvertAll(Arg(args, 0, "132,63,1656,1017").Split(','), s => float.Parse(s, CultureInfo.InvariantCulture));
		int rootOrder = int.Parse(Arg(args, 1, "10"));
		Scene.Load("Main");
		Screen.width = 1920;
		Screen.height = 1080;
		Screen.safeArea = new Rect(area[0], area[1], area[2], area[3]);
		CanvasPropertyOverrider overrider = Scene.Get<CanvasPropertyOverrider>("CanvasSafeArea");
		// The extra order is 5, so the printed sortingOrder can be checked against root + 5 (15 by
		// default).
		overrider.additionalSortingOrder = 5;
		overrider.UpdateCanvasProperty(rootOrder);
		RectTransform rect = overrider.GetComponent<RectTransform>();
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  screen {0}x{1}, safe area {2}", Screen.width, Screen.height, Screen.safeArea));
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  anchorMin ({0:0.####}, {1:0.####}), anchorMax ({2:0.####}, {3:0.####})",
			rect.anchorMin.x, rect.anchorMin.y, rect.anchorMax.x, rect.anchorMax.y));
		Console.WriteLine("  sortingOrder " + overrider.GetComponent<Canvas>().sortingOrder + " (root " + rootOrder + " + " + overrider.additionalSortingOrder + ")");
	}
}

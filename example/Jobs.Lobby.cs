// The lobby jobs: J1 title boot, J2 title to lobby, J3 key regeneration, J4 story and dialogue,
// J6 loading screen.
using System;
using System.Linq;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static partial class Jobs
{
	/// <summary>
	/// Both arguments are stored before the Main scene loads so its start-up code reads them: the
	/// market defaults to "G" and the language to "EN". The job then prints the engine settings the
	/// scene applied and which lobby objects are switched on.
	/// </summary>
	[Job("j1-title-boot", "[market G|S|I] [lang] the title scene starts: settings, cheat detector, HUD hidden, lobby skins, market buttons")]
	static void TitleBoot(string[] args)
	{
		Data_Manager_Cntr.Market = Arg(args, 0, "G");
		ObscuredPrefs.SetString("Lang", Arg(args, 1, "EN"));
		// Heroine B gets skin pref 1 before loading, so the outfit printout below can show whether
		// the saved choice reaches B's animator.
		ObscuredPrefs.SetInt("Princess_B_Skin", 1);
		Scene.Load("Main");
		// One second of engine time lets the scene's start-up and first updates run, so the
		// settings read on the next line are the ones the scene applied.
		EngineLoop.Run(1f);
		// The cheat detector counts as "on" whenever its CheatDetected callback is set.
		Console.WriteLine("  market " + Data_Manager_Cntr.Market + ": frame rate " + Application.targetFrameRate + ", sleep timeout " + Screen.sleepTimeout
			+ ", multi-touch " + Input.multiTouchEnabled + ", run in background " + Application.runInBackground
			+ ", cheat detector " + (ObscuredCheatingDetector.CheatDetected != null ? "on" : "off"));
		Prefs("TeamType");
		LobbyShown("CanvasInv/Gold", "CanvasInv/Key", "CanvasInv/Day", "CanvasInv/Buff/ExpBuff", "CanvasInv/Buff/BehaviorBuff");
		foreach (string type in new[] { "A", "B" })
		{
			RuntimeAnimatorController skin = Scene.Get<Animator>("Team/Princess_" + type).runtimeAnimatorController;
			// Compares the animator's controller with the Skin_0 to Skin_2 controllers from
			// Resources. First throws InvalidOperationException when none match, so an outfit
			// outside 0..2 ends the job with an exception instead of a line of output.
			int n = Enumerable.Range(0, 3).First(i => skin == Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + type + "/Skin_" + i + "/Princess_" + type));
			Console.WriteLine("  Team/Princess_" + type + " outfit Skin_" + n);
		}
		LobbyShown("Menu/MenuObject/Merchant", "CanvasMain/MenuObject/Button_SmartPass", "CanvasMain/MenuObject/Button_LearderBoard",
			"CanvasMain/MenuObject/Button_Achievement", "CanvasOption/Option/Button_Save", "CanvasOption/Option/Button_Help",
			"CanvasMain/Global/Button_Lang_Open", "CanvasShop/Shop/Button_Key", "CanvasShop/Shop/Scroll_View/Viewport/Content/ETC/Product_301");
		// Prints the shown price text of two shop products.
		Show("CanvasShop/Shop/Scroll_View/Viewport/Content/Product/Product_11/Button/Txt_Price");
		Show("CanvasShop/Shop/Scroll_View/Viewport/Content/ETC/Product_302/Button/Txt_Price");
	}

	/// <summary>
	/// Any first argument other than "new" counts as returning. The second argument is read two
	/// ways: as the save's day for a returning player (default 3) and as the chosen start heroine
	/// for a new one (default C).
	/// </summary>
	[Job("j2-title-to-lobby", "[returning|new] [start heroine or day] the title's start button: the lobby, or the start-heroine choice for a new player")]
	static void TitleToLobby(string[] args)
	{
		bool returning = Arg(args, 0, "returning") != "new";
		if (returning)
		{
			// A returning save owns heroines A, B and C and has counters, key timer and behaviour
			// buff set, so the lobby has values to show in its inventory texts.
			foreach (string type in new[] { "A", "B", "C" }) ObscuredPrefs.SetString("Princess_" + type + "_Have_YN", "Y");
			ObscuredPrefs.SetInt("Day", int.Parse(Arg(args, 1, "3")));
			ObscuredPrefs.SetInt("Gold", 120);
			ObscuredPrefs.SetInt("Key", 4);
			ObscuredPrefs.SetInt("KeyTime", 125);
			ObscuredPrefs.SetInt("BehaviorBuffTime", 90);
			ObscuredPrefs.SetString("BehaviorBuffType", "p_7");
		}
		Scene.Load("Main");
		// Spreads the twelve position points along x from -5 to 6 at y -2 (point 1 at (-5, -2, 0),
		// point 12 at (6, -2, 0)), so each printed heroine position shows which point she took.
		for (int i = 1; i <= 12; i++) Scene.Get("PositionPoint/PrincessPosition_" + i).transform.position = new Vector3(i - 6, -2, 0);
		EngineLoop.Run(1f);
		// The start button is pressed only after a second of setup, and 7.5 s then cover the move
		// from the title to the lobby or to the heroine choice.
		Scene.Get<Title_Manager_Cntr>("Manager/Title_Manager").GameStart();
		EngineLoop.Run(7.5f);
		LobbyShown("BG/Title", "BG/Lobby", "Menu/MenuObject", "CanvasSelect/SelectPrincess");
		if (!returning)
		{
			Select_Manager_Cntr select = Scene.Get<Select_Manager_Cntr>("Manager/Select_Manager");
			// A new player picks the start heroine, the confirm text is printed, Yes is pressed,
			// and 4.5 s let the choice window close before the ownership and line-up prefs are
			// printed.
			select.ClickStartPrincess(Arg(args, 1, "C"));
			Show("CanvasSelect/Confirm/Txt_Confirm");
			select.ButtonClick_ConfirmYes();
			EngineLoop.Run(4.5f);
			LobbyShown("CanvasSelect/SelectPrincess");
			Prefs("Start_Princess", "Princess_A_Have_YN", "Princess_C_Have_YN", "Princess_B_Have_YN", "InvBatchPrincess_1", "InvBatchPrincess_2", "InvBatchPrincess_3", "Day");
		}
		LobbyShown("CanvasInv/Gold", "CanvasInv/Day", "CanvasInv/Key", "CanvasInv/Buff/ExpBuff", "CanvasInv/Buff/BehaviorBuff", "CanvasMain/MenuObject/Button_Option", "CanvasMain/Global");
		Show("CanvasInv/Gold/Txt_Gold");
		Show("CanvasInv/Day/Txt_Day");
		Show("CanvasInv/Key/Txt_Key");
		Show("CanvasInv/Key/Txt_Time");
		Show("CanvasInv/Buff/BehaviorBuff/Txt_Time");
		foreach (string type in Data_Manager_Cntr.PrincessTypes)
		{
			GameObject princess = Scene.Get("Team/Princess_" + type);
			// Only heroines switched on are printed, with their world position and sorting order,
			// so the order of overlapping heroines can be checked.
			if (princess.activeSelf) Console.WriteLine("  Team/Princess_" + type + " at " + princess.transform.position + " order " + princess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder);
		}
		Show("CanvasChat/ChatWindow/Txt_Chat");
	}

	/// <summary>
	/// Defaults: lobby, 9 keys, 3 seconds to the next key, and a 10-second run.
	/// </summary>
	[Job("j3-key-regen", "[lobby|battle] [keys] [seconds to next key] [seconds] keys regenerate one per KeyTime + 1 seconds, up to KeyMax")]
	static void KeyRegen(string[] args)
	{
		bool lobby = Arg(args, 0, "lobby") != "battle";
		ObscuredPrefs.SetInt("Key", int.Parse(Arg(args, 1, "9")));
		ObscuredPrefs.SetInt("KeyTime", int.Parse(Arg(args, 2, "3")));
		// InvariantCulture makes "2.5" parse the same in every locale.
		float seconds = float.Parse(Arg(args, 3, "10"), System.Globalization.CultureInfo.InvariantCulture);
		// Prints the configured cap and interval so they can be compared with the Key and KeyTime
		// prefs printed before and after the run.
		Console.WriteLine("  key max " + Data_Manager_Cntr.KeyMax + ", key time " + Data_Manager_Cntr.KeyTime);
		Prefs("Key", "KeyTime");
		if (lobby)
		{
			// The lobby after a battle: Title_Manager_Cntr.Start sees TargetScene "Main" and
			// starts the key timer with the rest of the lobby.
			ObscuredPrefs.SetString("TargetScene", "Main");
			Scene.Load("Main");
			EngineLoop.Run(0.5f);
		}
		else
		{
			// A dungeon A battle with heroines A, B and C: entering spends a key, and the battle's
			// start runs the key timer.
			StartBattle("A,B,C");
		}
		// Time.unscaledTime is printed before and after the run, so the change in Key and KeyTime
		// across the given seconds shows the regeneration.
		Console.WriteLine("  after " + Time.unscaledTime.ToString("0.0") + " s:");
		Prefs("Key", "KeyTime");
		// The timer and key texts are read only in the lobby branch, because the battle scene is
		// where the other branch ends up.
		if (lobby) Show("CanvasInv/Key/Txt_Time");
		EngineLoop.Run(seconds);
		Console.WriteLine("  after " + Time.unscaledTime.ToString("0.0") + " s:");
		Prefs("Key", "KeyTime");
		if (lobby)
		{
			Show("CanvasInv/Key/Txt_Key");
			Show("CanvasInv/Key/Txt_Time");
		}
	}

	/// <summary>
	/// Any kind other than review, grant or practice falls to the default lobby script.
	/// </summary>
	[Job("j4-story", "[lobby|review|grant|practice] [day] [answer 1|2|3] a story script: lines, speed, skip; the review question; after a battle a heroine granted or a trainee chosen")]
	static void StoryDialogue(string[] args)
	{
		string kind = Arg(args, 0, "lobby");
		Chat_Manager_Cntr chat;
		switch (kind)
		{
			case "review":
				Scene.Load("Main");
				EngineLoop.Run(0.5f);
				chat = Scene.Get<Chat_Manager_Cntr>("Manager/Chat_Manager");
				// Review: a Lobby story for day 50 by default. 80 s let the script reach its
				// question, and the answer (default 1) is given before the review prefs and any
				// opened URLs are printed.
				chat.Story(Arg(args, 1, "50"), "Lobby");
				EngineLoop.Run(80f);
				LobbyShown("CanvasSelect/SelectWindow", "CanvasChat/ChatWindow");
				Show("CanvasSelect/SelectWindow/Select_1/Text");
				Show("CanvasSelect/SelectWindow/Select_2/Text");
				chat.Answer(Arg(args, 2, "1"));
				EngineLoop.Run(3f);
				LobbyShown("CanvasSelect/SelectWindow");
				Prefs("Review_YN", "Review_Count");
				Console.WriteLine("  opened: " + string.Join(", ", Application.OpenedURLs));
				break;
			case "grant":
			case "practice":
				// A won battle ends with the day's BattleEnd story (Battle_Manager_Cntr.Waves.cs:180):
				// day 1 grants heroine B, day 9 lets the player choose whom to train.
				StartBattle("A,B,C");
				chat = Scene.Get<Chat_Manager_Cntr>("Manager/Chat_Manager");
				// The day defaults to 1 for grant and 9 for practice, and the second argument
				// overrides it for both.
				chat.Story(Arg(args, 1, kind == "grant" ? "1" : "9"), "BattleEnd");
				EngineLoop.Run(4f);
				// Names every child of Team, so the granted heroine or the trainees show up as new
				// entries.
				Console.WriteLine("  on stage: " + string.Join(", ", LobbyChildren("Team").Select(t => t.name)));
				Show("CanvasChat/ChatWindow/Txt_Chat");
				// Grant ends once the granted heroine's ownership and line-up prefs are printed.
				// Practice goes on to the choice.
				if (kind == "grant")
				{
					Prefs("Princess_B_Have_YN", "InvBatchPrincess_1");
					break;
				}
				// Six more seconds reach the three-way choice. The answer defaults to 2, and after
				// 15 s each heroine on stage is printed with the animator triggers she received,
				// then the B, C and D save strings.
				EngineLoop.Run(6f);
				LobbyShown("CanvasSelect/SelectWindow");
				Show("CanvasSelect/SelectWindow/Select_1/Text");
				Show("CanvasSelect/SelectWindow/Select_2/Text");
				Show("CanvasSelect/SelectWindow/Select_3/Text");
				chat.Answer(Arg(args, 2, "2"));
				EngineLoop.Run(15f);
				Console.WriteLine("  on stage: " + string.Join(", ", LobbyChildren("Team").Select(t => t.name + " " + string.Join("/", t.GetComponent<Animator>().Triggers))));
				Prefs("Princess_B", "Princess_C", "Princess_D");
				LobbyShown("CanvasResult/DungeonResultWindow");
				break;
			default:
				Scene.Load("Main");
				EngineLoop.Run(0.5f);
				chat = Scene.Get<Chat_Manager_Cntr>("Manager/Chat_Manager");
				// Lobby script for day 1 by default. After 1.5 s the first line, the active
				// portrait speakers and whether the camera blur is on are printed.
				chat.Story(Arg(args, 1, "1"), "Lobby");
				EngineLoop.Run(1.5f);
				Show("CanvasChat/ChatWindow/Txt_Chat");
				Console.WriteLine("  speaker " + string.Join(",", LobbyChildren("CanvasChat/ChatWindow/Portrait").Where(t => t.gameObject.activeSelf && t.name.StartsWith("Princess_")).Select(t => t.name))
					+ ", blur " + Scene.Get<Blur>("MainCamera").enabled);
				// The time scale is printed right after the speed change and again after 2.6 s, so
				// a reset within the script would show.
				chat.SpeedChange(2f);
				Console.WriteLine("  speed 2: time scale " + Time.timeScale);
				EngineLoop.Run(2.6f);
				Show("CanvasChat/ChatWindow/Txt_Chat");
				Console.WriteLine("  time scale " + Time.timeScale);
				// After a skip and half a second, the chat window, time scale and blur are printed
				// again to compare with their values during the story.
				chat.Skip();
				EngineLoop.Run(0.5f);
				LobbyShown("CanvasChat/ChatWindow");
				Console.WriteLine("  after skip: time scale " + Time.timeScale + ", blur " + Scene.Get<Blur>("MainCamera").enabled);
				break;
		}
	}

	[Job("j6-loading", "[target scene] the loading screen: a random tip and portrait, then the target scene")]
	static void LoadingScreen(string[] args)
	{
		// The target scene is stored before Loading loads, because the loading screen reads it to
		// decide where to go.
		ObscuredPrefs.SetString("TargetScene", Arg(args, 0, "Main"));
		Scene.Load("Loading");
		// A single frame is enough for the tip and portrait to be chosen, before the scene switch
		// starts.
		EngineLoop.Frame();
		Show("CanvasMain/Txt_Tip");
		// Lists only the active portrait children with the sprite each shows.
		Console.WriteLine("  portrait " + string.Join(",", LobbyChildren("CanvasMain/Princess").Where(t => t.gameObject.activeSelf)
			.Select(t => t.name + " " + t.GetComponent<Image>().sprite.name)));
		EngineLoop.Run(0.5f);
		Console.WriteLine("  scene " + Application.loadedLevelName);
	}

	/// <summary>The children of the object at a scene path.</summary>
	static System.Collections.Generic.IEnumerable<Transform> LobbyChildren(string path)
	{
		// The iterator is lazy: children are read by index as the caller enumerates, so filters on
		// activeSelf see the state at that moment. Unlike LobbyShown, this expects the path to
		// exist.
		Transform t = Scene.Get(path).transform;
		for (int i = 0; i < t.childCount; i++) yield return t.GetChild(i);
	}

	/// <summary>Prints whether each object at a scene path is switched on (its own active flag).</summary>
	static void LobbyShown(params string[] paths)
	{
		foreach (string path in paths)
		{
			GameObject go = Scene.Get(path);
			// A path that Scene.Get returns null for prints "(missing)" instead of throwing.
			// activeSelf ignores the parents, so an object switched on under an inactive parent
			// still prints "on".
			Console.WriteLine("  " + path + (go == null ? " (missing)" : go.activeSelf ? " on" : " off"));
		}
	}
}

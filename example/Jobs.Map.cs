// J5 localisation, J7 the dungeon map and J8 the line-up and entering the dungeon.
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public static partial class Jobs
{
	[Job("j5-lang", "[language KO|EN|JP|CH1|CH2] [ID] language menus, GetText of the ID (\"\" for an unknown ID), ChangeLang, ChangeLang2")]
	static void Lang(string[] args)
	{
		// The defaults are JP and the ID GOTO_DUNGEON.
		string lang = Arg(args, 0, "JP"), id = Arg(args, 1, "GOTO_DUNGEON");
		Scene.Load("Main");
		EngineLoop.Run(0.1f);
		Lang_Manager_Cntr lc = Scene.Get<Lang_Manager_Cntr>("Manager/Lang_Manager");
		lc.OpenLangMenu();
		lc.OpenLangMenu_2();
		Show("CanvasMain/Global/Buttons_Lang");
		Show("CanvasOption/Option/Buttons_Lang_2");
		// ChangeLang is checked through the Lang pref and GetText straight away. ChangeLang2 is
		// checked after one frame, through the pref, the I2 language code and the loaded scene
		// name.
		lc.ChangeLang(lang);
		Prefs("Lang");
		Console.WriteLine("  GetText(" + id + ") = \"" + lc.GetText(id) + "\"");
		lc.ChangeLang2(lang);
		EngineLoop.Frame();
		Prefs("Lang");
		Console.WriteLine("  I2 language code = " + I2.Loc.LocalizationManager.CurrentLanguageCode + ", scene = " + Application.loadedLevelName);
	}

	[Job("j7-dungeon-map", "[dungeon A..I|Z|UNLIMITED|J..S] [keys=1] [day=100] open the map (best of A: 30 stages; the dungeon at stage 5), select, difficulty, multiplier, ranking mode, reset, enter")]
	static void DungeonMap(string[] args)
	{
		string dungeon = Arg(args, 0, "B");
		// Chapter 2 dungeons are the ones in BossTypes_Chapter_2. They set the Chapter pref to 1
		// and are reached with NextChapter and ClickDungeon_Chapter_2.
		bool chapter2 = Data_Manager_Cntr.BossTypes_Chapter_2.Contains(dungeon);
		// The unlimited dungeon keeps its progress under "_Max" and has no difficulty (no skulls).
		string progress = "DungeonClearCount_" + dungeon + (dungeon == "UNLIMITED" ? "_Max" : "");
		Scene.Load("Main");
		// The keys (default 1) and the day (default 100) come from arguments 1 and 2 and are
		// parsed as int.
		ObscuredPrefs.SetInt("Key", int.Parse(Arg(args, 1, "1")));
		ObscuredPrefs.SetInt("Day", int.Parse(Arg(args, 2, "100")));
		ObscuredPrefs.SetInt("Chapter", chapter2 ? 1 : 0);
		// Dungeon A's best is always 30 stages, and the chosen dungeon's progress key is set to 5.
		// For UNLIMITED, both keys end in "_Max".
		ObscuredPrefs.SetInt("DungeonClearCount_A_Max", 30);
		ObscuredPrefs.SetInt(progress, 5);
		EngineLoop.Run(0.5f);
		Select_Manager_Cntr sm = Scene.Get<Select_Manager_Cntr>("Manager/Select_Manager");
		sm.OpenDungeon();
		Console.WriteLine("open:");
		Prefs("DungeonType");
		Show("CanvasSelect/SelectMap/MapInfo/Button_Multy/Txt_Multy");
		if (chapter2) sm.NextChapter();
		Console.WriteLine("select " + dungeon + ":");
		// The chapter decides which click handler is used. The same choice is repeated before
		// entering.
		if (chapter2) sm.ClickDungeon_Chapter_2(dungeon); else sm.ClickDungeon(dungeon);
		EngineLoop.Run(0.2f);
		Prefs("DungeonType", "DungeonChapter", "SelectedChapter", "Multy_Count");
		Show("CanvasSelect/SelectMap/MapInfo/Button_Multy/Txt_Multy");
		Console.WriteLine("  entry " + (Scene.Get<Button>("CanvasSelect/SelectMap/MapInfo/Button_Select").interactable ? "open" : "locked"));
		Show("CanvasSelect/SelectMap/MapInfo/Button_Select/Text");
		Show("CanvasSystem/Message/Txt_Message");
		Show("CanvasSelect/SelectMap/Map_" + dungeon + "/Txt_Progress_Value");
		ShowRewards();
		// UNLIMITED skips the difficulty step.
		if (dungeon != "UNLIMITED")
		{
			Console.WriteLine("difficulty up:");
			sm.DungeonDifficultyChange("Up");
			Prefs("DungeonDifficulty_" + dungeon);
		}
		Console.WriteLine("multiplier:");
		sm.ButtonClick_Multy();
		EngineLoop.Run(0.1f);
		Prefs("Multy_Count");
		Show("CanvasSelect/SelectMap/MapInfo/Button_Multy/Txt_Multy");
		Show("CanvasSystem/Message/Txt_Message");
		ShowRewards();
		Console.WriteLine("ranking mode next:");
		sm.GameModeChange("Next");
		Prefs("Rank_Dungeon_Mode");
		Show("CanvasSelect/SelectMap/Map_UNLIMITED/Txt_Progress_Title");
		Console.WriteLine("reset " + dungeon + " (Yes):");
		// The progress value is printed before the reset and again after the "Y" answer.
		Prefs(progress);
		sm.ResetDungeon_Step_1(dungeon);
		Show("CanvasSystem/Confirm_Common/Txt_Confirm");
		Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommon("Y");
		Prefs(progress, "DungeonType");
		Console.WriteLine("enter " + dungeon + ":");
		// The dungeon is clicked again after the reset, so the entry button reflects its state
		// now.
		if (chapter2) sm.ClickDungeon_Chapter_2(dungeon); else sm.ClickDungeon(dungeon);
		// Button_Select calls SelectDungeon; a locked dungeon leaves the button disabled.
		if (Scene.Get<Button>("CanvasSelect/SelectMap/MapInfo/Button_Select").interactable) sm.SelectDungeon();
		else Console.WriteLine("  Button_Select disabled: no entry");
		EngineLoop.Run(1.5f);
		Show("CanvasSelect/SelectMap");
		Show("CanvasInv/InvBatch");
		Show("CanvasChat/ChatWindow/Txt_Chat");
	}

	[Job("j8-enter-dungeon", "[heroine A..L|none] [dungeon=A] line-up with the heroine in battle slot 1, close and reopen it, enter the dungeon")]
	static void EnterDungeon(string[] args)
	{
		string heroine = Arg(args, 0, "A");
		Scene.Load("Main");
		// Heroine A is always the starting heroine. The dungeon type comes from argument 1
		// (default A) with chapter 0.
		ObscuredPrefs.SetString("Start_Princess", "A");
		ObscuredPrefs.SetString("DungeonType", Arg(args, 1, "A"));
		ObscuredPrefs.SetInt("DungeonChapter", 0);
		EngineLoop.Run(0.5f);
		// The saved game: heroine A and the one asked for are owned and online (as the lobby sets
		// them), and the one asked for was dragged from the roster into battle slot 1.
		Scene.Get("Manager/Item_Manager").SendMessage("GetPrincess", "A");
		// With "none", only A is given.
		if (heroine != "none") Scene.Get("Manager/Item_Manager").SendMessage("GetPrincess", heroine);
		Scene.Get<Select_Manager_Cntr>("Manager/Select_Manager").UnConnectSetting();
		// The condition ends the loop at once for "none". Every batch record containing "Type2:" +
		// heroine + "|" is moved to InvBatchPrincess_Battle_1 and its own key is deleted. The
		// trailing "|" stops a letter from matching a longer type.
		for (int i = 1; i <= Data_Manager_Cntr.InvBatchSize && heroine != "none"; i++)
		{
			if (!ObscuredPrefs.GetString("InvBatchPrincess_" + i).Contains("Type2:" + heroine + "|")) continue;
			ObscuredPrefs.SetString("InvBatchPrincess_Battle_1", ObscuredPrefs.GetString("InvBatchPrincess_" + i));
			ObscuredPrefs.DeleteKey("InvBatchPrincess_" + i);
		}
		Inventory_Manager_Cntr im = Scene.Get<Inventory_Manager_Cntr>("Manager/Inventory_Manager");
		// The line-up is printed while open, then after closing and one frame, and then it is
		// reopened for EnterDungeon.
		im.OpenBatch();
		Show("CanvasInv/InvBatch");
		ShowLineUp();
		im.CloseBatch();
		EngineLoop.Frame();
		Show("CanvasInv/InvBatch");
		ShowLineUp();
		im.OpenBatch();
		im.EnterDungeon();
		EngineLoop.Run(1.5f);
		Show("CanvasChat/ChatWindow/Txt_Chat");
		EngineLoop.Run(2f);
		// TargetScene and the loaded scene name are read after 3.5 s of loop in total.
		Prefs("TargetScene");
		Console.WriteLine("  scene = " + Application.loadedLevelName);
	}

	/// <summary>Prints the reward preview objects the map shows (slot, count).</summary>
	static void ShowRewards()
	{
		foreach (GameObject r in GameObject.FindGameObjectsWithTag("Reward"))
		{
			// A reward's count is printed only when its Txt_Count child is active.
			Text count = r.transform.Find("Txt_Count").GetComponent<Text>();
			Console.WriteLine("  reward " + r.GetComponent<Item_Cntr>().SlotName + (count.gameObject.activeSelf ? " x" + count.text : ""));
		}
	}

	/// <summary>Prints the heroines placed in the line-up: slot and saved record.</summary>
	static void ShowLineUp()
	{
		foreach (GameObject p in GameObject.FindGameObjectsWithTag("Item"))
		{
			// Each shown item's SlotName is also the prefs key of the heroine record it displays.
			string slot = p.GetComponent<Item_Cntr>().SlotName;
			Console.WriteLine("  line-up " + slot + " = " + ObscuredPrefs.GetString(slot));
		}
	}
}

// J5 localisation, J7 the dungeon map, J8 the line-up and entering the dungeon, and the rules they
// rest on: missing Lang IDs, the dungeon unlock chain, difficulty bounds, the reward multiplier,
// the key check and the progress reset.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests
{
	/// <summary>
	/// Half a second on Main lets the scene's start-up run before the select manager is used.
	/// </summary>
	static Select_Manager_Cntr MainScene()
	{
		EngineLoop.Reset();
		Scene.Load("Main");
		EngineLoop.Run(0.5f);
		return Scene.Get<Select_Manager_Cntr>("Manager/Select_Manager");
	}

	[Fact]
	public void LangJobSwitchesLanguageAndReloads()
	{
		EngineLoop.Reset();
		// Switching to CH2 should set the I2 language code to zh-TW and reload Main with no
		// exceptions.
		Jobs.All["j5-lang"].Run(new[] { "CH2", "GOTO_DUNGEON" });
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal("CH2", ObscuredPrefs.GetString("Lang"));
		Assert.Equal("zh-TW", I2.Loc.LocalizationManager.CurrentLanguageCode);
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void DungeonMapJobSelectsStepsResetsAndEnters()
	{
		EngineLoop.Reset();
		// The map job's arguments B, 1 and 100 should leave difficulty 1 on dungeon B, the
		// multiplier at 2 and B's clear count at 0, with the map closed and the line-up open.
		Jobs.All["j7-dungeon-map"].Run(new[] { "B", "1", "100" });
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal(1, ObscuredPrefs.GetInt("DungeonDifficulty_B"));
		Assert.Equal(2, ObscuredPrefs.GetInt("Multy_Count"));
		Assert.Equal(0, ObscuredPrefs.GetInt("DungeonClearCount_B"));
		Assert.False(Scene.Get("CanvasSelect/SelectMap").activeSelf);
		Assert.True(Scene.Get("CanvasInv/InvBatch").activeSelf);
	}

	[Fact]
	public void EnterDungeonJobLoadsTheLoadingSceneForBattle()
	{
		EngineLoop.Reset();
		Jobs.All["j8-enter-dungeon"].Run(new[] { "C" });
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal("Battle", ObscuredPrefs.GetString("TargetScene"));
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void EmptyLineUpIsRefused()
	{
		EngineLoop.Reset();
		// A "none" line-up is refused. The scene stays Main, no target is stored, and the black
		// overlay stops catching input.
		Jobs.All["j8-enter-dungeon"].Run(new[] { "none" });
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Equal("", ObscuredPrefs.GetString("TargetScene"));
		Assert.Equal("A - Place at least one heroine in this team.", Scene.Get<Text>("CanvasChat/ChatWindow/Txt_Chat").text);
		Assert.False(Scene.Get<Image>("CanvasMain/Black").raycastTarget);
	}

	[Fact]
	public void MissingLangIdGivesEmptyTextAndUnknownLanguageFallsBackToEnglish()
	{
		MainScene();
		Lang_Manager_Cntr lc = Scene.Get<Lang_Manager_Cntr>("Manager/Lang_Manager");
		// An unknown language falls back to English, and an unknown ID gives an empty string.
		ObscuredPrefs.SetString("Lang", "XX");
		Assert.Equal("Enter", lc.GetText("GOTO_DUNGEON"));
		Assert.Equal("", lc.GetText("NO_SUCH_ID"));
	}

	[Fact]
	public void DungeonsOpenInChains()
	{
		EngineLoop.Reset();
		Assert.True(Common.getDungeonOpenYN("A"));
		Assert.True(Common.getDungeonOpenYN("J"));
		Assert.False(Common.getDungeonOpenYN("B"));
		// B opens only when A's best clear count reaches 25, and K only when J's reaches 99. A and
		// J are open from the start.
		ObscuredPrefs.SetInt("DungeonClearCount_A_Max", 24);
		Assert.False(Common.getDungeonOpenYN("B"));
		ObscuredPrefs.SetInt("DungeonClearCount_A_Max", 25);
		Assert.True(Common.getDungeonOpenYN("B"));
		Assert.False(Common.getDungeonOpenYN("C"));
		ObscuredPrefs.SetInt("DungeonClearCount_J_Max", 98);
		Assert.False(Common.getDungeonOpenYN("K"));
		ObscuredPrefs.SetInt("DungeonClearCount_J_Max", 99);
		Assert.True(Common.getDungeonOpenYN("K"));
	}

	[Fact]
	public void DifficultyStaysWithinZeroToFive()
	{
		Select_Manager_Cntr sm = MainScene();
		sm.OpenDungeon();
		// Down at 0 stays at 0, and seven Ups stop at 5, with the fifth skull shown.
		sm.DungeonDifficultyChange("Down");
		Assert.Equal(0, ObscuredPrefs.GetInt("DungeonDifficulty_A"));
		for (int i = 0; i < 7; i++) sm.DungeonDifficultyChange("Up");
		Assert.Equal(5, ObscuredPrefs.GetInt("DungeonDifficulty_A"));
		Assert.True(Scene.Get("CanvasSelect/SelectMap/Map_A/Difficulty/Skull_5").activeSelf);
	}

	[Fact]
	public void MultiplierStartsAtOneOnAFreshSaveAndCycles()
	{
		Select_Manager_Cntr sm = MainScene();
		// Even with day 100 set, the multiplier starts at X1, then steps 2, 3 and back to 1.
		ObscuredPrefs.SetInt("Day", 100);
		sm.OpenDungeon();
		Text multy = Scene.Get<Text>("CanvasSelect/SelectMap/MapInfo/Button_Multy/Txt_Multy");
		Assert.Equal("X1", multy.text);
		Assert.Equal(1, ObscuredPrefs.GetInt("Multy_Count"));
		int[] expected = { 2, 3, 1 };
		foreach (int n in expected)
		{
			sm.ButtonClick_Multy();
			Assert.Equal("X" + n, multy.text);
		}
	}

	[Fact]
	public void SelectDungeonIsRefusedWithoutAKey()
	{
		Select_Manager_Cntr sm = MainScene();
		sm.OpenDungeon();
		// With no key, the map stays open and the line-up does not open. The chat shows the no-key
		// line.
		sm.SelectDungeon();
		EngineLoop.Run(1.5f);
		Assert.True(Scene.Get("CanvasSelect/SelectMap").activeSelf);
		Assert.False(Scene.Get("CanvasInv/InvBatch").activeSelf);
		Assert.Equal("You have no dungeon key.", Scene.Get<Text>("CanvasChat/ChatWindow/Txt_Chat").text);
		// Yes on the map's confirm window makes the same checks.
		sm.OpenConfirmWindow("SelectDungeon");
		sm.ConfirmYes();
		Assert.True(Scene.Get("CanvasSelect/SelectMap").activeSelf);
		Assert.False(Scene.Get("CanvasInv/InvBatch").activeSelf);
	}

	[Fact]
	public void EnterDungeonWithNoDungeonSelectedIsRefusedAndFreesTheInput()
	{
		MainScene();
		// Entering with no dungeon chosen stores no target and releases the input overlay.
		Scene.Get<Inventory_Manager_Cntr>("Manager/Inventory_Manager").EnterDungeon();
		Assert.Equal("", ObscuredPrefs.GetString("TargetScene"));
		Assert.False(Scene.Get<Image>("CanvasMain/Black").raycastTarget);
	}

	[Fact]
	public void ResetZeroesTheClearCountOnlyOnYes()
	{
		Select_Manager_Cntr sm = MainScene();
		System_Manager_Cntr smc = Scene.Get<System_Manager_Cntr>("Manager/System_Manager");
		ObscuredPrefs.SetInt("DungeonClearCount_A", 7);
		sm.ResetDungeon_Step_1("A");
		// "N" on the confirm keeps the count, and "Y" zeroes it while the map stays open.
		smc.ConfirmCommon("N");
		Assert.Equal(7, ObscuredPrefs.GetInt("DungeonClearCount_A"));
		sm.ResetDungeon_Step_1("A");
		smc.ConfirmCommon("Y");
		Assert.Equal(0, ObscuredPrefs.GetInt("DungeonClearCount_A"));
		Assert.True(Scene.Get("CanvasSelect/SelectMap").activeSelf);
	}
}

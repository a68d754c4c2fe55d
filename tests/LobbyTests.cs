// J1 title boot, J2 title to lobby, J3 key regeneration, J4 story and dialogue, J6 loading screen,
// and the rules they rest on: the market variants, the cheat checks, new and returning players,
// the key cap, the heroine a story grants and the review question.
using System;
using System.Linq;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test begins with EngineLoop.Reset and loads its own scene or job, so no test depends on
/// objects, prefs or clock time left by another. Because the class is IDisposable, xUnit calls
/// Dispose after every test to put the static build settings back.
/// </summary>
public class LobbyTests : IDisposable
{
	/// <summary>
	/// Reads a saved value through ObscuredPrefs, the same store the game writes to. The asserts
	/// compare unset keys with "", so an unset key reads as empty here.
	/// </summary>
	static string Pref(string key) => ObscuredPrefs.GetString(key);

	/// <summary>
	/// Finds the Text component at a hierarchy path and returns the string it currently shows.
	/// </summary>
	static string Text(string path) => Scene.Get<Text>(path).text;

	/// <summary>
	/// activeSelf reads only the object's own flag, so a child can report true while one of its
	/// parents is switched off.
	/// </summary>
	static bool On(string path) => Scene.Get(path).activeSelf;

	/// <summary>
	/// Resolves a text id through the scene's language manager, so asserts compare against the
	/// loaded language instead of fixed strings.
	/// </summary>
	static string Lang(string id) => Scene.Get<Lang_Manager_Cntr>("Manager/Lang_Manager").GetText(id);

	static Title_Manager_Cntr Title() => Scene.Get<Title_Manager_Cntr>("Manager/Title_Manager");

	static Chat_Manager_Cntr Chat() => Scene.Get<Chat_Manager_Cntr>("Manager/Chat_Manager");

	/// <summary>
	/// Prefix of the shop's scroll content; product paths such as
	/// Product/Product_11/Button/Txt_Price are appended to it.
	/// </summary>
	const string Shop = "CanvasShop/Shop/Scroll_View/Viewport/Content/";

	// The build settings are static fields: every test leaves them as the build has them.
	public void Dispose()
	{
		// xUnit runs Dispose even after a failed assertion, so a test that stops partway still
		// leaves these settings restored.
		Data_Manager_Cntr.Market = "G";
		Data_Manager_Cntr.Free = "Y";
		Data_Manager_Cntr.KeyOnOff = "Y";
	}

	[Fact]
	public void TitleBootJobSetsUpTheTitle()
	{
		EngineLoop.Reset();
		// Runs the title boot job with no arguments; the asserts below only read the state the job
		// leaves behind.
		Jobs.All["j1-title-boot"].Run(new string[0]);
		// Exceptions collects errors thrown in engine callbacks during the run, so a broken step
		// shows up here first instead of as a confusing failure further down.
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.True(Application.runInBackground);
		// A non-null CheatDetected means boot registered a handler; CheatAndBrokenSandboxQuit
		// invokes that handler.
		Assert.NotNull(ObscuredCheatingDetector.CheatDetected);
		Assert.Equal("A", Pref("TeamType"));
		// All five inventory HUD objects stay hidden on the title; the returning player test sees
		// Key and BehaviorBuff switched on only after entering the lobby.
		Assert.All(new[] { "CanvasInv/Gold", "CanvasInv/Key", "CanvasInv/Day", "CanvasInv/Buff/ExpBuff", "CanvasInv/Buff/BehaviorBuff" }, p => Assert.False(On(p)));
		// Heroine B wears the outfit saved for her.
		Assert.Same(Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_B/Skin_1/Princess_B"), Scene.Get<Animator>("Team/Princess_B").runtimeAnimatorController);
		// With no market argument the leaderboard button is shown and SmartPass is hidden; market
		// S below gives the reverse.
		Assert.True(On("CanvasMain/MenuObject/Button_LearderBoard"));
		Assert.False(On("CanvasMain/MenuObject/Button_SmartPass"));
	}

	[Fact]
	public void MarketsHideWhatTheirStoreLacks()
	{
		EngineLoop.Reset();
		// The job's first argument picks the market, and the job reads it before the title is set
		// up.
		Jobs.All["j1-title-boot"].Run(new[] { "S" });
		Assert.True(On("CanvasMain/MenuObject/Button_SmartPass"));
		Assert.All(new[] { "Menu/MenuObject/Merchant", "CanvasMain/MenuObject/Button_LearderBoard", "CanvasMain/MenuObject/Button_Achievement",
			"CanvasOption/Option/Button_Save", "CanvasOption/Option/Button_Load", "CanvasOption/Option/Txt_GPGS", "CanvasOption/Option/Button_Help",
			"CanvasOption/Option/Button_Lang_1", "CanvasMain/Global/Button_Lang_Open" }, p => Assert.False(On(p)));

		// Store "I": fixed prices in the player's currency; help and languages stay.
		EngineLoop.Reset();
		// These are set before the job runs so that boot reads them; Dispose restores them
		// afterwards.
		Data_Manager_Cntr.Free = "N";
		Data_Manager_Cntr.KeyOnOff = "N";
		// The second argument picks the region whose currency the fixed prices are shown in.
		Jobs.All["j1-title-boot"].Run(new[] { "I", "JP" });
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal("120 ¥", Text(Shop + "Product/Product_11/Button/Txt_Price"));
		Assert.Equal("360 ¥", Text(Shop + "ETC/Product_302/Button/Txt_Price"));
		Assert.False(On("CanvasOption/Option/Button_Save"));
		Assert.True(On("CanvasOption/Option/Button_Help"));
		// The paid version sells no ad removal; without keys there is no key shop.
		Assert.False(On(Shop + "ETC/Product_301"));
		Assert.False(On("CanvasShop/Shop/Button_Key"));
		Assert.False(On(Shop + "Key"));
	}

	[Fact]
	public void CheatAndBrokenSandboxQuit()
	{
		EngineLoop.Reset();
		Scene.Load("Main");
		// A tenth of a second of frames lets startup finish; QuitRequested still being false shows
		// that a clean start does not quit by itself.
		EngineLoop.Run(0.1f);
		Assert.False(Application.QuitRequested);
		// Calling the registered handler directly acts as a detection without tampering with any
		// value.
		ObscuredCheatingDetector.CheatDetected();
		Assert.True(Application.QuitRequested);

		EngineLoop.Reset();
		// The sandbox type is set before the scene loads so the startup check sees it; this quit
		// needs no cheat callback.
		Application.sandboxType = ApplicationSandboxType.SandboxBroken;
		Scene.Load("Main");
		EngineLoop.Run(0.1f);
		Assert.True(Application.QuitRequested);
	}

	[Fact]
	public void TitleToLobbyJobGivesANewPlayerTheStartHeroineChoice()
	{
		EngineLoop.Reset();
		// "new" starts a fresh player and "C" is the heroine chosen at the selection screen.
		Jobs.All["j2-title-to-lobby"].Run(new[] { "new", "C" });
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal("C", Pref("Start_Princess"));
		Assert.Equal("Y", Pref("Princess_C_Have_YN"));
		// Heroine A is owned as well, although only C was chosen.
		Assert.Equal("Y", Pref("Princess_A_Have_YN"));
		// The chosen heroine is written into the first batch slot as a Type2:C| record.
		Assert.Contains("Type2:C|", Pref("InvBatchPrincess_1"));
		Assert.False(On("CanvasSelect/SelectPrincess"));
		Assert.Equal("Day 1", Text("CanvasInv/Day/Txt_Day"));
		Assert.True(On("Team/Princess_C") && On("Team/Princess_A") && !On("Team/Princess_B"));
		Assert.Equal(Lang("CHAT_1"), Text("CanvasChat/ChatWindow/Txt_Chat"));
	}

	[Fact]
	public void ReturningPlayerGetsTheLobbyAndNoChoice()
	{
		EngineLoop.Reset();
		// "returning" loads a saved player; the "3" shows up on the HUD as Day 3.
		Jobs.All["j2-title-to-lobby"].Run(new[] { "returning", "3" });
		Assert.Empty(EngineLoop.Exceptions);
		Assert.False(On("CanvasSelect/SelectPrincess"));
		Assert.Equal("120", Text("CanvasInv/Gold/Txt_Gold"));
		Assert.Equal("Day 3", Text("CanvasInv/Day/Txt_Day"));
		// Only the behavior buff shows, with its remaining time formatted as two numbers separated
		// by " : ".
		Assert.True(On("CanvasInv/Key") && On("CanvasInv/Buff/BehaviorBuff") && !On("CanvasInv/Buff/ExpBuff"));
		Assert.Equal("1 : 30", Text("CanvasInv/Buff/BehaviorBuff/Txt_Time"));
		Assert.Equal(Lang("CHAT_11"), Text("CanvasChat/ChatWindow/Txt_Chat"));
		Assert.Equal(50, Scene.Get<UnityEngine.Rendering.SortingGroup>("Team/Princess_A").sortingOrder);
		// The lobby places heroine C on position point 3.
		Assert.Equal(Scene.Get("PositionPoint/PrincessPosition_3").transform.position, Scene.Get("Team/Princess_C").transform.position);
		Assert.False(On("Team/Princess_D"));

		// On the au store the same player sees no gold.
		EngineLoop.Reset();
		Data_Manager_Cntr.Market = "S";
		// Only heroine A's ownership is saved before boot; with market S the lobby then hides Gold
		// and shows Day.
		ObscuredPrefs.SetString("Princess_A_Have_YN", "Y");
		Scene.Load("Main");
		EngineLoop.Run(1f);
		Title().GameStart();
		// One second of title followed by seven seconds after GameStart gives the lobby time to
		// appear.
		EngineLoop.Run(7f);
		Assert.Empty(EngineLoop.Exceptions);
		Assert.False(On("CanvasInv/Gold"));
		Assert.True(On("CanvasInv/Day"));
	}

	[Fact]
	public void KeyRegenJobFillsTheLastKey()
	{
		EngineLoop.Reset();
		// The job runs the key timer until the last missing key is filled.
		Jobs.All["j3-key-regen"].Run(new string[0]);
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal(Data_Manager_Cntr.KeyMax, ObscuredPrefs.GetInt("Key"));
		Assert.Equal(Data_Manager_Cntr.KeyTime, ObscuredPrefs.GetInt("KeyTime"));
		Assert.Equal("10", Text("CanvasInv/Key/Txt_Key"));
		// The countdown text hides once the keys are full.
		Assert.False(On("CanvasInv/Key/Txt_Time"));
	}

	[Fact]
	public void KeysRegenerateOnlyUpToKeyMaxInLobbyAndBattle()
	{
		EngineLoop.Reset();
		Scene.Load("Main");
		EngineLoop.Run(0.1f);
		// The battle's timer is the same rule without the HUD; its manager is not woken here.
		GameObject battle = new GameObject("Battle_Timer");
		battle.SetActive(false);
		Battle_Manager_Cntr bm = battle.AddComponent<Battle_Manager_Cntr>();
		// Both tick methods go through the same scenario in turn; the prefs are reset at the top
		// of each pass so the battle pass does not inherit the lobby's state.
		foreach (Action tick in new Action[] { Title().KeyTimeMinus, bm.KeyTimeMinus })
		{
			ObscuredPrefs.SetInt("Key", Data_Manager_Cntr.KeyMax - 1);
			ObscuredPrefs.SetInt("KeyTime", 1);
			tick();
			// Trace: Key is KeyMax - 1 and KeyTime is 1; the first tick leaves Key unchanged, and
			// after two more ticks Key is KeyMax and KeyTime is back to its full value.
			Assert.Equal(Data_Manager_Cntr.KeyMax - 1, ObscuredPrefs.GetInt("Key"));
			tick();
			tick();
			Assert.Equal(Data_Manager_Cntr.KeyMax, ObscuredPrefs.GetInt("Key"));
			Assert.Equal(Data_Manager_Cntr.KeyTime, ObscuredPrefs.GetInt("KeyTime"));
			// At the cap the timer holds; bought keys beyond it stay.
			tick();
			Assert.Equal(Data_Manager_Cntr.KeyTime, ObscuredPrefs.GetInt("KeyTime"));
			ObscuredPrefs.SetInt("Key", Data_Manager_Cntr.KeyMax + 5);
			tick();
			// Keys above the cap are not clipped down to KeyMax.
			Assert.Equal(Data_Manager_Cntr.KeyMax + 5, ObscuredPrefs.GetInt("Key"));
		}
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void StoryJobPlaysSpeedsUpAndSkips()
	{
		EngineLoop.Reset();
		// With no arguments the job plays a story, speeds it up, then skips it.
		Jobs.All["j4-story"].Run(new string[0]);
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal(Lang("CHAT_2"), Text("CanvasChat/ChatWindow/Txt_Chat"));
		Assert.False(On("CanvasChat/ChatWindow"));
		// After the skip, time scale, camera blur and the black overlay's click blocking are all
		// back off, so the lobby responds to input again.
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Scene.Get<UnityStandardAssets.ImageEffects.Blur>("MainCamera").enabled);
		Assert.False(Scene.Get<Image>("CanvasChat/Black").raycastTarget);
	}

	[Fact]
	public void BattleEndStoryGrantsItsHeroine()
	{
		EngineLoop.Reset();
		Jobs.All["j4-story"].Run(new[] { "grant" });
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal("Y", Pref("Princess_B_Have_YN"));
		// Exactly one batch slot among 1 .. InvBatchSize holds heroine B, so the grant does not
		// add her twice.
		Assert.Equal(1, Enumerable.Range(1, Data_Manager_Cntr.InvBatchSize).Count(i => Pref("InvBatchPrincess_" + i).Contains("Type2:B|")));
		Assert.NotEqual("Y", Pref("Princess_D_Have_YN"));
	}

	[Fact]
	public void PracticeAnswerTrainsTheChosenHeroine()
	{
		EngineLoop.Reset();
		// The job runs the practice question with the arguments "9" and "2"; the asserts show
		// heroine C trained and the result window open.
		Jobs.All["j4-story"].Run(new[] { "practice", "9", "2" });
		Assert.Empty(EngineLoop.Exceptions);
		// Child names are sorted so the check does not depend on the order of children under Team.
		Assert.Equal(new[] { "Princess_A", "Princess_C" }, Enumerable.Range(0, Scene.Get("Team").transform.childCount).Select(i => Scene.Get("Team").transform.GetChild(i).name).OrderBy(n => n));
		// Triggers records every trigger set on the animator; heroine C attacks five times.
		Assert.Equal(5, Scene.Get<Animator>("Team/Princess_C").Triggers.Count(t => t == "Attack"));
		Assert.StartsWith("LV:2|", Pref("Princess_C"));
		// The concatenation is empty only if both records are unset.
		Assert.Equal("", Pref("Princess_B") + Pref("Princess_D"));
		Assert.True(On("CanvasResult/DungeonResultWindow"));
	}

	[Fact]
	public void ReviewQuestionBranchesAndIsAskedAtMostOncePerMilestone()
	{
		EngineLoop.Reset();
		Scene.Load("Main");
		EngineLoop.Run(0.5f);
		Chat().Story("50", "Lobby");
		// Eighty seconds lets the day 50 dialogue run all the way to the question.
		EngineLoop.Run(80f);
		Assert.True(On("CanvasSelect/SelectWindow"));
		// Select_3 is hidden, so the question offers two answers.
		Assert.False(On("CanvasSelect/SelectWindow/Select_3"));
		// Review_Count counts the prompts shown, and the count is already 1 before any answer.
		Assert.Equal(1, ObscuredPrefs.GetInt("Review_Count"));
		// No: nothing stored, nothing opened, the talk closes.
		Chat().Answer("2");
		EngineLoop.Run(3f);
		Assert.False(On("CanvasSelect/SelectWindow"));
		Assert.Equal("", Pref("Review_YN"));
		Assert.Empty(Application.OpenedURLs);
		// Day 50 again: its one prompt is used up.
		Chat().Story("50", "Lobby");
		EngineLoop.Run(1f);
		// The repeated day 50 story leaves the count at 1, so no second prompt is shown for it.
		Assert.Equal(1, ObscuredPrefs.GetInt("Review_Count"));
		// Day 70 asks again; Yes stores the answer and opens the store page of the ad version.
		Chat().Story("70", "Lobby");
		EngineLoop.Run(80f);
		Chat().Answer("1");
		EngineLoop.Run(3f);
		Assert.Equal("Y", Pref("Review_YN"));
		Assert.Single(Application.OpenedURLs);
		// Exactly one URL is opened, and it ends in "_ad".
		Assert.EndsWith("_ad", Application.OpenedURLs[0]);
		// After Yes day 90 asks no more.
		Chat().Story("90", "Lobby");
		EngineLoop.Run(1f);
		// Day 70 raised the count to 2, and day 90 after Yes leaves it there.
		Assert.Equal(2, ObscuredPrefs.GetInt("Review_Count"));
		Assert.False(On("CanvasSelect/SelectWindow"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void LoadingScreenShowsATipAndAPortraitThenLoadsTheTarget()
	{
		EngineLoop.Reset();
		// TargetScene must be saved before the Loading scene starts, because that scene reads it
		// to decide what to load next.
		ObscuredPrefs.SetString("TargetScene", "Battle");
		Scene.Load("Loading");
		EngineLoop.Frame();
		string tip = Text("CanvasMain/Txt_Tip");
		// Range(0, 28) covers LOADING_TIP_0 through LOADING_TIP_27; the tip must be one of these
		// and must not be empty.
		Assert.Contains(tip, Enumerable.Range(0, 28).Select(i => Lang("LOADING_TIP_" + i)));
		Assert.NotEqual("", tip);
		// Checks the twelve portrait slots A through L, of which exactly one must be active.
		Transform[] shown = "ABCDEFGHIJKL".Select(c => Scene.Get("CanvasMain/Princess/Princess_" + c).transform).Where(t => t.gameObject.activeSelf).ToArray();
		Assert.Single(shown);
		Assert.Same(Resources.Load<Sprite>("Sprite/Princess/Portrait/" + shown[0].name + "_Idle"), shown[0].GetComponent<Image>().sprite);
		Assert.True(On("CanvasMain/Princess"));
		Assert.Equal("Loading", Application.loadedLevelName);
		// The target is still not loaded after the first frame, and is loaded within two more
		// frames.
		EngineLoop.Frame();
		EngineLoop.Frame();
		Assert.Equal("Battle", Application.loadedLevelName);
		Assert.Empty(EngineLoop.Exceptions);
	}
}

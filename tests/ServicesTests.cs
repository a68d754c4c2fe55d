// The service jobs J24-J35 (Play Games, server backup, help, sound, effects, system dialogs,
// decorative motion, safe area, licence, receipt, tokens), then the rules their error paths rest on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BackEnd;
using BackEnd.Value;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test either runs a named job from Jobs.All through RunJob and checks the state it leaves,
/// or loads the Main scene itself and calls one manager method to reach an error path. Prefs,
/// BackendServer, PlayGamesPlatform.Instance and Data_Manager_Cntr.Market are static, so nearly
/// every test starts from EngineLoop.Reset, directly or through RunJob or MainScene.
/// </summary>
public class ServicesTests
{
	static void RunJob(string job, params string[] args)
	{
		// Resetting first keeps frames, exceptions and recorded requests from an earlier test out
		// of this one.
		EngineLoop.Reset();
		Jobs.All[job].Run(args);
		// An exception thrown inside a frame is collected by EngineLoop rather than raised, so
		// without this check a failing job would only show up as a later, less clear assertion.
		Assert.Empty(EngineLoop.Exceptions);
	}

	/// <summary>A clean Main scene, started, with Play Games signed in.</summary>
	static void MainScene()
	{
		EngineLoop.Reset();
		// Set before the scene loads, so any manager that reads the market while starting sees the
		// Google one.
		Data_Manager_Cntr.Market = "G";
		Scene.Load("Main");
		// A tenth of a second of frames lets the scene's start-up code run before LogIn; the
		// saved-game client answers AuthenticationError to every call until the local user is
		// signed in.
		EngineLoop.Run(0.1f);
		Scene.Get<GPGS>("Manager/GPGS").LogIn();
	}

	[Fact]
	public void Achievement_IsReportedAndFlagged()
	{
		RunJob("j24-achievements");
		Assert.Equal("Y", ObscuredPrefs.GetString("Achievement_B_Get"));
		// 100.0 is full progress for the achievement.
		Assert.Equal(100.0, PlayGamesPlatform.Instance.AchievementProgress["ACHIEVEMENT_ID_B_GET"]);
		Assert.Equal(1, PlayGamesPlatform.Instance.AchievementsUIShown);
	}

	[Fact]
	public void CloudSaveThenLoad_RoundTripsThePrefsAndReloadsMain()
	{
		// The argument is the gold to save; after the load the prefs hold it again and Main has
		// been reloaded, so the GPGS object of the old scene is gone.
		RunJob("j25-cloud-save", "1234");
		Assert.Equal(1234, ObscuredPrefs.GetInt("Gold"));
		Assert.Equal("Hero", ObscuredPrefs.GetString("Nickname"));
		Assert.Equal(0.7f, ObscuredPrefs.GetFloat("MusicVolume"));
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Null(Scene.Get("Manager/GPGS"));
	}

	[Fact]
	public void ServerBackupThenRestore_RoundTripsThePrefs()
	{
		RunJob("j26-server-backup", "backup", "4321");
		Assert.Equal(4321, ObscuredPrefs.GetInt("Gold"));
		// The backup writes one row in the "total" table, owned by the stored BackendId.
		BackendServer.Row row = Assert.Single(BackendServer.Tables["total"]);
		Assert.Equal(ObscuredPrefs.GetString("BackendId"), row.Owner);
		// UserData holds records of the form Type^Key^Value followed by *, so gold 4321 appears as
		// Int^Gold^4321*.
		Assert.Contains("Int^Gold^4321*", row.Columns["UserData"]);
		Assert.Null(Scene.Get("Manager/Server_Manager"));
		// A player with two save rows: the backup updates one of them and the restore reads it.
		Server_Manager_Cntr server = ServerWithStoredId();
		BackendServer.Accounts["111111111"] = "111111111";
		// Two rows with the same owner and different InDate values.
		BackendServer.Tables["total"] = new List<BackendServer.Row> {
			new BackendServer.Row { Owner = "111111111", InDate = "2024-01-01T00:00:00.000Z" },
			new BackendServer.Row { Owner = "111111111", InDate = "2024-01-02T00:00:00.000Z" } };
		ObscuredPrefs.SetInt("Gold", 77);
		server.SaveGameToMyServer_Step_2();
		// The count is still 2 after the save, so the backup updated an existing row instead of
		// adding a third.
		Assert.Equal(2, BackendServer.Tables["total"].Count);
		ObscuredPrefs.SetInt("Gold", 0);
		server.LoadGameFromMyServer_Step_2();
		// Two seconds of frames pass before the check, so the restore has finished writing the
		// prefs.
		EngineLoop.Run(2f);
		Assert.Equal(77, ObscuredPrefs.GetInt("Gold"));
	}

	[Fact]
	public void HelpPanel_OpensClearedClosesAndRecordsTheCommunityLink()
	{
		RunJob("j27-help");
		Assert.False(Scene.Get("CanvasOption/Help").activeSelf);
		Assert.Equal("", Scene.Get<Text>("CanvasOption/Help/Txt_No_Value").text);
		// Exactly one URL was opened during the job, and it uses https.
		Assert.StartsWith("https://", Assert.Single(Application.OpenedURLs));
	}

	[Fact]
	public void Sound_SecondEffectReusesThePooledObject_MusicChangesAndFadesIn()
	{
		RunJob("j28-sound", "Battle_Start_1", "Dungeon_K");
		Sound_Manager_Cntr sound = Scene.Get<Sound_Manager_Cntr>("Manager/Sound_Manager");
		// Playing a second effect reuses the pooled object, so the pool holds one object whose
		// clip is the last one played.
		GameObject pooled = Assert.Single(sound.StackAudioObject);
		Assert.Equal("Battle_Start_1", pooled.GetComponent<AudioSource>().clip.name);
		AudioSource music = Scene.Get<AudioSource>("Sound/Main_Bgm");
		Assert.Equal("Dungeon_B", music.clip.name);
		// Compared to three decimals, after the fade-in has run.
		Assert.Equal(0.6f, music.volume, 3);
	}

	[Fact]
	public void Effects_ComeBackFromThePool_CameraReturns()
	{
		RunJob("j29-effects");
		Transform heroine = Scene.Get("Team/Princess_1").transform;
		// Exactly one child with the effect's name, so the effect came back from the pool rather
		// than being added again.
		Assert.Single(Enumerable.Range(0, heroine.childCount).Select(heroine.GetChild), t => t.name == "Ani_Weakness_Analysis");
		Transform canvas = Scene.Get("CanvasDamage").transform;
		// A damage text showing 40 is inactive again, back in the canvas's pool.
		Assert.Contains(Enumerable.Range(0, canvas.childCount).Select(canvas.GetChild), t => t.GetComponent<Text>()?.text == "40" && !t.gameObject.activeSelf);
		Assert.Equal(new Vector3(0f, 0f, 0f), Scene.Get("MainCamera").transform.position);
		// The camera ends at the origin with an orthographic size of 5.
		Assert.Equal(5f, Scene.Get<Camera>("MainCamera").orthographicSize, 3);
	}

	[Fact]
	public void SystemDialogs_BackKeyTogglesExit_BannersClose_ConfirmCancelled()
	{
		RunJob("j30-system-dialogs", "Boss appears!");
		Assert.False(Scene.Get("CanvasSystem/Confirm_Exit").activeSelf);
		// The back key toggled the exit confirm twice, so it ends closed and the time scale is
		// back at 1.
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Boss appears!", Scene.Get<Text>("CanvasSystem/Message/Txt_Message").text);
		Assert.Equal(Color.red, Scene.Get<Text>("CanvasSystem/Message/Txt_Message").color);
		Assert.False(Scene.Get("CanvasSystem/Message").activeSelf);
		Assert.False(Scene.Get("CanvasSystem/Message_Wave").activeSelf);
		Assert.False(Scene.Get("CanvasSystem/Confirm_Common").activeSelf);
		// Cancelling clears the pending confirm type to the empty string.
		Assert.Equal("", Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommonType);
	}

	[Fact]
	public void Motion_AllFiveMoveOverHalfASecond()
	{
		// The argument is the time the motions run, in seconds; the checks allow for frame steps
		// with InRange bounds.
		RunJob("j31-motion", "0.5");
		Assert.InRange(Scene.Get<Image>("Deco_Twinkle").color.a, 0.2f, 0.35f);
		Assert.InRange(Scene.Get("Deco_UpDown").transform.position.y, 2.4f, 2.5f);
		Assert.InRange(Scene.Get("Deco_Breath").transform.localScale.x, 1.1f, 1.2f);
		Assert.NotEqual(0f, Scene.Get("Deco_Bee").transform.position.y);
		Assert.Equal(4.95f, Scene.Get("Deco_Slug").transform.position.x, 3);
	}

	[Fact]
	public void Canvas_AnchorsToTheSafeAreaAndAddsTheSortingOrder()
	{
		// The safe area is x,y,width,height on a 1920x1080 screen: anchorMin is (132/1920,
		// 63/1080), anchorMax.x is (132+1656)/1920 = 1788/1920 and anchorMax.y is (63+1017)/1080 =
		// 1.
		RunJob("j32-canvas", "132,63,1656,1017", "10");
		RectTransform rect = Scene.Get<RectTransform>("CanvasSafeArea");
		Assert.Equal(132f / 1920f, rect.anchorMin.x, 4);
		Assert.Equal(63f / 1080f, rect.anchorMin.y, 4);
		Assert.Equal(1788f / 1920f, rect.anchorMax.x, 4);
		Assert.Equal(1f, rect.anchorMax.y, 4);
		// 15 is the argument 10 added to the canvas's own sorting order.
		Assert.Equal(15, Scene.Get<Canvas>("CanvasSafeArea").sortingOrder);
	}

	[Fact]
	public void SmartPass_LicenceIsRefused_PolicyPageRecorded()
	{
		// Market is static and read by other tests, so it is kept here and put back in the finally
		// block.
		string market = Data_Manager_Cntr.Market;
		RunJob("j33-smartpass");
		Assert.Equal(market, Data_Manager_Cntr.Market);
		Assert.Equal("http://img.au-market.com/mapi/policy/8404700000024", Assert.Single(Application.OpenedURLs));
		Data_Manager_Cntr.Market = "S";
		try
		{
			// With Market "S" the licence check runs, and its answer names a refusal instead of
			// "true".
			string answer = Scene.Get<SmartPass_Manager_Cntr>("Manager/SmartPass_Manager").CheckLicense();
			Assert.NotEqual("true", answer);
			Assert.Contains("refused", answer);
		}
		finally
		{
			Data_Manager_Cntr.Market = market;
		}
	}

	[Fact]
	public void Receipt_ThreeLayersAreRead()
	{
		RunJob("j34-receipt");
		// The receipt is read in three layers: the outer record with Store, its Payload, and the
		// purchase data inside that payload.
		GooglePurchase purchase = GooglePurchase.FromJson(Jobs.SvcReceipt());
		Assert.Equal("GooglePlay", purchase.Store);
		Assert.Equal("c2lnbmF0dXJl", purchase.PayloadData.signature);
		Assert.Equal("gold_55", purchase.PayloadData.PurchaseData.productId);
		Assert.Equal(1700000000000L, purchase.PayloadData.PurchaseData.purchaseTime);
	}

	[Fact]
	public void Token_GrantThenRefresh_ReplacesTheIssuedPair()
	{
		RunJob("j35-token");
		// One request grants with an authorization code, the second refreshes with the refresh
		// token Token holds.
		Assert.Equal(2, BackendServer.Requests.Count);
		Assert.Equal("authorization_code", BackendServer.Requests[0].Parameters["grant_type"]);
		Assert.Equal(Token.refreshToken, BackendServer.Requests[1].Parameters["refresh_token"]);
		// After the refresh the server keeps a single issued entry, and it is not keyed by Token's
		// refresh token.
		Assert.Single(BackendServer.IssuedTokens);
		Assert.False(BackendServer.IssuedTokens.ContainsKey(Token.refreshToken));
	}

	[Fact]
	public void Receipt_PayloadNotJsonOrMissing_FromJsonThrows()
	{
		// A payload that is not JSON and a missing payload both make FromJson throw instead of
		// returning a partly filled purchase.
		Assert.ThrowsAny<Exception>(() => GooglePurchase.FromJson("{\"Store\":\"GooglePlay\",\"TransactionID\":\"T1\",\"Payload\":\"not-json\"}"));
		Assert.ThrowsAny<Exception>(() => GooglePurchase.FromJson("{\"Store\":\"GooglePlay\",\"TransactionID\":\"T1\"}"));
	}

	[Fact]
	public void TokenRefresh_WithTokensNeverIssued_IsRefused()
	{
		EngineLoop.Reset();
		Token.accessToken = "access-never-issued";
		Token.refreshToken = "refresh-never-issued";
		// Tokens the server never issued are refused: no success, no JSON answer and nothing added
		// to the issued tokens.
		BackendReturnObject answer = Token.RegenerateToken(new Param());
		Assert.False(answer.IsSuccess());
		Assert.Null(answer.GetReturnValuetoJSON());
		Assert.Empty(BackendServer.IssuedTokens);
	}

	[Fact]
	public void ServerRestore_StopsAtUseNo_AndIsRefusedWithoutBackupId()
	{
		MainScene();
		Server_Manager_Cntr server = Scene.Get<Server_Manager_Cntr>("Manager/Server_Manager");
		// With no BackendId stored in the fresh scene, the restore shows the no-data message and
		// sends no request.
		server.LoadGameFromMyServer_Step_2();
		Assert.Equal("There is no saved data to load.", Scene.Get<Text>("CanvasSystem/Message/Txt_Message").text);
		Assert.Empty(BackendServer.Requests);

		BackendServer.Accounts["111111111"] = "111111111";
		BackendServer.Row row = new BackendServer.Row { Owner = "111111111", InDate = "2024-01-01T00:00:00.000Z" };
		// Records are applied in order until String Use_YN is N: Gold 5 is written, while the
		// later Gold 99 and Nickname are not.
		row.Columns["UserData"] = "Int^Gold^5*String^Use_YN^N*Int^Gold^99*String^Nickname^Late*";
		BackendServer.Tables["total"] = new List<BackendServer.Row> { row };
		ObscuredPrefs.SetString("BackendId", "111111111");
		server.LoadGameFromMyServer_Step_2();
		EngineLoop.Run(2f);
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal(5, ObscuredPrefs.GetInt("Gold"));
		Assert.False(ObscuredPrefs.HasKey("Nickname"));
		// A finished restore removes the Server_Manager object, as the backup test also shows.
		Assert.Null(Scene.Get("Manager/Server_Manager"));
	}

	[Fact]
	public void ServerBackup_RefusedLoginKeepsTheStoredId()
	{
		// The server no longer has the account: it is signed up again under the stored id.
		Server_Manager_Cntr server = ServerWithStoredId();
		server.SaveGameToMyServer_Step_2();
		Assert.Equal("111111111", ObscuredPrefs.GetString("BackendId"));
		// The single row is owned by the stored id, so the sign-up kept the id instead of making a
		// new one.
		Assert.Equal("111111111", Assert.Single(BackendServer.Tables["total"]).Owner);
		// The account refuses the stored password: no account is made and the backup fails.
		server = ServerWithStoredId();
		BackendServer.Accounts["111111111"] = "changed";
		server.SaveGameToMyServer_Step_2();
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal("111111111", ObscuredPrefs.GetString("BackendId"));
		// Still one account, so a refused password makes no new account.
		Assert.Single(BackendServer.Accounts);
		Assert.Equal(Scene.Get<Lang_Manager_Cntr>("Manager/Lang_Manager").GetText("FAIL_TO_SERVER_CONNECT"), Scene.Get<Text>("CanvasSystem/Message/Txt_Message").text);
	}

	static Server_Manager_Cntr ServerWithStoredId()
	{
		MainScene();
		ObscuredPrefs.SetString("BackendId", "111111111");
		return Scene.Get<Server_Manager_Cntr>("Manager/Server_Manager");
	}

	[Fact]
	public void CloudSave_PlayedTimeGrowsByTheTimePlayed()
	{
		MainScene();
		GPGS gpgs = Scene.Get<GPGS>("Manager/GPGS");
		// The first save creates the saved game under its name; the second one below commits to
		// the same game.
		gpgs.SaveToCloud_Step_2();
		StoredSavedGame game = PlayGamesPlatform.Instance.SavedGames.Values.Single();
		TimeSpan first = game.TotalTimePlayed;
		EngineLoop.Run(100f);
		gpgs.SaveToCloud_Step_2();
		// The played time grows by the 100 seconds of frames run between the saves, compared to
		// whole seconds.
		Assert.Equal(100, (game.TotalTimePlayed - first).TotalSeconds, 0);
	}

	[Fact]
	public void CloudLoad_WritesStringIntFloatRecords_IgnoresOtherTypes()
	{
		MainScene();
		GPGS gpgs = Scene.Get<GPGS>("Manager/GPGS");
		gpgs.SaveToCloud_Step_2();
		EngineLoop.Run(1f);
		ISavedGameClient client = PlayGamesPlatform.Instance.SavedGame;
		// The saved bytes are replaced through the client itself: open, then commit with an empty
		// builder, which leaves the played time as it was.
		client.OpenWithAutomaticConflictResolution(Assert.Single(PlayGamesPlatform.Instance.SavedGames.Keys), GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, (status, meta) =>
			client.CommitUpdate(meta, new SavedGameMetadataUpdate.Builder().Build(), Encoding.UTF8.GetBytes("String^Nickname^Zed*Int^Gold^77*Float^MusicVolume^0.25*Bool^Odd^1*"), (s, m) => { }));
		gpgs.LoadFromCloud_Step_2();
		EngineLoop.Run(2f);
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Equal("Zed", ObscuredPrefs.GetString("Nickname"));
		Assert.Equal(77, ObscuredPrefs.GetInt("Gold"));
		Assert.Equal(0.25f, ObscuredPrefs.GetFloat("MusicVolume"));
		// String, Int and Float records are written to the prefs; the Bool record is skipped, so
		// its key is never created.
		Assert.False(ObscuredPrefs.HasKey("Odd"));
		Assert.Null(Scene.Get("Manager/GPGS"));
	}

	[Fact]
	public void ConfirmCommon_ActsOnlyOnExactY()
	{
		MainScene();
		System_Manager_Cntr smc = Scene.Get<System_Manager_Cntr>("Manager/System_Manager");
		// Lowercase y, N and empty each close the confirm and clear its type without acting.
		foreach (string answer in new[] { "y", "N", "" })
		{
			smc.OpenConfirmCommon("SaveToServer");
			smc.ConfirmCommon(answer);
			Assert.False(Scene.Get("CanvasSystem/Confirm_Common").activeSelf);
			Assert.Equal("", smc.ConfirmCommonType);
		}
		// Y with no confirm type pending does nothing, so no server request is made.
		smc.ConfirmCommon("Y");
		Assert.Empty(BackendServer.Requests);
		smc.OpenConfirmCommon("SaveToServer");
		smc.ConfirmCommon("Y");
		// After opening SaveToServer, Y runs the backup and one row appears.
		Assert.Single(BackendServer.Tables["total"]);
	}
}

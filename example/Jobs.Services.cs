// J24-J30 and J33-J35: the Play Games, server, sound, effect, dialog, licence and BackEnd-value
// services. Each job loads the scene its code runs in, calls the handler a button (or another
// class, through SendMessage) would call, runs the loop and prints what came back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using BackEnd;
using BackEnd.Value;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public static partial class Jobs
{
	[Job("j24-achievements", "[name] reports an achievement (default Achievement_B_Get), then opens the achievements screen")]
	static void Achievements(string[] args)
	{
		string name = Arg(args, 0, "Achievement_B_Get");
		// The market is set before the scene loads.
		Data_Manager_Cntr.Market = "G";
		Scene.Load("Main");
		EngineLoop.Run(0.1f);
		GPGS gpgs = Scene.Get<GPGS>("Manager/GPGS");
		gpgs.LogIn();
		gpgs.gameObject.SendMessage("SendAchievement", name);
		gpgs.ShowAchievement();
		EngineLoop.Run(0.1f);
		PlayGamesPlatform play = PlayGamesPlatform.Instance;
		// An empty progress map prints as "nothing". Otherwise each reported achievement is
		// printed with its percentage.
		Console.WriteLine("  reported: " + (play.AchievementProgress.Count == 0 ? "(nothing: no such achievement)" : string.Join(", ", play.AchievementProgress.Select(p => p.Key + " " + p.Value + "%"))));
		Prefs(name);
		Console.WriteLine("  achievements screen opened " + play.AchievementsUIShown + " time(s)");
	}

	[Job("j25-cloud-save", "[gold] saves the prefs to the Play Games cloud, changes them, loads the save back")]
	static void CloudSave(string[] args)
	{
		int gold = int.Parse(Arg(args, 0, "1234"));
		Data_Manager_Cntr.Market = "G";
		Scene.Load("Main");
		ObscuredPrefs.SetInt("Gold", gold);
		ObscuredPrefs.SetString("Nickname", "Hero");
		ObscuredPrefs.SetFloat("MusicVolume", 0.7f);
		EngineLoop.Run(0.1f);
		GPGS gpgs = Scene.Get<GPGS>("Manager/GPGS");
		System_Manager_Cntr smc = Scene.Get<System_Manager_Cntr>("Manager/System_Manager");
		gpgs.LogIn();

		// Saving is two steps: Step_1 opens the common confirm, and the "Y" answer performs it.
		gpgs.SaveToCloud_Step_1();
		Show("CanvasSystem/Confirm_Common/Txt_Confirm");
		smc.ConfirmCommon("Y");
		Show("CanvasSystem/Message/Txt_Message");
		// Single() requires exactly one saved game in the Play Games store and throws otherwise.
		byte[] saved = PlayGamesPlatform.Instance.SavedGames.Values.Single().Data;
		// Records are counted as the non-empty pieces between '*' separators. For example, "a*b*"
		// counts 2.
		Console.WriteLine("  cloud save: " + saved.Length + " bytes, " + Encoding.UTF8.GetString(saved).Split('*').Count(r => r.Length > 0) + " records");

		// All three values are changed locally so that the load shows which of them come back.
		ObscuredPrefs.SetInt("Gold", 0);
		ObscuredPrefs.SetString("Nickname", "Changed");
		ObscuredPrefs.SetFloat("MusicVolume", 0.1f);
		Console.WriteLine("  changed locally: Gold 0, Nickname Changed, MusicVolume 0.1");

		gpgs.LoadFromCloud_Step_1();
		Show("CanvasSystem/Confirm_Common/Txt_Confirm");
		smc.ConfirmCommon("Y");
		EngineLoop.Run(0.1f);
		Show("CanvasSystem/Message/Txt_Message");
		// The loop runs for 2 s to record whether the load makes the game load a scene.
		SvcSceneLoad(2f);
		Prefs("Gold", "Nickname");
		Console.WriteLine("  pref MusicVolume = " + ObscuredPrefs.GetFloat("MusicVolume").ToString(CultureInfo.InvariantCulture));
	}

	[Job("j26-server-backup", "[backup|restore] [gold] backs the prefs up to the BackEnd server and restores them; restore alone has no backup id")]
	static void ServerBackup(string[] args)
	{
		string mode = Arg(args, 0, "backup");
		int gold = int.Parse(Arg(args, 1, "4321"));
		Scene.Load("Main");
		ObscuredPrefs.SetInt("Gold", gold);
		EngineLoop.Run(0.1f);
		Server_Manager_Cntr server = Scene.Get<Server_Manager_Cntr>("Manager/Server_Manager");
		System_Manager_Cntr smc = Scene.Get<System_Manager_Cntr>("Manager/System_Manager");

		// Only backup mode saves first. In restore mode, the load runs without any backup having
		// been made in this run.
		if (mode == "backup")
		{
			server.SaveGameToMyServer_Step_1();
			Show("CanvasSystem/Confirm_Common/Txt_Confirm");
			smc.ConfirmCommon("Y");
			Show("CanvasSystem/Message/Txt_Message");
			Show("CanvasOption/Help/Txt_No_Value");
			Prefs("BackendId");
			foreach (BackendServer.Request r in BackendServer.Requests)
				Console.WriteLine("  server got " + r.Url);
			ObscuredPrefs.SetInt("Gold", 0);
			Console.WriteLine("  changed locally: Gold 0");
			// The loop runs for 2.1 s between the backup and the restore.
			EngineLoop.Run(2.1f);
		}

		server.LoadGameFromMyServer_Step_1();
		Show("CanvasSystem/Confirm_Common/Txt_Confirm");
		smc.ConfirmCommon("Y");
		EngineLoop.Run(0.1f);
		Show("CanvasSystem/Message/Txt_Message");
		SvcSceneLoad(2f);
		Prefs("Gold", "BackendId");
	}

	[Job("j27-help", "opens and closes the help panel, then the community link")]
	static void HelpPanel(string[] args)
	{
		Scene.Load("Main");
		// The help number is filled in and the panel hidden before the loop runs, so the open step
		// starts from closed.
		Scene.Get<Text>("CanvasOption/Help/Txt_No_Value").text = "123456789";
		Scene.Get("CanvasOption/Help").SetActive(false);
		EngineLoop.Run(0.1f);
		Server_Manager_Cntr server = Scene.Get<Server_Manager_Cntr>("Manager/Server_Manager");
		server.ButtonClick_OpenHelp();
		Show("CanvasOption/Help");
		Show("CanvasOption/Help/Txt_No_Value");
		server.ButtonClick_CloseHelp();
		Show("CanvasOption/Help");
		server.OpenCafe();
		foreach (string url in Application.OpenedURLs) Console.WriteLine("  opened URL " + url);
	}

	[Job("j28-sound", "[clip] [bgm] in battle: plays an effect twice (default Battle_Start_1; the second takes the pooled object), then changes the music (default Dungeon_K)")]
	static void SoundEffects(string[] args)
	{
		string clip = Arg(args, 0, "Battle_Start_1");
		string bgm = Arg(args, 1, "Dungeon_K");
		// Both volumes are saved before the battle starts, so the sound manager starts with them.
		ObscuredPrefs.SetFloat("EffectVolume", 0.8f);
		ObscuredPrefs.SetFloat("MusicVolume", 0.6f);
		StartBattle("A");
		Sound_Manager_Cntr sound = Scene.Get<Sound_Manager_Cntr>("Manager/Sound_Manager");
		GameObject first = null;
		for (int call = 1; call <= 2; call++)
		{
			// A snapshot taken before the call tells an object taken from the pool apart from a
			// newly made one.
			GameObject[] before = SvcSoundObjects();
			// The clip name goes inside an ArrayList, the argument type CallClip takes through
			// SendMessage.
			sound.gameObject.SendMessage("CallClip", new ArrayList { clip });
			// Inactive pooled objects are in the list too, so only an active one counts as
			// playing.
			GameObject playing = SvcSoundObjects().FirstOrDefault(g => g.activeSelf);
			if (playing == null)
			{
				Console.WriteLine("  call " + call + ": nothing plays (\"" + clip + "\" has no sound)");
				continue;
			}
			AudioSource audio = playing.GetComponent<AudioSource>();
			Console.WriteLine("  call " + call + ": " + playing.name + (before.Contains(playing) ? " from the pool" : " made") + " plays \"" + audio.clip.name + "\" at volume " + audio.volume.ToString(CultureInfo.InvariantCulture) + (first == playing ? " (the same object as call 1)" : ""));
			// Only call 1's object is kept, so call 2 can be compared with it.
			first = first ?? playing;
			EngineLoop.Run(0.1f);
			Console.WriteLine("  after the clip: " + sound.StackAudioObject.Count + " object(s) in the pool, " + SvcSoundObjects().Count(g => g.activeSelf) + " active");
		}

		AudioSource music = Scene.Get<AudioSource>("Sound/Main_Bgm");
		Console.WriteLine("  music \"" + (music.clip == null ? "(none)" : music.clip.name) + "\" at volume " + SvcF(music.volume));
		sound.gameObject.SendMessage("MainBgmChange", bgm);
		// The music is read after 0.5 s and again after another 0.55 s, once after each half of
		// the change.
		EngineLoop.Run(0.5f);
		Console.WriteLine("  music change to " + bgm + ": faded out to " + SvcF(music.volume) + ", now \"" + music.clip.name + "\"" + (music.isPlaying ? " playing" : ""));
		EngineLoop.Run(0.55f);
		Console.WriteLine("  music faded back in to " + SvcF(music.volume) + " (MusicVolume, the battle is on)");
	}

	static GameObject[] SvcSoundObjects()
	{
		// FindObjectsOfTypeAll also returns inactive objects, so hidden pooled sounds are found as
		// well. Only top-level clones of the sound prefab are kept.
		return Resources.FindObjectsOfTypeAll<GameObject>().Where(g => g.name == "Sound_Common_Prefab(Clone)" && g.transform.parent == null).ToArray();
	}

	[Job("j29-effects", "an effect, a damage number and a camera zoom, each twice: the second effect and number come from the pool")]
	static void Effects(string[] args)
	{
		StartBattle("A");
		GameObject ani = Scene.Get("Manager/Ani_Manager");
		GameObject damage = Scene.Get("Manager/Damage_Value_Manager");
		GameObject target = Scene.Get("Team/Princess_1");

		GameObject[] effect = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// The effect is placed 1 unit above heroine 1. The arguments are listed in the order
			// CallAni reads them from the ArrayList.
			ani.SendMessage("CallAni", new ArrayList { "Ani_Weakness_Analysis", target.transform.position + new Vector3(0f, 1f, 0f), new Vector3(1f, 1f, 1f), new Vector3(0f, 0f, 0f), target });
			EngineLoop.Frame();
			// The effect is looked up as a child of the target, the last argument passed.
			effect[i] = target.transform.Find("Ani_Weakness_Analysis").gameObject;
			Console.WriteLine("  effect " + (i + 1) + ": " + effect[i].name + " on " + effect[i].transform.parent.name + " at " + SvcV(effect[i].transform.position) + (effect[i].activeSelf ? " shown" : " hidden") + (i == 1 ? (effect[1] == effect[0] ? ", the pooled object of effect 1" : ", a new object") : ""));
			// The loop runs for 0.55 s before the effect is checked again.
			EngineLoop.Run(0.55f);
			Console.WriteLine("  effect " + (i + 1) + " after 0.5 s: " + (effect[i].activeSelf ? "still shown" : "hidden, back in the pool"));
		}

		GameObject[] number = new GameObject[2];
		// 12.1 has a fraction and 40 does not, so the two prints show how the number text is
		// formatted.
		float[] amount = { 12.1f, 40f };
		for (int i = 0; i < 2; i++)
		{
			damage.SendMessage("CallDamageValue", new ArrayList { "Normal", amount[i], new Vector3(0f, 1f, 0f), 2 });
			EngineLoop.Frame();
			Transform canvas = Scene.Get("CanvasDamage").transform;
			// The newest child of CanvasDamage is taken to be the number just shown.
			number[i] = canvas.GetChild(canvas.childCount - 1).gameObject;
			EngineLoop.Run(0.25f);
			Console.WriteLine("  damage " + amount[i].ToString(CultureInfo.InvariantCulture) + ": \"" + number[i].GetComponent<Text>().text + "\" under " + canvas.name + ", risen to " + SvcV(number[i].transform.position) + (i == 1 ? (number[1] == number[0] ? ", the pooled object of number 1" : ", a new object") : ""));
			EngineLoop.Run(0.2f);
			Console.WriteLine("  damage number after 0.4 s: " + (number[i].activeSelf ? "still shown" : "hidden, back in the pool"));
		}

		GameObject cam = Scene.Get("MainCamera");
		Camera camera = cam.GetComponent<Camera>();
		// Position, size and in and out times are passed in a Hashtable under these keys.
		Hashtable zoom = new Hashtable { { "Position", new Vector3(2f, 1f, -10f) }, { "InSize", 3f }, { "InTime", 0.5f }, { "OutTime", 0.5f } };
		Console.WriteLine("  camera at " + SvcV(cam.transform.position) + " size " + SvcF(camera.orthographicSize));
		cam.SendMessage("LongZoom", zoom);
		// A second zoom is sent straight after, while the first is still running.
		cam.SendMessage("LongZoom", new Hashtable { { "Position", new Vector3(-5f, 0f, -10f) }, { "InSize", 1f }, { "InTime", 0.1f }, { "OutTime", 0.1f } });
		EngineLoop.Run(0.52f);
		Console.WriteLine("  long zoom in: camera at " + SvcV(cam.transform.position) + " size " + SvcF(camera.orthographicSize) + " (the second zoom asked meanwhile was dropped)");
		EngineLoop.Run(0.52f);
		Console.WriteLine("  long zoom out: camera at " + SvcV(cam.transform.position) + " size " + SvcF(camera.orthographicSize));
		cam.SendMessage("ShortZoom_Support", new Hashtable { { "Position", new Vector3(1f, 0f, -10f) }, { "InSize", 4f }, { "InTime", 0.2f }, { "OutTime", 0.2f } });
		EngineLoop.Run(0.22f);
		Console.WriteLine("  short zoom in: camera at " + SvcV(cam.transform.position) + " size " + SvcF(camera.orthographicSize));
		EngineLoop.Run(0.4f);
		// The time scale is printed after the short zoom has finished.
		Console.WriteLine("  short zoom out: camera at " + SvcV(cam.transform.position) + " size " + SvcF(camera.orthographicSize) + ", time scale " + SvcF(Time.timeScale));
	}

	[Job("j30-system-dialogs", "[message] the back key opens and closes the exit dialog; battle and wave banners; the common confirm answered No")]
	static void SystemDialogs(string[] args)
	{
		string message = Arg(args, 0, "Boss appears!");
		Scene.Load("Main");
		// The dialogs start closed.
		foreach (string dialog in new[] { "Confirm_Exit", "Confirm_Common", "Message", "Message_Wave" })
			Scene.Get("CanvasSystem/" + dialog).SetActive(false);
		EngineLoop.Run(0.1f);
		System_Manager_Cntr smc = Scene.Get<System_Manager_Cntr>("Manager/System_Manager");
		for (int i = 0; i < 2; i++)
		{
			// The first Escape press opens the exit dialog and the second closes it. One frame
			// runs after each press.
			Input.PressKey(KeyCode.Escape);
			EngineLoop.Frame();
			Console.WriteLine("  back key: exit dialog " + (Scene.Get("CanvasSystem/Confirm_Exit").activeSelf ? "open" : "closed") + ", time scale " + SvcF(Time.timeScale));
		}

		smc.BattleMessage(message, 1f, "Red");
		Show("CanvasSystem/Message/Txt_Message");
		Console.WriteLine("  battle banner colour " + Scene.Get<Text>("CanvasSystem/Message/Txt_Message").color);
		// The banner was shown for 1 s, so at 1.05 s it should be gone.
		EngineLoop.Run(1.05f);
		Show("CanvasSystem/Message");
		smc.WaveMessage("Wave 2", 0.5f);
		Show("CanvasSystem/Message_Wave/Txt_Message");
		EngineLoop.Run(0.55f);
		Show("CanvasSystem/Message_Wave");

		// The confirm is opened through SendMessage with type "ResetDungeon" and answered "N". The
		// type left afterwards is printed.
		smc.gameObject.SendMessage("OpenConfirmCommon", "ResetDungeon");
		Show("CanvasSystem/Confirm_Common/Txt_Confirm");
		smc.ConfirmCommon("N");
		Show("CanvasSystem/Confirm_Common");
		Console.WriteLine("  confirm type after the answer: \"" + smc.ConfirmCommonType + "\"");
	}

	[Job("j33-smartpass", "asks the au Smart Pass licence server (market S), then opens the policy page")]
	static void SmartPass(string[] args)
	{
		// Market is static, so the previous value is put back in finally, even after an exception,
		// and later jobs don't run under "S".
		string market = Data_Manager_Cntr.Market;
		Data_Manager_Cntr.Market = "S";
		try
		{
			Scene.Load("Main");
			EngineLoop.Run(0.1f);
			SmartPass_Manager_Cntr smartPass = Scene.Get<SmartPass_Manager_Cntr>("Manager/SmartPass_Manager");
			string answer = smartPass.CheckLicense();
			// Only the exact answer "true" counts as granted. Anything else is printed as the
			// refusal.
			Console.WriteLine("  licence: " + (answer == "true" ? "granted" : "refused: " + answer));
			smartPass.ButtonClick_SmartPass();
			foreach (string url in Application.OpenedURLs) Console.WriteLine("  opened URL " + url);
		}
		finally
		{
			Data_Manager_Cntr.Market = market;
		}
	}

	[Job("j34-receipt", "[receipt JSON] parses a store receipt's three JSON layers (a sample receipt by default)")]
	static void Receipt(string[] args)
	{
		string receipt = Arg(args, 0, SvcReceipt());
		GooglePurchase purchase;
		// A receipt that can't be parsed prints the exception type and message, and the job ends
		// there.
		try
		{
			purchase = GooglePurchase.FromJson(receipt);
		}
		catch (Exception e)
		{
			Console.WriteLine("  receipt not read: " + e.GetType().Name + ": " + e.Message);
			return;
		}
		// The order fields come from the innermost layer, reached through PayloadData.
		PurchaseData order = purchase.PayloadData.PurchaseData;
		Console.WriteLine("  Store " + purchase.Store + ", TransactionID " + purchase.TransactionID);
		Console.WriteLine("  orderId " + order.orderId + ", packageName " + order.packageName + ", productId " + order.productId);
		Console.WriteLine("  purchaseTime " + order.purchaseTime + ", purchaseState " + order.purchaseState + ", purchaseToken " + order.purchaseToken);
		Console.WriteLine("  signature " + purchase.PayloadData.signature + " (kept, not verified)");
	}

	/// <summary>A store receipt as the store hands it over: Payload and its json field are JSON text inside JSON.</summary>
	public static string SvcReceipt()
	{
		// Three layers are built from the inside out. The order object is serialised, that text
		// becomes the "json" value, and the payload text becomes the "Payload" value, so the inner
		// layers arrive as escaped strings.
		string order = JsonSerializer.Serialize(new Dictionary<string, object>
		{
			{ "orderId", "GPA.3301-2255-7788-12345" }, { "packageName", "com.example.game" }, { "productId", "gold_55" },
			{ "purchaseTime", 1700000000000L }, { "purchaseState", 0 }, { "purchaseToken", "token-gold-55" }
		});
		string payload = JsonSerializer.Serialize(new Dictionary<string, string> { { "json", order }, { "signature", "c2lnbmF0dXJl" } });
		return JsonSerializer.Serialize(new Dictionary<string, string> { { "Store", "GooglePlay" }, { "TransactionID", "GPA.3301-2255-7788-12345" }, { "Payload", payload } });
	}

	[Job("j35-token", "[grant|refresh] asks the BackEnd server for tokens, then refreshes them; refresh alone sends tokens never issued")]
	static void Tokens(string[] args)
	{
		string mode = Arg(args, 0, "grant");
		// Both tokens are cleared first so that nothing from an earlier job carries over.
		Token.accessToken = null;
		Token.refreshToken = null;
		if (mode == "grant")
		{
			BackendReturnObject granted = Token.GenerateToken(new Param());
			SvcToken("grant", granted);
			if (granted.IsSuccess())
			{
				// Tokens are stored only on success. After a refused grant, both stay null for the
				// refresh.
				Token.accessToken = granted.GetReturnValuetoJSON()["access_token"].ToString();
				Token.refreshToken = granted.GetReturnValuetoJSON()["refresh_token"].ToString();
			}
		}
		else
		{
			// Refresh mode sends made-up tokens that were never granted.
			Token.accessToken = "access-never-issued";
			Token.refreshToken = "refresh-never-issued";
		}
		SvcToken("refresh", Token.RegenerateToken(new Param()));
	}

	static void SvcToken(string what, BackendReturnObject answer)
	{
		// Last() is the request just made. It throws if the server recorded none.
		BackendServer.Request sent = BackendServer.Requests.Last();
		Console.WriteLine("  " + what + " sent to " + sent.Url + ": " + string.Join(", ", sent.Parameters.Select(p => p.Key + "=" + p.Value)));
		JsonData body = answer.GetReturnValuetoJSON();
		// Newlines in a refusal are replaced with ", " so it stays on one printed line.
		Console.WriteLine("  " + what + " answered " + (answer.IsSuccess() ? "success: " + body.ToJson() : "refusal: " + answer.ToString().Replace("\n", ", ")));
	}

	/// <summary>Runs the loop and prints and returns the scene the game loaded meanwhile, if any.</summary>
	static string SvcSceneLoad(float seconds)
	{
		string loaded = null;
		// The handler records the last scene loaded. It is removed in finally, so later loop runs
		// don't write to this local.
		Action<string> onLoad = name => loaded = name;
		EngineLoop.SceneLoaded += onLoad;
		try
		{
			EngineLoop.Run(seconds);
		}
		finally
		{
			EngineLoop.SceneLoaded -= onLoad;
		}
		Console.WriteLine("  scene loaded: " + (loaded ?? "(none)"));
		return loaded;
	}

	static string SvcV(Vector3 v)
	{
		return "(" + SvcF(v.x) + ", " + SvcF(v.y) + ", " + SvcF(v.z) + ")";
	}

	static string SvcF(float f)
	{
		// This gives at most two decimals, trailing zeros dropped, in the invariant culture: 0.6f
		// prints "0.6", 3f prints "3" and 0.123f prints "0.12".
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}
}

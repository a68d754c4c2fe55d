// J19 battle set-up and J23 the leaderboard score. The rest of the battle (J20-J22) runs on
// animation events and is driven piece by piece in tests/BattleTests.cs, with the helpers below.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;

public static partial class Jobs
{
	/// <summary>The enemy prefabs of Scenes/battle.txt: dungeon A's enemies and its boss.</summary>
	static readonly string[] BattleEnemyCodes = { "A", "B", "C", "Boss_A" };

	/// <summary>
	/// Gives the heroine and enemy prefabs their serialized values, as the editor saved them: the
	/// type, which Awake reads before the battle assigns it, and "" in every other public string
	/// (Unity's serializer never leaves one null; Enemy_Cntr compares Status_Guard and
	/// Status_Angry without a null check). Run after Scene.Load("Battle").
	/// </summary>
	static void BattlePrefabs()
	{
		foreach (string l in "ABCDEFGHIJKL".Select(c => c.ToString()))
			Serialized(Resources.Load<GameObject>("Prefab/Princess/Princess_" + l).GetComponent<Princess_Cntr>()).Princess_Type = l;
		foreach (string code in BattleEnemyCodes)
			Serialized(Resources.Load<GameObject>("Prefab/Enemy/Enemy_" + code).GetComponent<Enemy_Cntr>()).Enemy_Type = code;
	}

	static T Serialized<T>(T b) where T : MonoBehaviour
	{
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(string) && f.GetValue(b) == null) f.SetValue(b, "");
		return b;
	}

	/// <summary>
	/// Saves a line-up (heroine letters for slots 1..n of team A, "" for an empty slot), a dungeon-A
	/// stage and, unless already saved, day 10 (no story before or after its battle) and the keys
	/// the lobby checked before entering; loads the Battle scene and runs it until wave 1 has started.
	/// </summary>
	public static Battle_Manager_Cntr StartBattle(string lineup, int multy = 1, int clearCount = 0)
	{
		string[] team = lineup.Split(',');
		for (int i = 0; i < team.Length; i++)
			ObscuredPrefs.SetString("InvBatchPrincess_Battle_" + (i + 1), team[i] == "" ? "" : "Type2:" + team[i]);
		ObscuredPrefs.SetString("TeamType", "A");
		ObscuredPrefs.SetString("DungeonType", "A");
		ObscuredPrefs.SetInt("DungeonClearCount_A", clearCount);
		ObscuredPrefs.SetInt("Multy_Count", multy);
		ObscuredPrefs.SetInt("Day", ObscuredPrefs.GetInt("Day", 10));
		ObscuredPrefs.SetInt("Key", ObscuredPrefs.GetInt("Key", 5));
		Scene.Load("Battle");
		BattlePrefabs();
		EngineLoop.Run(2f);
		return Scene.Get<Battle_Manager_Cntr>("Manager/Battle_Manager");
	}

	[Job("j19-battle-setup", "[line-up A,B,C,I,D] [waves] the Battle scene from a line-up: team, wave-1 enemies, wave banner, key spent")]
	static void BattleSetup(string[] args)
	{
		Battle_Manager_Cntr bm = StartBattle(Arg(args, 0, "A,B,C,I,D"), int.Parse(Arg(args, 1, "2")));
		Transform team = Scene.Get("Team").transform, enemies = Scene.Get("EnemyTeam").transform;
		for (int i = 0; i < team.childCount; i++)
		{
			Transform t = team.GetChild(i);
			Princess_Cntr p = t.GetComponent<Princess_Cntr>();
			if (p != null) Console.WriteLine("  " + t.name + " type " + p.Princess_Type + " " + p.Princess_Position + " LV " + t.GetComponent<Princess>().LV + " HP " + p.HP + "/" + p.HP_MAX + " behaviour " + p.Behavior);
		}
		for (int i = 0; i < enemies.childCount; i++)
		{
			Transform t = enemies.GetChild(i);
			Enemy_Cntr e = t.GetComponent<Enemy_Cntr>();
			Console.WriteLine("  " + t.name + " type " + e.Enemy_Type + " " + e.Enemy_Position + " HP " + e.HP + "/" + e.HP_MAX);
		}
		Console.WriteLine("  wave " + (bm.Wave + 1) + " of " + bm.TotalWaveCount);
		Show("CanvasPad/Stage/Txt_Stage");
		Show("CanvasSystem/Message_Wave/Txt_Message");
		Prefs("Key");
	}

	[Job("j23-send-board-score", "[score] [board id] signs in and sends a leaderboard score, printing what Google Play recorded")]
	static void SendBoardScore(string[] args)
	{
		Scene.Load("Battle");
		GPGS gpgs = Scene.Get<GPGS>("Manager/GPGS");
		gpgs.LogIn();
		gpgs.SendBoardScore(new Hashtable { { "Score", Arg(args, 0, "1234") }, { "BoardID", Arg(args, 1, "LEADERBOARD_ID_DUNGEON_MODE_1") } });
		Console.WriteLine("  signed in: " + gpgs.CheckLogin());
		foreach (var score in PlayGamesPlatform.Instance.ReportedScores)
			Console.WriteLine("  recorded " + score.Key + " = " + score.Value);
	}
}

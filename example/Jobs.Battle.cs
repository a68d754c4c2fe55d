// J19 battle set-up, J20 a heroine's turn, J21 the enemies' turns, J22 the battle's result and J23
// the ranking time attack and the leaderboard score. The battle runs on animation events: the host
// calls a clip's events on the heroine or enemy as the clip would, and Animator.Play("Standing") is
// the end of a heroine's clip.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;

public static partial class Jobs
{
	/// <summary>
	/// The enemy prefabs of Scenes/battle.txt: dungeon A's enemies and its boss, and the bosses of
	/// the ranking modes.
	/// </summary>
	static readonly string[] BattleEnemyCodes = { "A", "B", "C", "Boss_A", "Boss_B", "Boss_C", "Boss_Z" };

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
	/// Saves a line-up (heroine letters for slots 1..n of team A, "" for an empty slot), a stage of
	/// the dungeon given (A unless named) and, unless already saved, day 10 (no story before or
	/// after its battle) and the keys the lobby checked before entering; loads the Battle scene and
	/// runs it until wave 1 has started.
	/// </summary>
	public static Battle_Manager_Cntr StartBattle(string lineup, int multy = 1, int clearCount = 0, string dungeon = "A")
	{
		string[] team = lineup.Split(',');
		for (int i = 0; i < team.Length; i++)
			ObscuredPrefs.SetString("InvBatchPrincess_Battle_" + (i + 1), team[i] == "" ? "" : "Type2:" + team[i]);
		ObscuredPrefs.SetString("TeamType", "A");
		ObscuredPrefs.SetString("DungeonType", dungeon);
		ObscuredPrefs.SetInt("DungeonClearCount_" + dungeon, clearCount);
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
		foreach (Princess_Cntr p in BattleUnits<Princess_Cntr>("Team").Where(p => p != null))
			Console.WriteLine("  " + p.name + " type " + p.Princess_Type + " " + p.Princess_Position + " LV " + p.GetComponent<Princess>().LV + " HP " + p.HP + "/" + p.HP_MAX + " behaviour " + p.Behavior);
		foreach (Enemy_Cntr e in BattleUnits<Enemy_Cntr>("EnemyTeam"))
			Console.WriteLine("  " + e.name + " type " + e.Enemy_Type + " " + e.Enemy_Position + " HP " + e.HP + "/" + e.HP_MAX);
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
		PrintRecordedScores();
	}

	static void PrintRecordedScores()
	{
		foreach (var score in PlayGamesPlatform.Instance.ReportedScores)
			Console.WriteLine("  recorded " + score.Key + " = " + score.Value);
	}

	/// <summary>The units under Team or EnemyTeam, in child order.</summary>
	static T[] BattleUnits<T>(string root) where T : Component
	{
		Transform t = Scene.Get(root).transform;
		return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).GetComponent<T>()).ToArray();
	}

	static void PrintEnemies(string when)
	{
		foreach (Enemy_Cntr e in BattleUnits<Enemy_Cntr>("EnemyTeam"))
			Console.WriteLine("  " + when + " " + e.name + " type " + e.Enemy_Type + " HP " + e.HP + "/" + e.HP_MAX + " " + e.Status);
	}

	/// <summary>
	/// A heroine's turn: presses her menu button as its OnClick does (a skill button calls
	/// Princess_Cntr.Skill, any other goes through the team manager, and the target enemy is then
	/// clicked if the action marked it), runs the loop and, only if her Animator received a trigger,
	/// calls the clip's events on her and then the clip's end.
	/// </summary>
	static void HeroineTurn(int slot, string button, string[] events, int target)
	{
		TeamControl_Manager_Cntr tcm = Scene.Get<TeamControl_Manager_Cntr>("Manager/TeamControl_Manager");
		Princess_Cntr p = Scene.Get<Princess_Cntr>("Team/Princess_" + slot);
		Animator animator = p.GetComponent<Animator>();
		int triggers = animator.Triggers.Count;
		Console.WriteLine("  " + p.name + " type " + p.Princess_Type + " presses " + button + ", behaviour " + p.Behavior);
		if (button.StartsWith("skill")) p.Skill(button.Substring(5));
		else
		{
			tcm.SetSelectedPrincessNo(slot);
			tcm.SelectPrincessAction(button);
			Transform enemy = Scene.Get("EnemyTeam").transform.Find("Enemy_" + target);
			if (enemy != null && enemy.GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.activeSelf)
			{
				tcm.targetEnemyNo = target;
				tcm.SelectTargetEnemy();
			}
		}
		EngineLoop.Run(0.3f);
		if (animator.Triggers.Count == triggers)
		{
			// A paid skill that is no clip (a buff, a stun) runs on its own and ends the turn.
			Console.WriteLine("  " + (tcm.TeamAttack_Status == "None" ? "refused" : "no clip") + ": no trigger, behaviour " + p.Behavior);
			EngineLoop.Run(1f);
			return;
		}
		Console.WriteLine("  trigger " + string.Join(",", animator.Triggers.Skip(triggers)) + ", behaviour " + p.Behavior);
		foreach (string e in events)
		{
			Console.WriteLine("  clip event " + e);
			p.AniEffect(e);
			EngineLoop.Run(1f);
		}
		Console.WriteLine("  TeamAttack_Status before the clip's end = " + tcm.TeamAttack_Status);
		animator.Play("Standing");
		EngineLoop.Run(0.5f);
	}

	/// <summary>Battle_Manager_Cntr's per-heroine amount, e.g. Princess_2_DealAmount for (2, "Deal").</summary>
	static float BattleAmount(Battle_Manager_Cntr bm, int slot, string amount)
	{
		return (float)typeof(Battle_Manager_Cntr).GetField("Princess_" + slot + "_" + amount + "Amount").GetValue(bm);
	}

	[Job("j20-battle-turn", "[line-up A,B,C] [slot 1] [button Attack|AttackTargetEnemy|...|skill1..skill4] [clip events Attack] [target enemy 1] a heroine's turn: her button, the clip's events, the hits")]
	static void BattleTurn(string[] args)
	{
		Battle_Manager_Cntr bm = StartBattle(Arg(args, 0, "A,B,C"));
		int slot = int.Parse(Arg(args, 1, "1"));
		PrintEnemies("before");
		HeroineTurn(slot, Arg(args, 2, "Attack"), Arg(args, 3, "Attack").Split(','), int.Parse(Arg(args, 4, "1")));
		PrintEnemies("after");
		Console.WriteLine("  behaviour " + Scene.Get<Princess_Cntr>("Team/Princess_" + slot).Behavior + ", deal amount " + BattleAmount(bm, slot, "Deal") + ", TeamAttack_Status = " + Scene.Get<TeamControl_Manager_Cntr>("Manager/TeamControl_Manager").TeamAttack_Status);
	}

	[Job("j21-enemy-turn", "[line-up A,B,C] [waves 2] [seconds 20] [clip events AttackStart,AttackFront,AttackEnd] the enemies act on their own: each trigger's clip events, the hits on the heroines, then the wave's last kills and the next wave (or the loss)")]
	static void EnemyTurn(string[] args)
	{
		Battle_Manager_Cntr bm = StartBattle(Arg(args, 0, "A,B,C"), int.Parse(Arg(args, 1, "2")));
		float seconds = float.Parse(Arg(args, 2, "20"));
		string[] events = Arg(args, 3, "AttackStart,AttackFront,AttackEnd").Split(',');
		var seen = BattleUnits<Enemy_Cntr>("EnemyTeam").ToDictionary(e => e, e => e.GetComponent<Animator>().Triggers.Count);
		for (float t = 0; t < seconds; t += 0.1f)
		{
			EngineLoop.Run(0.1f);
			foreach (Enemy_Cntr e in seen.Keys.ToArray())
			{
				var triggers = e.GetComponent<Animator>().Triggers;
				if (triggers.Count == seen[e]) continue;
				Console.WriteLine("  " + t.ToString("0.0") + " s " + e.name + " type " + e.Enemy_Type + " trigger " + string.Join(",", triggers.Skip(seen[e])));
				seen[e] = triggers.Count;
				foreach (string ev in events) e.AniEvent(ev);
			}
		}
		foreach (Princess_Cntr p in BattleUnits<Princess_Cntr>("Team"))
			Console.WriteLine("  " + p.name + " type " + p.Princess_Type + " " + p.Princess_Position + " HP " + p.HP + "/" + p.HP_MAX + " " + p.Status + ", hurt amount " + BattleAmount(bm, p.Princess_No, "Hurt"));
		if (bm.BattleEnd_YN == "N")
		{
			foreach (Enemy_Cntr e in BattleUnits<Enemy_Cntr>("EnemyTeam").Where(e => e.Status != "Die"))
			{
				Console.WriteLine("  " + e.name + " dies");
				e.Die();
			}
			EngineLoop.Run(2f);
		}
		if (bm.BattleEnd_YN == "N")
		{
			Console.WriteLine("  wave " + (bm.Wave + 1) + " of " + bm.TotalWaveCount);
			PrintEnemies("now");
			Show("CanvasSystem/Message_Wave/Txt_Message");
		}
		else
		{
			EngineLoop.Run(1.5f);
			Console.WriteLine("  result " + bm.BattleWinOrLoss);
			Show("CanvasResult/DungeonResultWindow/Result/Txt_Title");
		}
	}

	[Job("j22-battle-result", "[Win|Lose] [clear count 3] [keys 0] the battle's result: rewards, day and clears, the bonus-gold button, next stage (refused with no key) and the lobby")]
	static void BattleResult(string[] args)
	{
		Battle_Manager_Cntr bm = StartBattle("A,B,C", 1, int.Parse(Arg(args, 1, "3")));
		string[] rewards = { "InvRewardItem_1", "InvRewardItem_2", "InvRewardMeterial_1", "InvRewardMeterial_2", "InvRewardMeterial_3", "InvRewardMeterial_4" };
		Prefs(rewards.Select(r => r + "_A_" + ObscuredPrefs.GetInt("DungeonDifficulty_A")).ToArray());
		bm.StartCoroutine("IE_ShowResult", Arg(args, 0, "Win"));
		EngineLoop.Run(1.5f);
		Show("CanvasResult/DungeonResultWindow/Result/Txt_Title");
		Prefs("Inv_1", "Inv_2", "Day", "DungeonClearCount_A", "DungeonClearCount_A_Max", "Gold");
		// The bonus gold is offered at random when the battle starts; a player can press it only
		// while it is shown.
		for (int i = 0; i < 2; i++)
		{
			Show("CanvasResult/DungeonResultWindow/GetItem/Reward_Gold");
			if (!Scene.Get("CanvasResult/DungeonResultWindow/GetItem/Reward_Gold").activeInHierarchy) break;
			bm.ClickRewardGold();
			Prefs("Gold");
		}
		ObscuredPrefs.SetInt("Key", int.Parse(Arg(args, 2, "0")));
		Prefs("Key");
		Show("CanvasResult/DungeonResultWindow/Menu/Button_NextStage");
		bm.NextStage();
		Show("CanvasSystem/Message/Txt_Message");
		if (SvcSceneLoad(1f) != null) return;
		bm.ButtonClick_GoToLobby();
		SvcSceneLoad(1f);
		Prefs("TargetScene");
	}

	[Job("j23-time-attack", "[ranking mode 1-4] [seconds 35] a ranking battle in the UNLIMITED dungeon: the front heroine attacks once, then the clock runs; at zero the result and the damage record")]
	static void TimeAttack(string[] args)
	{
		int mode = int.Parse(Arg(args, 0, "1"));
		ObscuredPrefs.SetInt("Rank_Dungeon_Mode", mode);
		Battle_Manager_Cntr bm = StartBattle("A,B,C", 1, 0, "UNLIMITED");
		Scene.Get<GPGS>("Manager/GPGS").LogIn();
		HeroineTurn(1, "Attack", new[] { "Attack" }, 1);
		EngineLoop.Run(float.Parse(Arg(args, 1, "35")));
		PrintEnemies("ranking");
		Show("CanvasPad/TimeLimit/Txt_Value");
		Show("CanvasPad/TotalDamage/Txt_Value");
		if (bm.BattleEnd_YN == "N") return;
		Console.WriteLine("  result " + bm.BattleWinOrLoss);
		Show("CanvasResult/DungeonResultWindow/Result/Txt_Title");
		Prefs("Max_Damage_Mode_" + mode);
		PrintRecordedScores();
	}
}

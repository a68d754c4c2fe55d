// J19-J23, the battle, driven through its own pieces on the Battle scene (example/Scenes/battle.txt
// gives the heroine and enemy prefabs): an animation event is called as the clip would call it,
// and Animator.Play("Standing") is the end of a heroine's clip.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests
{
	/// <summary>
	/// Every test starts from EngineLoop.Reset before Jobs.StartBattle builds the fight. The
	/// line-up lists heroine types by slot, and an empty entry as in "A,,,,D" leaves that slot
	/// empty. clearCount is the dungeon's clear count before the battle, so 10 gives stage 11.
	/// </summary>
	static Battle_Manager_Cntr Battle(string lineup = "A,B,C", int waves = 1, int clearCount = 0)
	{
		EngineLoop.Reset();
		return Jobs.StartBattle(lineup, waves, clearCount);
	}

	/// <summary>
	/// The helpers look objects up by scene path, and n is the 1-based slot number.
	/// </summary>
	static Princess_Cntr P(int n) { return Scene.Get<Princess_Cntr>("Team/Princess_" + n); }
	static Enemy_Cntr E(int n) { return Scene.Get<Enemy_Cntr>("EnemyTeam/Enemy_" + n); }
	static TeamControl_Manager_Cntr TCM() { return Scene.Get<TeamControl_Manager_Cntr>("Manager/TeamControl_Manager"); }
	static string Text(string path) { return Scene.Get<Text>(path).text; }
	static string Lang(string key) { return Scene.Get<Lang_Manager_Cntr>("Manager/Lang_Manager").GetText(key); }

	// An enemy's hit in Enemy_Cntr.getAttackArr's layout: physical, magic, enemy no, crit, one-kill,
	// life steal, bleeding, bleeding damage, stun, attack type, extra.
	static ArrayList Hit(float damage, string oneKill = "N")
	{
		// Only physical damage is set, from enemy 1, with a Normal attack. Passing "Y" for
		// one-kill lets tests down a heroine with 0 damage.
		return new ArrayList { damage, 0f, 1, "N", oneKill, "N", "N", 0f, "N", "Normal", 0f };
	}

	[Fact]
	public void J19_BattleStartSpawnsTheLineUpAndWaveOneWithTableStats()
	{
		// Five heroines fill Front, Middle, Back, Support and Tag in order. Two waves, and 10
		// clears, so stage 11.
		Battle_Manager_Cntr bm = Battle("A,B,C,I,D", 2, 10);
		Assert.Equal(new[] { "Front", "Middle", "Back", "Support", "Tag" }, Enumerable.Range(1, 5).Select(n => P(n).Princess_Position));
		Assert.Equal("I", P(4).Princess_Type);
		Assert.Equal(P(1).GetComponent<Princess>().Max_HP, P(1).HP);
		// Stage 11 of dungeon A is one enemy B, its table HP raised 3% per clear.
		Enemy table = Scene.Get<Enemy_Manager_Cntr>("Manager/Enemy_Manager").MakeEnemyClass("B");
		Assert.Equal("B", E(1).Enemy_Type);
		// Ten clears at 3% each give the table HP times 1.3, compared to two decimals.
		Assert.Equal(table.Max_HP * 1.3f, E(1).HP_MAX, 2);
		Assert.Equal(2, bm.TotalWaveCount);
		Assert.Equal("STAGE A - 11", Text("CanvasPad/Stage/Txt_Stage"));
		Assert.Equal("BATTLE 1 / 2", Text("CanvasSystem/Message_Wave/Txt_Message"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void J20_HeroineAttackThroughTheTeamManagerHitsTheEnemy()
	{
		Battle_Manager_Cntr bm = Battle();
		TeamControl_Manager_Cntr tcm = TCM();
		// With no avoid chance the attack always lands.
		E(1).Avoid_Percent = 0;
		float behaviour = P(1).Behavior;
		tcm.SetSelectedPrincessNo(1);
		tcm.SelectPrincessAction("Attack");
		// Choosing Attack spends one behaviour point at once and fires the Attack trigger before
		// the hit event.
		Assert.Equal(behaviour - 1, P(1).Behavior);
		Assert.Contains("Attack", P(1).GetComponent<Animator>().Triggers);
		P(1).AniEffect("Attack");
		EngineLoop.Run(0.2f);
		Assert.True(E(1).HP < E(1).HP_MAX && bm.Princess_1_DealAmount > 0);
		Assert.Equal("Attacking", tcm.TeamAttack_Status);
		// The team stays "Attacking" until the heroine's animator returns to Standing, so the next
		// order waits for the clip to end.
		P(1).GetComponent<Animator>().Play("Standing");
		EngineLoop.Run(0.1f);
		Assert.Equal("None", tcm.TeamAttack_Status);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void J21_EnemyHitReachesTheHeroineAndTheLastKillBringsTheNextWave()
	{
		Battle_Manager_Cntr bm = Battle("A,B,C", 2);
		P(1).Avoid_Percent = 0;
		// The AttackFront event hits the front heroine. With her avoid chance at 0 it always
		// lands, and the HP she loses is added to the hurt total.
		E(1).AniEvent("AttackFront");
		Assert.True(P(1).HP < P(1).HP_MAX);
		Assert.Equal(P(1).HP_MAX - P(1).HP, bm.Princess_1_HurtAmount);
		// Killing the only enemy of wave 1 brings the next wave after 2 s. Wave is 0-based, so 1
		// means "BATTLE 2 / 2", and slot 1 holds a new Idle enemy.
		E(1).Die();
		EngineLoop.Run(2f);
		Assert.Equal(1, bm.Wave);
		Assert.Equal("Idle", E(1).Status);
		Assert.Equal("BATTLE 2 / 2", Text("CanvasSystem/Message_Wave/Txt_Message"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void J22_WinGivesTheRewardsAndCountsTheDayAndTheClear()
	{
		Battle_Manager_Cntr bm = Battle("A,B,C", 1, 3);
		// The rewards are read before the win hands them out. For example, a material
		// "Code:SkillBook_7|..." becomes the count key "SkillBook_Count_7", and "…|SetNo:3"
		// becomes "Material_Count_3".
		string item1 = ObscuredPrefs.GetString("InvRewardItem_1_A_0"), item2 = ObscuredPrefs.GetString("InvRewardItem_2_A_0");
		string book = ObscuredPrefs.GetString("InvRewardMeterial_1_A_0").Split('|')[0].Replace("Code:SkillBook_", "SkillBook_Count_");
		string stone = "Material_Count_" + ObscuredPrefs.GetString("InvRewardMeterial_3_A_0").Split('|')[1].Replace("SetNo:", "");
		Assert.StartsWith("Code:", item1);
		bm.StartCoroutine("IE_ShowResult", "Win");
		EngineLoop.Run(1.5f);
		Assert.Equal(Lang("BATTLE_RESULT_SUCCESS"), Text("CanvasResult/DungeonResultWindow/Result/Txt_Title"));
		// A win moves the day on to 11, and the clear count of 3 goes to 4, along with its
		// maximum.
		Assert.Equal(11, ObscuredPrefs.GetInt("Day"));
		Assert.Equal(4, ObscuredPrefs.GetInt("DungeonClearCount_A"));
		Assert.Equal(4, ObscuredPrefs.GetInt("DungeonClearCount_A_Max"));
		Assert.Equal(new[] { item1, item2 }, new[] { ObscuredPrefs.GetString("Inv_1"), ObscuredPrefs.GetString("Inv_2") });
		Assert.True(ObscuredPrefs.GetInt(book) >= 1 && ObscuredPrefs.GetInt(stone) >= 1);
		// With no keys, NextStage is refused with the no-key message. The lobby button goes
		// through the Loading scene with Main as the target.
		ObscuredPrefs.SetInt("Key", 0);
		bm.NextStage();
		Assert.Equal(Lang("THERE_IS_NO_KEY"), Text("CanvasSystem/Message/Txt_Message"));
		bm.ButtonClick_GoToLobby();
		EngineLoop.Run(1f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("Main", ObscuredPrefs.GetString("TargetScene"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void J23_SendBoardScoreRecordsTheScore()
	{
		EngineLoop.Reset();
		// Runs the job by name with a score and a leaderboard ID, then checks the single score
		// reported to Play Games and one leaderboard window.
		Jobs.All["j23-send-board-score"].Run(new[] { "4321", "LEADERBOARD_ID_DUNGEON_MODE_2" });
		Assert.Equal(new[] { new KeyValuePair<string, long>("LEADERBOARD_ID_DUNGEON_MODE_2", 4321) }, PlayGamesPlatform.Instance.ReportedScores);
		Scene.Get<GPGS>("Manager/GPGS").ShowLeaderBoard();
		Assert.Equal(1, PlayGamesPlatform.Instance.LeaderboardUIShown);
	}

	[Fact]
	public void EnemyPulledPastAnEmptyMiddleSlotStaysAtTheBack()
	{
		Battle("A,B,C", 1, 40);
		// The middle enemy's clip moves it back, which leaves the middle slot empty.
		E(2).AniEvent("BackPosition");
		// Pulling the back enemy while the middle slot is empty leaves it at the back.
		E(3).Pull();
		Assert.Equal("Back", E(3).Enemy_Position);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void HitOnAHeroineCountsDefenceCritAndGuard()
	{
		Battle_Manager_Cntr bm = Battle();
		Princess_Cntr p = P(1);
		p.Avoid_Percent = 0;
		// Defence takes 11% of itself off, at most 70% of the hit: 100 - 70 = 30, then ±10%.
		p.Physics_Defence = 1000;
		p.Hurt(Hit(100));
		float defended = p.HP_MAX - p.HP;
		Assert.InRange(defended, 27, 33);
		// A guard takes 30% (+1% a skill-1 level) off before defence.
		p.HP = p.HP_MAX;
		p.Physics_Defence = 0;
		p.Status_Guard = "Guard";
		p.Hurt(Hit(100));
		// With no defence, a guard on a 100 hit leaves 70, and ±10% gives 63 to 77.
		Assert.InRange(p.HP_MAX - p.HP, 63, 77);
		// The hurt total sums both hits.
		Assert.Equal(defended + p.HP_MAX - p.HP, bm.Princess_1_HurtAmount);
		// An enemy's critical hit carries its Critical_Damage percent on top.
		Enemy_Cntr e = E(1);
		e.Critical_Percent = 100;
		ArrayList crit = e.getAttackArr("Normal", p.gameObject);
		// For example, 50 physical damage with 50% critical damage gives 50 × 1.5 = 75, with "Y"
		// in the crit field.
		float critDamage = e.Physics_Damage * (1 + e.Critical_Damage * 0.01f);
		Assert.Equal(("Y", critDamage), ((string)crit[3], (float)crit[0]));
		p.HP = p.HP_MAX;
		p.Status_Guard = "Idle";
		p.Hurt(crit);
		// With the guard off and defence at 0, only the ±10% spread applies, widened to whole
		// numbers.
		Assert.InRange(p.HP_MAX - p.HP, Mathf.FloorToInt(critDamage * 0.9f), Mathf.CeilToInt(critDamage * 1.1f));
	}

	[Fact]
	public void StaminaFillsToABehaviourPointButNotPastTheMaxOrWhileStunned()
	{
		Battle();
		Princess_Cntr p = P(1);
		p.Behavior = 0;
		// ST sits half a regen tick below 1000, so one regen passes the threshold. Behaviour gains
		// a point and ST goes back to 0, with no carry-over.
		p.ST = 1000 - p.ST_Regen / 2;
		p.StaminaRegen();
		Assert.Equal((1f, 0f), (p.Behavior, p.ST));
		p.Behavior = p.Max_Behavior;
		p.ST = 500;
		// At full behaviour, regen leaves ST where it is.
		p.StaminaRegen();
		Assert.Equal((p.Max_Behavior, 500f), (p.Behavior, p.ST));
		p.Behavior = 0;
		p.Status = "Stun";
		// A stunned heroine gets no regen even with behaviour to fill.
		p.StaminaRegen();
		Assert.Equal(500f, p.ST);
	}

	[Fact]
	public void TargetBuffRaisesAttackUntilItsMarkRunsOut()
	{
		Battle();
		TeamControl_Manager_Cntr tcm = TCM();
		Princess_Cntr target = P(2);
		float baseDamage = target.GetComponent<Princess>().Physics_Damage;
		// One behaviour point is enough for this buff. Slot 1 casts it and SelectedByTeam(2) marks
		// heroine 2.
		P(1).Behavior = 1;
		tcm.SetSelectedPrincessNo(1);
		tcm.SelectPrincessAction("BuffTargetPhygicsDamageUp");
		tcm.SelectedByTeam(2);
		EngineLoop.Run(1f);
		Assert.Equal("None", tcm.TeamAttack_Status);
		// The buff raises the target's physical damage by 20% within a second, and 31 more seconds
		// see it back at its base value.
		Assert.Equal(baseDamage * 1.2f, target.Physics_Damage, 3);
		EngineLoop.Run(31f);
		Assert.Equal(baseDamage, target.Physics_Damage, 3);
	}

	[Fact]
	public void HealIsAPercentOfHpMaxCappedAtHpMax()
	{
		Battle();
		Princess_Cntr p = P(1);
		p.HP = 100;
		// Heal adds 20% of HP_MAX rounded up: an HP_MAX of 1234 adds 247.
		p.Heal(20, "Y");
		Assert.Equal(100 + Mathf.CeilToInt(p.HP_MAX * 0.2f), p.HP);
		p.HP = p.HP_MAX - 10;
		// 20% of HP_MAX on a heroine missing only 10 HP stops at HP_MAX.
		p.Heal(20, "N");
		Assert.Equal(p.HP_MAX, p.HP);
	}

	[Fact]
	public void ExperienceRaisesTheLevelAndSendsTheLevelAchievement()
	{
		Battle_Manager_Cntr bm = Battle();
		// The Play Games login comes first, so the level-5 achievement is sent and not only
		// stored.
		Scene.Get<GPGS>("Manager/GPGS").LogIn();
		// The exp needed for levels 1 to 4 in total takes a fresh level-1 heroine to exactly level
		// 5 with 0 exp left, a gain of 4 levels.
		P(1).GetExp(Enumerable.Range(1, 4).Sum(Common.getExpMaxValue));
		Assert.Equal(5, P(1).GetComponent<Princess>().LV);
		Assert.StartsWith("LV:5|EXP:0|", ObscuredPrefs.GetString("Princess_A"));
		Assert.Equal(4, bm.Princess_1_LevelAmount);
		Assert.Equal("Y", ObscuredPrefs.GetString("Achievement_A_Level_5"));
		Assert.Contains("ACHIEVEMENT_ID_A_LEVEL_5", PlayGamesPlatform.Instance.AchievementProgress.Keys);
	}

	[Fact]
	public void LastHeroineDownLosesTheBattleAfterTheTagPartnerComesIn()
	{
		// A in front, D as the tag partner, and 3 clears before the battle.
		Battle_Manager_Cntr bm = Battle("A,,,,D", 1, 3);
		// A one-kill hit downs A. D then takes the front and the battle goes on.
		P(1).Hurt(Hit(0, "Y"));
		EngineLoop.Run(1f);
		Assert.Equal("Front", P(5).Princess_Position);
		Assert.Equal("N", bm.BattleEnd_YN);
		P(5).Hurt(Hit(0, "Y"));
		// When the last heroine is down, the battle is lost and the clear count falls from 3 to 2.
		EngineLoop.Run(1.5f);
		Assert.Equal("Lose", bm.BattleWinOrLoss);
		Assert.Equal(Lang("BATTLE_RESULT_FAIL"), Text("CanvasResult/DungeonResultWindow/Result/Txt_Title"));
		Assert.Equal(2, ObscuredPrefs.GetInt("DungeonClearCount_A"));
		Assert.Equal("Y", bm.Princess_1_Die_YN);
	}

	[Fact]
	public void TimeShowsWholeNumbersAsTheyAreAndTwoDecimalsOtherwise()
	{
		// Whole numbers show without decimals. Others show two decimals in the current culture's
		// format, hence ToString("0.00") on the expected value.
		Assert.Equal("60", Common.ChangeFloatTostring2(60f));
		Assert.Equal("0", Common.ChangeFloatTostring2(0f));
		Assert.Equal(1.5f.ToString("0.00"), Common.ChangeFloatTostring2(1.5f));
	}

	[Fact]
	public void RankClockRunsOnceAcrossWavesAndSendsTheDamageRecordAtZero()
	{
		EngineLoop.Reset();
		// Rank mode is set before StartBattle, so the battle runs under the clock.
		ObscuredPrefs.SetInt("Rank_Dungeon_Mode", 1);
		Battle_Manager_Cntr bm = Jobs.StartBattle("A,B,C", 2);
		Scene.Get<GPGS>("Manager/GPGS").LogIn();
		E(1).Die();
		EngineLoop.Run(2f);
		Assert.Equal(1, bm.Wave);
		// The clock is parsed with the current culture because it is displayed that way. Being
		// near 27 after the wave change shows the clock went on from the first wave instead of
		// restarting.
		float before = float.Parse(Text("CanvasPad/TimeLimit/Txt_Value"), CultureInfo.CurrentCulture);
		EngineLoop.Run(5f);
		float after = float.Parse(Text("CanvasPad/TimeLimit/Txt_Value"), CultureInfo.CurrentCulture);
		Assert.InRange(before, 26f, 28.5f);
		Assert.InRange(before - after, 4.9f, 5.1f);
		bm.Princess_1_DealAmount = 777;
		// When the clock runs out, the battle counts as a win. The damage dealt becomes the mode's
		// record and is reported to that mode's leaderboard.
		EngineLoop.Run(25f);
		Assert.Equal("Win", bm.BattleWinOrLoss);
		Assert.Equal(777, ObscuredPrefs.GetInt("Max_Damage_Mode_1"));
		Assert.Equal(new[] { new KeyValuePair<string, long>("LEADERBOARD_ID_DUNGEON_MODE_1", 777) }, PlayGamesPlatform.Instance.ReportedScores);
	}

	[Fact]
	public void LostRankBattleStaysLostWhenTheClockRunsOut()
	{
		EngineLoop.Reset();
		ObscuredPrefs.SetInt("Rank_Dungeon_Mode", 1);
		Battle_Manager_Cntr bm = Jobs.StartBattle("A");
		bm.Princess_1_DealAmount = 777;
		// The only heroine is downed before the clock runs out. The loss stands, and the clear
		// count, day and damage record stay as they were.
		P(1).Hurt(Hit(0, "Y"));
		EngineLoop.Run(35f);
		Assert.Equal("Lose", bm.BattleWinOrLoss);
		Assert.Equal(Lang("BATTLE_RESULT_FAIL"), Text("CanvasResult/DungeonResultWindow/Result/Txt_Title"));
		Assert.Equal(0, ObscuredPrefs.GetInt("DungeonClearCount_A"));
		Assert.Equal(10, ObscuredPrefs.GetInt("Day"));
		Assert.Equal(0, ObscuredPrefs.GetInt("Max_Damage_Mode_1"));
	}

	[Fact]
	public void RefusedBuffDoesNotLockTheTeam()
	{
		Battle();
		TeamControl_Manager_Cntr tcm = TCM();
		// Heroine A: skill 3 (RemoveBuff) costs 3, skill 4 (CriticalUp) 2, skill 1 only 1.
		P(1).Behavior = 2;
		tcm.SetSelectedPrincessNo(1);
		tcm.SelectPrincessAction("RemoveBuff");
		tcm.targetEnemyNo = 1;
		tcm.SelectTargetEnemy();
		P(1).GetComponent<Animator>().Play("Standing");
		EngineLoop.Run(1f);
		Assert.Equal("None", tcm.TeamAttack_Status);
		P(1).Behavior = 1;
		tcm.SetSelectedPrincessNo(1);
		tcm.SelectPrincessAction("CriticalUp");
		// CriticalUp needs 2 points, so with 1 the selection is cleared to "".
		Assert.Equal("", tcm.Selected_Princess_Action);
		P(1).Behavior = 3;
		tcm.SelectPrincessAction("RemoveBuff");
		tcm.targetEnemyNo = 1;
		tcm.SelectTargetEnemy();
		EngineLoop.Run(1f);
		// With 3 points, RemoveBuff goes through, spends all of them, and the team is free again.
		Assert.Equal(("None", 0f), (tcm.TeamAttack_Status, P(1).Behavior));
	}

	[Fact]
	public void FloorListsNameOnlyEnemiesOfTheTable()
	{
		EngineLoop.Reset();
		Scene.Load("Battle");
		Enemy_Manager_Cntr em = Scene.Get<Enemy_Manager_Cntr>("Manager/Enemy_Manager");
		foreach (string type in "A,B,C,D,E,F,G,H,I,Z,J,K,L,M,N,O,P,Q,R,S,UNLIMITED".Split(','))
			foreach (string team in new[] { "A", "B" })
				for (int i = 0; i < 5; i++)
				{
					ObscuredPrefs.SetString("DungeonType", type);
					ObscuredPrefs.SetString("TeamType", team);
					ObscuredPrefs.SetInt("Rank_Dungeon_Mode", i);
					// The rank mode and the clear count step together by i, over 0, 7, one below
					// the last stage, the last stage and nine past it. If getMaxStage returned 25,
					// that is 0, 7, 24, 25 and 34.
					ObscuredPrefs.SetInt("DungeonClearCount_" + type, new[] { 0, 7, Common.getMaxStage(type) - 1, Common.getMaxStage(type), Common.getMaxStage(type) + 9 }[i]);
					string list = em.GetFloorEnemyList();
					// Every code in the floor list, split on '*' and ':', must build an enemy. The
					// unknown code below shows that MakeEnemyClass returns null on failure.
					Assert.All(list.Split('*', ':'), code => Assert.NotNull(em.MakeEnemyClass(code)));
				}
		Assert.Null(em.MakeEnemyClass("NoSuchEnemy"));
	}
}

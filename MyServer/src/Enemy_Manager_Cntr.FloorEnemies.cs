using System;
using UnityEngine;

public partial class Enemy_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// The ordinary enemy codes, in the order of Enemy_Cntr's AI table. Every code has an element in
	/// Resources XML/Enemy and a prefab "Prefab/Enemy/Enemy_" + code.
	/// </summary>
	private static readonly string[] NormalEnemyTypes = {
		"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T",
		"U", "V", "W", "X", "Y", "Z", "AA", "AB", "AC", "AD", "AE", "AF", "AG", "AH", "AI", "AJ", "AK", "AL", "AM"
	};
	/// <summary>
	/// The stage dungeons in play order (chapter 1: A to I and Z, chapter 2: J to S) and, at the same
	/// index, the boss that waits at the end of each.
	/// </summary>
	private static readonly string[] FloorDungeonTypes = {
		"A", "B", "C", "D", "E", "F", "G", "H", "I", "Z", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S"
	};
	private static readonly string[] FloorBossTypes = {
		"Boss_A", "Boss_B", "Boss_C", "Boss_D", "Boss_E", "Boss_F", "Boss_G", "Boss_H", "Boss_I", "Boss_Z",
		"Boss_PA", "Boss_PB", "Boss_PC", "Boss_PD", "Boss_PE", "Boss_PF", "Boss_PG", "Boss_PH", "Boss_PJ", "Boss_PK"
	};

	/// <summary>
	/// Fills every FloorEnemyList_* array that GetFloorEnemyList reads. B to I and Z are checked
	/// against Data_Manager_Cntr.MaxStage there, so they get at least that many entries too.
	/// </summary>
	public void MakeFloorEnemyList()
	{
		FloorEnemyList_A = MakeDungeonFloorList("A", Common.getMaxStage("A"), 0);
		FloorEnemyList_B = MakeDungeonFloorList("B", Math.Max(Common.getMaxStage("B"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_C = MakeDungeonFloorList("C", Math.Max(Common.getMaxStage("C"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_D = MakeDungeonFloorList("D", Math.Max(Common.getMaxStage("D"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_E = MakeDungeonFloorList("E", Math.Max(Common.getMaxStage("E"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_F = MakeDungeonFloorList("F", Math.Max(Common.getMaxStage("F"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_G = MakeDungeonFloorList("G", Math.Max(Common.getMaxStage("G"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_H = MakeDungeonFloorList("H", Math.Max(Common.getMaxStage("H"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_I = MakeDungeonFloorList("I", Math.Max(Common.getMaxStage("I"), Data_Manager_Cntr.MaxStage), 0);
		FloorEnemyList_Z = MakeDungeonFloorList("Z", Math.Max(Common.getMaxStage("Z"), Data_Manager_Cntr.MaxStage), 0);
		// Team B fights the same stage after team A, against the same enemies in another order.
		FloorEnemyList_J = MakeDungeonFloorList("J", Common.getMaxStage("J"), 0);
		FloorEnemyList_J_B = MakeDungeonFloorList("J", Common.getMaxStage("J"), 1);
		FloorEnemyList_K = MakeDungeonFloorList("K", Common.getMaxStage("K"), 0);
		FloorEnemyList_K_B = MakeDungeonFloorList("K", Common.getMaxStage("K"), 1);
		FloorEnemyList_L = MakeDungeonFloorList("L", Common.getMaxStage("L"), 0);
		FloorEnemyList_L_B = MakeDungeonFloorList("L", Common.getMaxStage("L"), 1);
		FloorEnemyList_M = MakeDungeonFloorList("M", Common.getMaxStage("M"), 0);
		FloorEnemyList_M_B = MakeDungeonFloorList("M", Common.getMaxStage("M"), 1);
		FloorEnemyList_N = MakeDungeonFloorList("N", Common.getMaxStage("N"), 0);
		FloorEnemyList_N_B = MakeDungeonFloorList("N", Common.getMaxStage("N"), 1);
		FloorEnemyList_O = MakeDungeonFloorList("O", Common.getMaxStage("O"), 0);
		FloorEnemyList_O_B = MakeDungeonFloorList("O", Common.getMaxStage("O"), 1);
		FloorEnemyList_P = MakeDungeonFloorList("P", Common.getMaxStage("P"), 0);
		FloorEnemyList_P_B = MakeDungeonFloorList("P", Common.getMaxStage("P"), 1);
		FloorEnemyList_Q = MakeDungeonFloorList("Q", Common.getMaxStage("Q"), 0);
		FloorEnemyList_Q_B = MakeDungeonFloorList("Q", Common.getMaxStage("Q"), 1);
		FloorEnemyList_R = MakeDungeonFloorList("R", Common.getMaxStage("R"), 0);
		FloorEnemyList_R_B = MakeDungeonFloorList("R", Common.getMaxStage("R"), 1);
		FloorEnemyList_S = MakeDungeonFloorList("S", Common.getMaxStage("S"), 0);
		FloorEnemyList_S_B = MakeDungeonFloorList("S", Common.getMaxStage("S"), 1);

		// UNLIMITED is read by Rank_Dungeon_Mode. Mode 0 is the endless climb: one wave per stage,
		// joined by '*'. Modes 1 and 2 are the single-enemy damage trials, 3 and 4 the
		// three-enemy ones; those enemies get 1000000000 HP, so one wave is enough.
		string[] waves = new string[Common.getMaxStage("UNLIMITED")];
		for (int w = 0; w < waves.Length; w++) {
			// Each block of ten waves takes the enemies of the next dungeon, ending with its boss.
			int dungeonNo = (w / 10) % FloorDungeonTypes.Length;
			if ((w % 10).Equals(9)) {
				waves[w] = MakeStageEnemies(dungeonNo, w, 2, FloorBossTypes[dungeonNo]);
			} else {
				waves[w] = MakeStageEnemies(dungeonNo, w, Math.Min(3, 1 + (w % 10) / 3), string.Empty);
			}
		}
		FloorEnemyList_UNLIMITED = new string[] {
			string.Join("*", waves),
			"Boss_Z",
			"Boss_Z",
			FloorBossTypes[0] + ":" + FloorBossTypes[1] + ":" + FloorBossTypes[2],
			FloorBossTypes[0] + ":" + FloorBossTypes[1] + ":" + FloorBossTypes[2]
		};
	}

	/// <summary>
	/// One entry per stage, each a single wave of enemy codes joined by ':'. The number of enemies
	/// grows from one to three over the dungeon; the last five stages of getMaxStage, the ones
	/// drawn at random once the dungeon is cleared, hold the dungeon's boss at the back.
	/// </summary>
	private string[] MakeDungeonFloorList(string DungeonType, int StageCount, int TeamOffset)
	{
		int dungeonNo = Array.IndexOf(FloorDungeonTypes, DungeonType);
		int maxStage = Common.getMaxStage(DungeonType);
		string[] list = new string[StageCount];
		for (int i = 0; i < StageCount; i++) {
			if (i >= maxStage - 5) {
				list[i] = MakeStageEnemies(dungeonNo, i + TeamOffset, (i - (maxStage - 5)) % 3, FloorBossTypes[dungeonNo]);
			} else {
				list[i] = MakeStageEnemies(dungeonNo, i + TeamOffset, Math.Min(3, 1 + i * 3 / maxStage), string.Empty);
			}
		}
		return list;
	}

	/// <summary>
	/// Dungeon number n draws on the three ordinary types from 2n on, so neighbouring dungeons share
	/// one type and all the types appear. Count enemies are taken in turn starting at Stage, then the
	/// boss, if one is given, is added last.
	/// </summary>
	private string MakeStageEnemies(int DungeonNo, int Stage, int Count, string Boss)
	{
		string result = string.Empty;
		for (int j = 0; j < Count; j++) {
			if (result != string.Empty) {
				result += ":";
			}
			result += NormalEnemyTypes[(DungeonNo * 2 + (Stage + j) % 3) % NormalEnemyTypes.Length];
		}
		if (Boss != string.Empty) {
			if (result != string.Empty) {
				result += ":";
			}
			result += Boss;
		}
		return result;
	}
}

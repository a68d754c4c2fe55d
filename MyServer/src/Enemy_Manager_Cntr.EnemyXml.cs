/*
 * Builds an in-memory table of enemy stat records from an XML resource and picks the string of
 * enemy codes the next dungeon floor should use. Awake loads the table first and then fills the
 * per-dungeon floor arrays, so both exist before any lookup. MakeEnemyClass returns a stored
 * record by code. GetFloorEnemyList reads the saved dungeon type, clear count and team type from
 * ObscuredPrefs and picks an entry from one of the floor arrays. Once the clear count reaches a
 * dungeon's stage limit, the entry is drawn at random from the last five stages instead.
 */
using System;using System.Collections;using System.Collections.Generic;using System.IO;using System.Xml;using CodeStage.AntiCheat.ObscuredTypes; using UnityEngine;using Random = UnityEngine.Random;public partial class Enemy_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Maps each enemy Code string to its Enemy record; it is filled only by LoadEnemyXML and read
	/// by MakeEnemyClass.
	/// </summary>
	private Hashtable HS_EnemyList = new Hashtable();
	/// <summary>
	/// There is one array per dungeon type, indexed by clear count, and each element is the enemy
	/// list string returned for that floor. GetFloorEnemyList indexes them directly, so each array
	/// must hold at least as many entries as the stage limit used for its dungeon.
	/// </summary>
	[HideInInspector]
	private string[] FloorEnemyList_A;
	private string[] FloorEnemyList_B;
	private string[] FloorEnemyList_C;
	private string[] FloorEnemyList_D;
	private string[] FloorEnemyList_E;
	private string[] FloorEnemyList_F;
	private string[] FloorEnemyList_G;
	private string[] FloorEnemyList_H;
	private string[] FloorEnemyList_I;
	private string[] FloorEnemyList_Z;
	private string[] FloorEnemyList_UNLIMITED;
	/// <summary>
	/// Each _B array pairs with the array of the same letter. Dungeons J through S read the plain
	/// array when TeamType is "A" and the _B array when it is "B", both at the same index.
	/// </summary>
	private string[] FloorEnemyList_J;
	private string[] FloorEnemyList_J_B;
	private string[] FloorEnemyList_K;
	private string[] FloorEnemyList_K_B;
	private string[] FloorEnemyList_L;
	private string[] FloorEnemyList_L_B;
	private string[] FloorEnemyList_M;
	private string[] FloorEnemyList_M_B;
	private string[] FloorEnemyList_N;
	private string[] FloorEnemyList_N_B;
	private string[] FloorEnemyList_O;
	private string[] FloorEnemyList_O_B;
	private string[] FloorEnemyList_P;
	private string[] FloorEnemyList_P_B;
	private string[] FloorEnemyList_Q;
	private string[] FloorEnemyList_Q_B;
	private string[] FloorEnemyList_R;
	private string[] FloorEnemyList_R_B;
	private string[] FloorEnemyList_S;
	private string[] FloorEnemyList_S_B;
	/// <summary>
	/// The order matters: the enemy table is loaded before the floor lists are built. Both run in
	/// Awake, so they are ready before any component's Start in the scene runs.
	/// </summary>
	public void Awake()
	{
		LoadEnemyXML();
		MakeFloorEnemyList();
	}
	/// <summary>
	/// Looks the code up in HS_EnemyList. The Hashtable indexer returns null for a code that
	/// LoadEnemyXML never added, so callers should pass codes that appear in the XML.
	/// </summary>
	public Enemy MakeEnemyClass(string EnemyCode)
	{
		return (Enemy) HS_EnemyList[EnemyCode];
	}
	/// <summary>
	/// Reads the TextAsset at Resources path XML/Enemy and expects a root element named EnemyList.
	/// Each child element becomes one Enemy keyed by its Code attribute. Every numeric attribute
	/// goes through Single.Parse or Int32.Parse, so a missing or non-numeric attribute throws and
	/// stops the load partway, leaving only the earlier records in the table.
	/// </summary>
	public void LoadEnemyXML()
	{
		// Resources.Load returns null when no such asset exists, and t.text then throws before any
		// enemy is added.
		TextAsset t = (TextAsset) Resources.Load("XML/Enemy", typeof(TextAsset));
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(t.text);
		XmlElement node1 = (XmlElement) doc["EnemyList"];
		foreach(XmlElement node in node1.ChildNodes){
		// A fresh Enemy is created for each element, so no two codes share one record object.
		Enemy temp = new Enemy();
		temp.Code = node.GetAttribute("Code");
		temp.Type_1 = node.GetAttribute("Type_1");
		temp.Name = node.GetAttribute("Name");
		// Total_Damage is derived, not read from the XML: Physics_Damage 12 and Magic_Damage 8
		// give 20. Changing either damage attribute changes the total as well.
		temp.Total_Damage = Single.Parse(node.GetAttribute("Physics_Damage")) + Single.Parse(node.GetAttribute("Magic_Damage"));
		temp.Physics_Damage = Single.Parse(node.GetAttribute("Physics_Damage"));
		temp.Magic_Damage = Single.Parse(node.GetAttribute("Magic_Damage"));
		temp.Critical_Percent = Single.Parse(node.GetAttribute("Critical_Percent"));
		temp.Critical_Damage = Single.Parse(node.GetAttribute("Critical_Damage"));
		temp.ST_Regen = Single.Parse(node.GetAttribute("ST_Regen"));
		temp.Max_Behavior = Single.Parse(node.GetAttribute("Max_Behavior"));
		temp.Max_HP = Single.Parse(node.GetAttribute("Max_HP"));
		temp.Physics_Defence = Single.Parse(node.GetAttribute("Physics_Defence"));
		temp.Magic_Defence = Single.Parse(node.GetAttribute("Magic_Defence"));
		temp.Avoid_Percent = Single.Parse(node.GetAttribute("Avoid_Percent"));
		temp.HP_Regen = Single.Parse(node.GetAttribute("HP_Regen"));
		temp.Stun_Reg = Single.Parse(node.GetAttribute("Stun_Reg"));
		temp.EXP = Single.Parse(node.GetAttribute("EXP"));
		temp.Level = Int32.Parse(node.GetAttribute("Level"));
		temp.Skill_Level = Int32.Parse(node.GetAttribute("Skill_Level"));
		// Hashtable.Add throws on a Code that is already present, so every Code in the XML must be
		// unique. Running LoadEnemyXML a second time on the same instance would fail on its first
		// record.
		HS_EnemyList.Add(temp.Code, temp);
		}
	}
	/// <summary>
	/// Returns the enemy list string for the current floor. It returns string.Empty when the
	/// DungeonType, Rank_Dungeon_Mode or TeamType value matches none of the cases below.
	/// </summary>
	public string GetFloorEnemyList()
	{
		string tempList = string.Empty;
		// DungeonType selects the dungeon. The key "DungeonClearCount_" plus that type holds how
		// many of its floors have been cleared, and that count is used as the array index.
		string Job = ObscuredPrefs.GetString("DungeonType");
		switch(Job){
		case "A":
		// Dungeon A checks against and draws from Common.getMaxStage("A"). Below the limit, the
		// clear count is the index: 3 clears pick FloorEnemyList_A[3].
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			tempList = FloorEnemyList_A[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			// The integer overload of Random.RandomRange excludes its upper bound. With a limit of
			// 30, the index is one of 25 to 29, the last five stages.
			tempList = FloorEnemyList_A[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "B":
		// Dungeons B through Z test the clear count against Data_Manager_Cntr.MaxStage, but take
		// the random range from Common.getMaxStage(Job). Which branch runs therefore depends on
		// one limit, and the random indices on the other.
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_B[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "C":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_C[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_C[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "D":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_D[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_D[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "E":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_E[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_E[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "F":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_F[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_F[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "G":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_G[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_G[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "H":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_H[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_H[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "I":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_I[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_I[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "Z":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Data_Manager_Cntr.MaxStage) {
			tempList = FloorEnemyList_Z[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
		} else {
			tempList = FloorEnemyList_Z[UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job))];
		}
		break;
		case "UNLIMITED":
		// The unlimited dungeon ignores the clear count. Rank_Dungeon_Mode 0 to 4 selects the
		// array entry with the same index, and any other mode leaves the result empty.
		switch(ObscuredPrefs.GetInt("Rank_Dungeon_Mode")){
		case 0:
			tempList = FloorEnemyList_UNLIMITED[0];
			break;
		case 1:
			tempList = FloorEnemyList_UNLIMITED[1];
			break;
		case 2:
			tempList = FloorEnemyList_UNLIMITED[2];
			break;
		case 3:
			tempList = FloorEnemyList_UNLIMITED[3];
			break;
		case 4:
			tempList = FloorEnemyList_UNLIMITED[4];
			break;
		}
		break;
		case "J":
		// Dungeons J through S use Common.getMaxStage(Job) for both the check and the random
		// range, and then branch on TeamType to pick between the plain and _B arrays.
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_J[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_J_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			// One random index from the last five stages serves whichever array TeamType selects.
			// A TeamType other than "A" or "B" leaves the result empty in this branch as well.
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_J[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_J_B[i];
			}
		}
		break;
		// K through S repeat J's logic with their own array pairs, so a change to this rule has to
		// be made in each of these cases.
		case "K":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_K[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_K_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_K[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_K_B[i];
			}
		}
		break;
		case "L":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_L[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_L_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_L[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_L_B[i];
			}
		}
		break;
		case "M":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_M[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_M_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_M[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_M_B[i];
			}
		}
		break;
		case "N":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_N[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_N_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_N[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_N_B[i];
			}
		}
		break;
		case "O":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_O[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_O_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_O[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_O_B[i];
			}
		}
		break;
		case "P":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_P[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_P_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_P[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_P_B[i];
			}
		}
		break;
		case "Q":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_Q[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_Q_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_Q[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_Q_B[i];
			}
		}
		break;
		case "R":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_R[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_R_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_R[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_R_B[i];
			}
		}
		break;
		// S is the last dungeon handled. A new dungeon type needs its own case here and its own
		// arrays in the field list, or it falls through the switch and returns an empty string.
		case "S":
		if(ObscuredPrefs.GetInt("DungeonClearCount_" + Job) < Common.getMaxStage(Job)) {
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_S[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_S_B[ObscuredPrefs.GetInt("DungeonClearCount_" + Job)];
			}
		} else {
			int i = UnityEngine.Random.RandomRange(Common.getMaxStage(Job) - 5,Common.getMaxStage(Job));
			if(ObscuredPrefs.GetString("TeamType").Equals("A")){
				tempList = FloorEnemyList_S[i];
			}
			else if(ObscuredPrefs.GetString("TeamType").Equals("B")){
				tempList = FloorEnemyList_S_B[i];
			}
		}
		break;
		}
		return tempList;
	}
}

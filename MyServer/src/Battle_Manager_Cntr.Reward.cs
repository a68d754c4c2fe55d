/*
 * Turns a cleared dungeon's reward definitions into inventory entries, counters and result-window
 * icons. It also keeps the key timer, the potion buff timers and their icons, the count of living
 * non-boss enemies and the floor markers up to date. Reward data is read from ObscuredPrefs
 * strings keyed by slot name, the current DungeonType and that type's DungeonDifficulty value;
 * each string is a '|'-separated list of 'Name:Value' entries. GiveReward first has SetRewardItem
 * and SetRewardMaterial build the result icons, then writes the same data into inventory slots and
 * counters, using the same formulas the icons display. The timer methods change one stored value
 * per call, and the buff timer redraws its icons afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Two reward items go into free inventory slots, material slots 1 and 2 add skill books, and
	/// slots 3 and 4 add material counts, each material step repeated Multy_Count times. The icon
	/// calls come first and only draw; nothing they set is read back by the granting code below.
	/// </summary>
	public void GiveReward ()
	{
		SetRewardItem ("InvRewardItem_1");
		SetRewardItem ("InvRewardItem_2");
		SetRewardMaterial ("InvRewardMeterial_1");
		SetRewardMaterial ("InvRewardMeterial_2");
		SetRewardMaterial ("InvRewardMeterial_3");
		SetRewardMaterial ("InvRewardMeterial_4");

		string[] TypeArr;
		string DataValue = string.Empty;
		// Both stay 0 when every slot from 1 to InvCommonSize is filled, and the item string is
		// then written under the key Inv_0.
		int NullSlotNo = 0;
		int NullSlotNo2 = 0;

		// 빈 슬롯 확인
		for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++) {
			// The first slot holding an empty string counts as free, and the scan stops there.
			if (ObscuredPrefs.GetString ("Inv_" + i).Equals (string.Empty)) {
				NullSlotNo = i; break;	
			}
		}
		// 빈 슬롯 확인 끝

		ObscuredPrefs.SetString 
		(	
			"Inv_" + NullSlotNo, 
			ObscuredPrefs.GetString 
			(
				"InvRewardItem_1_" + ObscuredPrefs.GetString ("DungeonType") + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType"))
			)
		);

		// 빈 슬롯 확인
		for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++) {
			// This scan must run after the first item is written, so the slot just filled is no
			// longer empty and the second item lands in the next free one. If the first item's
			// string is empty, the same slot is found again and receives the second item.
			if (ObscuredPrefs.GetString ("Inv_" + i).Equals (string.Empty)) {
				NullSlotNo2 = i; break;	
			}
		}
		// 빈 슬롯 확인 끝

		ObscuredPrefs.SetString 
		(	
			"Inv_" + NullSlotNo2, 
			ObscuredPrefs.GetString 
			(
				"InvRewardItem_2_" + ObscuredPrefs.GetString ("DungeonType") + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType"))
			)
		);

		// Each pass of Multy_Count grants one book per matching Code entry in material slots 1 and
		// 2, so with Multy_Count 3 and both slots holding SkillBook_Sword, SkillBook_Count_Sword
		// rises by 6. A Multy_Count of 0 or below grants nothing.
		for(int i = 0; i < ObscuredPrefs.GetInt("Multy_Count"); i++)
		{
			for(int j = 1; j < 3; j++)
			{
				{
					DataValue = ObscuredPrefs.GetString("InvRewardMeterial_" + j + "_" + ObscuredPrefs.GetString ("DungeonType") + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType")));
					// Only entries named Code are acted on here; entries with other names fall
					// through the switch.
					TypeArr = DataValue.Split('|');
					for (int k = 0; k < TypeArr.Length; k++) {
						string[] ValueArr = TypeArr [k].Split (':');
						switch (ValueArr [0]) {
						case "Code":
							if (ValueArr [1] != string.Empty) {
								// Codes other than the twelve listed skill books change no
								// counter.
								switch (ValueArr [1])
								{
								case "SkillBook_BigSword":
									ObscuredPrefs.SetInt("SkillBook_Count_BigSword", ObscuredPrefs.GetInt("SkillBook_Count_BigSword") + 1);
									break;
								case "SkillBook_Sword":
									ObscuredPrefs.SetInt("SkillBook_Count_Sword", ObscuredPrefs.GetInt("SkillBook_Count_Sword") + 1);
									break;
								case "SkillBook_Sniper":
									ObscuredPrefs.SetInt("SkillBook_Count_Sniper", ObscuredPrefs.GetInt("SkillBook_Count_Sniper") + 1);
									break;
								case "SkillBook_Scythe":
									ObscuredPrefs.SetInt("SkillBook_Count_Scythe", ObscuredPrefs.GetInt("SkillBook_Count_Scythe") + 1);
									break;
								case "SkillBook_Axe":
									ObscuredPrefs.SetInt("SkillBook_Count_Axe", ObscuredPrefs.GetInt("SkillBook_Count_Axe") + 1);
									break;
								case "SkillBook_Hammer":
									ObscuredPrefs.SetInt("SkillBook_Count_Hammer", ObscuredPrefs.GetInt("SkillBook_Count_Hammer") + 1);
									break;
								case "SkillBook_Shield":
									ObscuredPrefs.SetInt("SkillBook_Count_Shield", ObscuredPrefs.GetInt("SkillBook_Count_Shield") + 1);
									break;
								case "SkillBook_Staff":
									ObscuredPrefs.SetInt("SkillBook_Count_Staff", ObscuredPrefs.GetInt("SkillBook_Count_Staff") + 1);
									break;
								case "SkillBook_WhiteMagic":
									ObscuredPrefs.SetInt("SkillBook_Count_WhiteMagic", ObscuredPrefs.GetInt("SkillBook_Count_WhiteMagic") + 1);
									break;
								case "SkillBook_DoubleSword":
									ObscuredPrefs.SetInt("SkillBook_Count_DoubleSword", ObscuredPrefs.GetInt("SkillBook_Count_DoubleSword") + 1);
									break;
								case "SkillBook_DoubleGun":
									ObscuredPrefs.SetInt("SkillBook_Count_DoubleGun", ObscuredPrefs.GetInt("SkillBook_Count_DoubleGun") + 1);
									break;
								case "SkillBook_Lancer":
									ObscuredPrefs.SetInt("SkillBook_Count_Lancer", ObscuredPrefs.GetInt("SkillBook_Count_Lancer") + 1);
									break;
								}
							}
							break;
						}
					}
				}
			}
		}

		// Material slots 3 and 4 grant counts by SetNo rather than by Code, and the amount per
		// pass follows the same stored difficulty that built the key.
		for(int i = 0; i < ObscuredPrefs.GetInt("Multy_Count"); i++)
		{
			for(int j = 3; j < 5; j++)
			{
				{
					string DungeonType = ObscuredPrefs.GetString ("DungeonType");
					DataValue = ObscuredPrefs.GetString("InvRewardMeterial_" + j + "_" + DungeonType + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + DungeonType));
					TypeArr = DataValue.Split('|');
					for (int k = 0; k < TypeArr.Length; k++) {
						string[] ValueArr = TypeArr [k].Split (':');
						switch (ValueArr [0]) {
						case "SetNo":
							if(ValueArr[1] != string.Empty)
							{
								// 챕터별로 보상 되는 아이템이 다름
								{
									int SelectChapter = ObscuredPrefs.GetInt ("DungeonChapter");
									// Chapter 0 adds difficulty + 1 per pass and chapter 1 adds
									// difficulty + 2; any other chapter adds nothing. With
									// difficulty 2, chapter 1 and Multy_Count 3, Material_Count_
									// for that set rises by (2 + 2) × 3 = 12 for each slot naming
									// it, the same count SetRewardMaterial shows.
									if (SelectChapter.Equals (0)) {
										ObscuredPrefs.SetInt ("Material_Count_" + ValueArr [1], ObscuredPrefs.GetInt ("Material_Count_" + ValueArr [1]) + (ObscuredPrefs.GetInt ("DungeonDifficulty_" + DungeonType) + 1));
									} else if (SelectChapter.Equals (1)) {
										ObscuredPrefs.SetInt ("Material_Count_" + ValueArr [1], ObscuredPrefs.GetInt ("Material_Count_" + ValueArr [1]) + (ObscuredPrefs.GetInt ("DungeonDifficulty_" + DungeonType) + 2));
									}
								}
								// 챕터별로 보상 되는 아이템이 다름
							}
							break;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Builds one reward item icon in the result window's GetItem panel from the entries stored for
	/// SlotName. Entries are applied in the order they appear, so Code must come before Type1,
	/// Class and Value. Code creates the icon and records the code, Type1 uses that code to pick
	/// the sprite and records the kind, and Value uses the kind to pick the stat icon.
	/// </summary>
	public void SetRewardItem (string SlotName)
	{
		GameObject CanvasResult = GameObject.Find ("CanvasResult").transform.Find ("DungeonResultWindow").Find ("GetItem").gameObject;

		// Placeholder until a Code entry instantiates the real icon; entries met before Code act
		// on this empty object.
		GameObject ItemObject = new GameObject ();
		string DataValue = string.Empty;
		string MyItemKind = string.Empty;
		string SlotValue = string.Empty; 
		{
			{
				SlotValue = ObscuredPrefs.GetString(SlotName + "_" + ObscuredPrefs.GetString ("DungeonType") + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType"))); 
			}
		}	

		string[] TypeArr = SlotValue.Split ('|');
		{
			for (int j = 0; j < TypeArr.Length; j++) {
				{
					string[] ValueArr2 = TypeArr [j].Split (':');

					switch (ValueArr2 [0]) {
					case "Code":
						// An empty code creates no icon, so later entries still target the
						// placeholder.
						if(ValueArr2[1] != "")
						{
							DataValue = ValueArr2[1];
							ItemObject = Instantiate (Resources.Load ("Prefab/Item/ResultItem")) as GameObject;
							ItemObject.transform.parent = CanvasResult.transform;
							// The icon is parented under GetItem and placed on the position of the
							// child named SlotName, and its Item_Cntr is given that slot object
							// and name.
							ItemObject.transform.position = CanvasResult.transform.Find(SlotName).transform.position;
							ItemObject.transform.localScale = new Vector3 (0.9f,0.9f,0.9f);
							ItemObject.GetComponent<Item_Cntr>().Slot = CanvasResult.transform.Find (SlotName).gameObject;
							ItemObject.GetComponent<Item_Cntr>().SlotName = SlotName;
							// Removes Unity's '(Clone)' suffix so the icon carries the prefab's
							// plain name.
							ItemObject.name = ItemObject.name.Replace ("(Clone)", "");
							ItemObject.tag = "Reward";
						}
						break;
					case "Type1":		
						if (ValueArr2 [1] != "") {
							// The sprite path is Sprite/Item/ followed by the Type1 value, a slash
							// and the code, so it depends on DataValue having been set by an
							// earlier Code entry.
							ItemObject.transform.Find ("Img_Item").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/" + ValueArr2[1] + "/" + DataValue); 
							MyItemKind = ValueArr2 [1];
						}
						break;
					case "Class":
						if (ValueArr2 [1] != "") {
							// Class tints the slot image, not the icon, with the colour
							// Common.getItemClassColorTextAndBorder returns for the class value.
							CanvasResult.transform.Find (SlotName).GetComponent<Image>().color = Common.getItemClassColorTextAndBorder (ValueArr2[1]);
						}
						break;
					case "Value":
						if (ValueArr2 [1] != "") {
							// Weapon kinds get the ATK type icon and armour and accessory kinds
							// the DEF icon, each with the value as text. For a kind not listed,
							// neither the text nor the icon changes, yet both are still switched
							// on below.
							switch(MyItemKind)
							{
							case "Axe":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Claw":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Dagger":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1];
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "GreatSword":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Hammer":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Scythe":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "SniperGun":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Spear":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Sword":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Staff":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK"); 
								break;
							case "Armor":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Belt":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Coat":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Gloves":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Helmet":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Shield":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Shoes":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Necklace":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							case "Ring":
								ItemObject.transform.Find ("Txt_Value").GetComponent<Text>().text = ValueArr2 [1]; 
								ItemObject.transform.Find ("Img_Type").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF"); 
								break;
							}
							ItemObject.transform.Find ("Img_Type").gameObject.SetActive (true);
							ItemObject.transform.Find ("Txt_Value").gameObject.SetActive (true);
						}
						break;
					}
				}
			} 
		}
	}
	/// <summary>
	/// Uses the same parsing and icon building as SetRewardItem but with the RewardItem prefab. The
	/// stat value is hidden, and in its place a count is shown that matches what GiveReward grants
	/// for the slot.
	/// </summary>
	public void SetRewardMaterial (string SlotName)
	{
		GameObject CanvasResult = GameObject.Find ("CanvasResult").transform.Find ("DungeonResultWindow").Find ("GetItem").gameObject;

		GameObject ItemObject = new GameObject ();
		string DataValue = string.Empty;
		string MyItemKind = string.Empty;
		string SlotValue = string.Empty; 
		{
			{
				SlotValue = ObscuredPrefs.GetString(SlotName + "_" + ObscuredPrefs.GetString ("DungeonType") + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType"))); 
			}
		}	

		string[] TypeArr = SlotValue.Split ('|');
		{
			for (int j = 0; j < TypeArr.Length; j++) {
				{
					string[] ValueArr2 = TypeArr [j].Split (':');

					switch (ValueArr2 [0]) {
					case "Code":
						if(ValueArr2[1] != "")
						{
							DataValue = ValueArr2[1];
							ItemObject = Instantiate (Resources.Load ("Prefab/Item/RewardItem")) as GameObject;
							ItemObject.transform.parent = CanvasResult.transform;
							ItemObject.transform.position = CanvasResult.transform.Find(SlotName).transform.position;
							ItemObject.transform.localScale = new Vector3 (0.9f,0.9f,0.9f);
							ItemObject.GetComponent<Item_Cntr>().Slot = CanvasResult.transform.Find (SlotName).gameObject;
							ItemObject.GetComponent<Item_Cntr>().SlotName = SlotName;
							ItemObject.name = ItemObject.name.Replace ("(Clone)", "");
							ItemObject.tag = "Reward";
						}
						break;
					case "Type1":		
						if (ValueArr2 [1] != "") {
							ItemObject.transform.Find ("Img_Item").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite>("Sprite/Item/" + ValueArr2[1] + "/" + DataValue); 
							MyItemKind = ValueArr2 [1];
						}
						break;
					case "Class":
						if (ValueArr2 [1] != "") {
							CanvasResult.transform.Find (SlotName).GetComponent<Image>().color = Common.getItemClassColorTextAndBorder (ValueArr2[1]);
						}
						break;
					case "Value":
						// Material icons show no stat, so a Value entry only hides the type icon
						// and the value text.
						ItemObject.transform.Find ("Img_Type").gameObject.SetActive (false);
						ItemObject.transform.Find ("Txt_Value").gameObject.SetActive (false);
						break;
					}
				}
			} 
		}

		// Skill book slots grant one per pass, so their count is Multy_Count.
		if(SlotName.Equals("InvRewardMeterial_1") || SlotName.Equals("InvRewardMeterial_2"))
		{
			ItemObject.transform.Find("Txt_Count").GetComponent<UnityEngine.UI.Text>().text = ObscuredPrefs.GetInt("Multy_Count").ToString();
		}

		if(SlotName.Equals("InvRewardMeterial_3") || SlotName.Equals("InvRewardMeterial_4"))
		{
			// Set material slots show (difficulty + 1) × Multy_Count in chapter 0 and (difficulty
			// + 2) × Multy_Count in chapter 1; for example, difficulty 1, chapter 0 and
			// Multy_Count 2 give 4. In any other chapter the count text keeps whatever the prefab
			// holds, though it is still shown.
			if(ObscuredPrefs.GetInt("DungeonChapter").Equals(0))
			{
				ItemObject.transform.Find("Txt_Count").GetComponent<UnityEngine.UI.Text>().text = ((ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType")) + 1) * ObscuredPrefs.GetInt ("Multy_Count")).ToString();
			}
			else if(ObscuredPrefs.GetInt("DungeonChapter").Equals(1))
			{
				ItemObject.transform.Find("Txt_Count").GetComponent<UnityEngine.UI.Text>().text = ((ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType")) + 2) * ObscuredPrefs.GetInt ("Multy_Count")).ToString();
			}
		}

		ItemObject.transform.Find("Txt_x").gameObject.SetActive(true);
		ItemObject.transform.Find("Txt_Count").gameObject.SetActive(true);
	}
	// 적 아기몹 수 확인
	public void CheckEnemyBabyCount ()
	{
		// Recounted from zero on every call. An enemy counts when its HP is above 0 and its
		// Enemy_Type does not contain 'Boss'. EnemyLastBaby is the last such enemy in
		// FindGameObjectsWithTag order, and it keeps its earlier value when none is found.
		EnemyBabyCount = 0;
		GameObject[] EnemyList = GameObject.FindGameObjectsWithTag ("Enemy");		
		for (int i = 0; i < EnemyList.Length; i++) {
			if (EnemyList [i].GetComponent<Enemy_Cntr> ().HP > 0) {
				if (EnemyList [i].GetComponent<Enemy_Cntr> ().Enemy_Type.IndexOf ("Boss").Equals (-1)) {
					EnemyLastBaby = EnemyList [i];
					EnemyBabyCount++;
				}
			}
		}
	}

	// 열쇠 타이머
	public void KeyTimeMinus()
	{
		// The timer is frozen while Key is at or above KeyMax, so keys do not build up past the
		// cap.
		if (ObscuredPrefs.GetInt ("Key") >= Data_Manager_Cntr.KeyMax) {
			return;
		}

		// KeyTime counts down one per call, and a key is granted on the call after it reaches 0,
		// which also restarts it at Data_Manager_Cntr.KeyTime. Starting from 2, calls leave 1,
		// then 0, then grant the key, so one key takes KeyTime + 1 calls.
		if (ObscuredPrefs.GetInt ("KeyTime") > 0) {
			ObscuredPrefs.SetInt ("KeyTime", ObscuredPrefs.GetInt ("KeyTime") - 1);
		} else {
			ObscuredPrefs.SetInt ("KeyTime", Data_Manager_Cntr.KeyTime);
			ObscuredPrefs.SetInt ("Key", ObscuredPrefs.GetInt ("Key") + 1);
		}
	}
	// 버프 타이머 -1
	public void PotionBuffTimeMinus()
	{
		// 확룰증가 버프
		if (ObscuredPrefs.GetInt ("ExpBuffTime") > 0) {
			// Each buff time drops by one per call and stops at 0.
			ObscuredPrefs.SetInt ("ExpBuffTime", ObscuredPrefs.GetInt ("ExpBuffTime") - 1);
		}

		// 확룰감소 버프
		if (ObscuredPrefs.GetInt ("BehaviorBuffTime") > 0) {
			ObscuredPrefs.SetInt ("BehaviorBuffTime", ObscuredPrefs.GetInt ("BehaviorBuffTime") - 1);
		}

		// The icons are redrawn right away so their time text and order follow the new values.
		CheckPotionBuff ();
	}
	// 물약 효과 확인
	public void CheckPotionBuff()
	{
		// BuffCount indexes arrPotionBuffPosition, so active buffs take positions in order: the
		// exp buff first, then the behaviour buff. With only the behaviour buff active, it takes
		// position 0.
		BuffCount = 0;

		if (ObscuredPrefs.GetInt ("ExpBuffTime") > 0) {
			ExpBuff.transform.Find ("Img_BuffType").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Sprite/Item/Potion/" + ObscuredPrefs.GetString ("ExpBuffType"));
			// Shows minutes and seconds without zero padding, so 125 seconds reads '2 : 5'.
			ExpBuff.transform.Find ("Txt_Time").GetComponent<UnityEngine.UI.Text> ().text = Mathf.FloorToInt (ObscuredPrefs.GetInt ("ExpBuffTime") / 60).ToString () + " : " + Mathf.FloorToInt (ObscuredPrefs.GetInt ("ExpBuffTime") % 60).ToString ();

			ExpBuff.transform.localPosition = (Vector3)arrPotionBuffPosition [BuffCount];
			ExpBuff.SetActive (true);

			BuffCount++;
		} else {
			ExpBuff.SetActive (false);
			// An expired buff also clears its stored type, so its icon is not loaded again until a
			// new type is stored.
			ObscuredPrefs.SetString ("ExpBuffType", string.Empty);
		}

		if (ObscuredPrefs.GetInt ("BehaviorBuffTime") > 0) {
			BehaviorBuff.transform.Find ("Img_BuffType").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("Sprite/Item/Potion/" + ObscuredPrefs.GetString ("BehaviorBuffType"));
			BehaviorBuff.transform.Find ("Txt_Time").GetComponent<UnityEngine.UI.Text> ().text = Mathf.FloorToInt (ObscuredPrefs.GetInt ("BehaviorBuffTime") / 60).ToString () + " : " + Mathf.FloorToInt (ObscuredPrefs.GetInt ("BehaviorBuffTime") % 60).ToString ();	
			
			BehaviorBuff.transform.localPosition = (Vector3)arrPotionBuffPosition [BuffCount];
			BehaviorBuff.SetActive (true);
			BuffCount++;
		} else {
			BehaviorBuff.gameObject.SetActive (false);
			ObscuredPrefs.SetString ("BehaviorBuffType", string.Empty);
		}
	}

	public void SettingFloorBuffMark()
	{
		// Hides all nine floor markers; any marker that should show must be switched on after this
		// call.
		BloodFloor.gameObject.SetActive (false);
		SmokeFloor.gameObject.SetActive (false);
		EnergyFloor.gameObject.SetActive (false);
		YellowSmokeFloor.gameObject.SetActive (false);
		IceFloor.gameObject.SetActive (false);
		BlackFloor.gameObject.SetActive (false);
		TargetFloor.gameObject.SetActive (false);
		HealFloor.gameObject.SetActive (false);
		HurtByFloor.gameObject.SetActive (false);
	}
}

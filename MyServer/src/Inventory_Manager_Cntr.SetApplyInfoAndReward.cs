/*
 * Shows which equipment sets the princess is wearing and places reward icons on the dungeon map
 * screen, along with small helpers for closing windows, pausing scroll views and toggling the
 * skill window. SetApplyInfoWindow reads the item codes in ten princess equipment slots, counts
 * how many pieces share each set number, and fills up to eight title/value label pairs under
 * InvSetInfo. SetRewardItem and SetRewardMaterial read a saved string from ObscuredPrefs for the
 * current dungeon type and difficulty, then build a RewardItem prefab inside the named reward
 * slot. Several methods send a clip name through the shared arr list to UI_Sound_Manager before
 * changing the UI.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using LitJson;

public partial class Inventory_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Rebuilds the set bonus labels from scratch each time it runs, so it can be called again
	/// after any equipment change without clearing anything first.
	/// </summary>
	public void SetApplyInfoWindow(){
		int SetCount = 0;
		// Keys are two-digit, zero-padded strings "01" to "46", each starting at 0, so they can be
		// matched directly against the set prefix cut from an item code.
		Hashtable SetApplyHashTable = new Hashtable ();

		SetApplyHashTable.Add ("01", 0);
		SetApplyHashTable.Add ("02", 0);
		SetApplyHashTable.Add ("03", 0);
		SetApplyHashTable.Add ("04", 0);
		SetApplyHashTable.Add ("05", 0);
		SetApplyHashTable.Add ("06", 0);
		SetApplyHashTable.Add ("07", 0);
		SetApplyHashTable.Add ("08", 0);
		SetApplyHashTable.Add ("09", 0);
		SetApplyHashTable.Add ("10", 0);
		SetApplyHashTable.Add ("11", 0);
		SetApplyHashTable.Add ("12", 0);
		SetApplyHashTable.Add ("13", 0);
		SetApplyHashTable.Add ("14", 0);
		SetApplyHashTable.Add ("15", 0);
		SetApplyHashTable.Add ("16", 0);
		SetApplyHashTable.Add ("17", 0);
		SetApplyHashTable.Add ("18", 0);
		SetApplyHashTable.Add ("19", 0);
		SetApplyHashTable.Add ("20", 0);
		SetApplyHashTable.Add ("21", 0);
		SetApplyHashTable.Add ("22", 0);
		SetApplyHashTable.Add ("23", 0);
		SetApplyHashTable.Add ("24", 0);
		SetApplyHashTable.Add ("25", 0);
		SetApplyHashTable.Add ("26", 0);
		SetApplyHashTable.Add ("27", 0);
		SetApplyHashTable.Add ("28", 0);
		SetApplyHashTable.Add ("29", 0);
		SetApplyHashTable.Add ("30", 0);
		SetApplyHashTable.Add ("31", 0);
		SetApplyHashTable.Add ("32", 0);
		SetApplyHashTable.Add ("33", 0);
		SetApplyHashTable.Add ("34", 0);
		SetApplyHashTable.Add ("35", 0);
		SetApplyHashTable.Add ("36", 0);
		SetApplyHashTable.Add ("37", 0);
		SetApplyHashTable.Add ("38", 0);
		SetApplyHashTable.Add ("39", 0);
		SetApplyHashTable.Add ("40", 0);
		SetApplyHashTable.Add ("41", 0);
		SetApplyHashTable.Add ("42", 0);
		SetApplyHashTable.Add ("43", 0);
		SetApplyHashTable.Add ("44", 0);
		SetApplyHashTable.Add ("45", 0);
		SetApplyHashTable.Add ("46", 0);

		ArrayList SetApplyArrayList = new ArrayList ();
		string PrincessEquipmentInfo = string.Empty;

		// Hides all eight label pairs first, so lines from an earlier call don't stay visible when
		// fewer bonuses apply now.
		for (int i = 1; i < 9; i++) {
			CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + i).gameObject.SetActive (false);
			CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + i).gameObject.SetActive (false);
		}

		// Each slot's code has every "Set" removed and is then cut at the first underscore; for a
		// code such as "Set07_Ring" this gives "07_Ring" and then "07".
		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessRing_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		// An empty code adds nothing, so unequipped slots don't count toward any set.
		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessNecklace_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessCoat_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessWeapon_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessHelmet_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessGloves_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessArmor_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessBelt_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		PrincessEquipmentInfo = InvPrincess.transform.Find ("InvPrincessShoes_1").GetComponent<Slot_Cntr> ().GetItemInfo ().Code.Replace ("Set", string.Empty);

		if (PrincessEquipmentInfo != string.Empty) {
			SetApplyArrayList.Add (PrincessEquipmentInfo.Substring (0, PrincessEquipmentInfo.IndexOf ("_")));
		}

		// Walks set numbers 1 to Data_Manager_Cntr.SetCount, pads them the same way as the keys (7
		// becomes "07", 12 stays "12"), and adds one to that key for each equipped piece with that
		// prefix.
		for (int i = 1; i < Data_Manager_Cntr.SetCount + 1; i++) {
			string temp = string.Empty;

			if (i < 10) {
				temp = "0" + i.ToString ();
			} else {
				temp = i.ToString ();
			}

			for (int j = 0; j < SetApplyArrayList.Count; j++) {
				if (SetApplyArrayList [j].ToString ().Equals (temp)) {
					int cnt = (int)SetApplyHashTable [temp] + 1;
					// Hashtable has no in-place increment here, so the old count is removed and
					// the new count added under the same key.
					SetApplyHashTable.Remove (temp);
					SetApplyHashTable.Add (temp, cnt);
				}
			}
		}

		// A count of n shows one line for each tier from 2 up to n, capped at 5; for example,
		// three "07" pieces add a "2 SET" line and a "3 SET" line for set 07. Lines appear in the
		// Hashtable's own key order, which is not guaranteed to be numeric.
		foreach (string key in SetApplyHashTable.Keys) {
			if ((int)SetApplyHashTable[key] > 1) {
				SetCount++;

				// SetCount is the running label index, so each bonus line fills the next free
				// Txt_SetInfo_Title_/Value_ pair, starting at 1.
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).GetComponent<Text> ().text = Common.getSetItemFirstNameForSetApply (key) + " 2" + LC.GetText ("SET");
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).GetComponent<Text> ().text = Item_Manager.GetComponent<Item_Manager_Cntr> ().GetSetApplyText (key, 2);

				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).gameObject.SetActive (true);
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).gameObject.SetActive (true);
			}

			if ((int)SetApplyHashTable[key] > 2) {
				SetCount++;

				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).GetComponent<Text> ().text = Common.getSetItemFirstNameForSetApply (key) + " 3" + LC.GetText ("SET");
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).GetComponent<Text> ().text = Item_Manager.GetComponent<Item_Manager_Cntr> ().GetSetApplyText (key, 3);

				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).gameObject.SetActive (true);
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).gameObject.SetActive (true);
			}

			if ((int)SetApplyHashTable[key] > 3) {
				SetCount++;

				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).GetComponent<Text> ().text = Common.getSetItemFirstNameForSetApply (key) + " 4" + LC.GetText ("SET");
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).GetComponent<Text> ().text = Item_Manager.GetComponent<Item_Manager_Cntr> ().GetSetApplyText (key, 4);

				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).gameObject.SetActive (true);
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).gameObject.SetActive (true);
			}

			if ((int)SetApplyHashTable[key] > 4) {
				SetCount++;

				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).GetComponent<Text> ().text = Common.getSetItemFirstNameForSetApply (key) + " 5" + LC.GetText ("SET");
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).GetComponent<Text> ().text = Item_Manager.GetComponent<Item_Manager_Cntr> ().GetSetApplyText (key, 5);

				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Title_" + SetCount).gameObject.SetActive (true);
				CanvasInv.transform.Find ("InvSetInfo").Find ("Txt_SetInfo_Value_" + SetCount).gameObject.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Plays the click clip, then hides the window through CloseSetApplyInfoWindow so the hide step
	/// can also be used without a sound.
	/// </summary>
	public void ButtonClick_CloseSetApplyInfoWindow(){
		arr.Clear ();
		arr.Add ("ButtonClick_2");
		UI_Sound_Manager.SendMessage ("CallClip", arr);

		CloseSetApplyInfoWindow ();
	}

	public void CloseSetApplyInfoWindow(){
		CanvasInv.transform.Find ("InvSetInfo").gameObject.SetActive (false);
	}

	/// <summary>
	/// Turns off the common inventory ScrollRect; InvCommoDragOff turns it back on, so the two
	/// calls are meant to be used as a pair.
	/// </summary>
	public void InvCommoDragOn(){
		InvCommon.transform.Find ("Scroll_View").GetComponent<ScrollRect> ().enabled = false;
	}

	public void InvCommoDragOff(){
		InvCommon.transform.Find ("Scroll_View").GetComponent<ScrollRect> ().enabled = true;
	}

	/// <summary>
	/// Turns off the shop ScrollRect; ShopDragOnOff, not a method named with Off alone, turns it
	/// back on.
	/// </summary>
	public void ShopDragOn(){
		CanvasShop.transform.Find ("Shop").Find ("Scroll_View").GetComponent<ScrollRect> ().enabled = false;
	}

	public void ShopDragOnOff(){
		CanvasShop.transform.Find ("Shop").transform.Find ("Scroll_View").GetComponent<ScrollRect> ().enabled = true;
	}

	/// <summary>
	/// Builds one reward icon for SlotName from a saved string for the current dungeon type and
	/// difficulty. Code, Type1 and Class entries set up the icon, and Value entries are ignored.
	/// </summary>
	public void SetRewardItem(string SlotName){
		GameObject Parent = GameObject.Find ("CanvasSelect").transform.Find ("SelectMap").Find ("MapInfo").gameObject;
		// Starts as an empty GameObject, so the Destroy call on the first Code entry always has
		// something to remove.
		GameObject Item = new GameObject ();

		string GetLoad = string.Empty;
		string TempCode = string.Empty;
		string TempType = string.Empty;

		// The lookup key is SlotName, DungeonType and that type's difficulty, joined with
		// underscores; for example, slot "S", type "A" and difficulty 2 read key "S_A_2".
		GetLoad = ObscuredPrefs.GetString (SlotName + "_" + ObscuredPrefs.GetString ("DungeonType") + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType")));

		// The saved value is a list of Key:Value entries separated by '|'; any entry whose key is
		// not one of the cases below is skipped.
		string[] sValue = GetLoad.Split ('|');

		for(int i=0;i<sValue.Length;i++){
			string[] sInValue = sValue[i].Split(':');

			switch (sInValue [0]) {
			case "Code":
				if (sInValue [1] != string.Empty) {
					TempCode = sInValue [1];

					// Each non-empty Code entry replaces any icon built before it, so only the
					// last Code entry leaves an icon on screen.
					Destroy (Item);
					Item = Instantiate (Resources.Load ("Prefab/Item/RewardItem")) as GameObject;
					// Parents the icon under Reward, places it at the slot's world position, and
					// links it back to the slot through Item_Cntr.
					Item.transform.parent = Parent.transform.Find ("Reward");
					Item.transform.position = Parent.transform.Find ("Reward").Find (SlotName).transform.position;
					Item.transform.localScale = new Vector3 (0.2f, 0.2f, 0.2f);
					Item.GetComponent<Item_Cntr> ().Slot = Parent.transform.Find ("Reward").Find (SlotName).gameObject;
					Item.GetComponent<Item_Cntr> ().SlotName = SlotName;

					// Removes the "(Clone)" suffix that Instantiate adds, so the object name
					// matches the prefab name.
					Item.name = Item.name.Replace ("(Clone)", string.Empty);
					Item.tag = "Reward";
				}
				break;

			case "Type1":
				if (sInValue [1] != string.Empty) {
					// The sprite path uses TempCode, so a Code entry must come before Type1 in the
					// saved string for the right sprite to load.
					Item.transform.Find ("Img_Item").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprite/Item/" + sInValue [1] + "/" + TempCode);
					TempType = sInValue [1];
				}
				break;

			case "Class":
				if (sInValue [1] != string.Empty) {
					// Class tints the slot's border image, not the icon itself.
					Parent.transform.Find ("Reward").Find (SlotName).Find ("Img_Slot").GetComponent<Image> ().color = Common.getItemClassColorTextAndBorder (sInValue [1]);
				}
				break;

			case "Value":
				break;
			}
		}
	}

	/// <summary>
	/// Builds an icon the same way as SetRewardItem. It then also hides the type and value parts
	/// when a Value entry is present and shows a count label that depends on the slot.
	/// </summary>
	public void SetRewardMaterial(string SlotName){
		GameObject Parent = GameObject.Find ("CanvasSelect").transform.Find ("SelectMap").Find ("MapInfo").gameObject;
		GameObject Item = new GameObject ();

		string GetLoad = string.Empty;
		string TempCode = string.Empty;
		string TempType = string.Empty;

		GetLoad = ObscuredPrefs.GetString (SlotName + "_" + ObscuredPrefs.GetString ("DungeonType") + "_" + ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType")));

		string[] sValue = GetLoad.Split ('|');

		for(int i=0;i<sValue.Length;i++){
			string[] sInValue = sValue[i].Split(':');

			switch (sInValue [0]) {
			case "Code":
				if (sInValue [1] != string.Empty) {
					TempCode = sInValue [1];

					Destroy (Item);
					Item = Instantiate (Resources.Load ("Prefab/Item/RewardItem")) as GameObject;
					Item.transform.parent = Parent.transform.Find ("Reward");
					Item.transform.position = Parent.transform.Find ("Reward").Find (SlotName).transform.position;
					Item.transform.localScale = new Vector3 (0.2f, 0.2f, 0.2f);
					Item.GetComponent<Item_Cntr> ().Slot = Parent.transform.Find ("Reward").Find (SlotName).gameObject;
					Item.GetComponent<Item_Cntr> ().SlotName = SlotName;

					Item.name = Item.name.Replace ("(Clone)", string.Empty);
					Item.tag = "Reward";
				}
				break;

			case "Type1":
				if (sInValue [1] != string.Empty) {
					Item.transform.Find ("Img_Item").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Sprite/Item/" + sInValue [1] + "/" + TempCode);
					TempType = sInValue [1];
				}
				break;

			case "Class":
				if (sInValue [1] != string.Empty) {
					Parent.transform.Find ("Reward").Find (SlotName).Find ("Img_Slot").GetComponent<Image> ().color = Common.getItemClassColorTextAndBorder (sInValue [1]);
				}
				break;

			case "Value":
				// Here a Value entry hides the icon's type image and value text, whatever the
				// entry's value is.
				Item.transform.Find ("Img_Type").gameObject.SetActive(false);
				Item.transform.Find ("Txt_Value").gameObject.SetActive(false);
				break;
			}
		}

		// Material slots 1 and 2 always show a count of 1.
		if (SlotName.Equals ("InvRewardMeterial_1") || SlotName.Equals ("InvRewardMeterial_2")) {
			Item.transform.Find ("Txt_Count").GetComponent<Text> ().text = "1";
		}

		if (SlotName.Equals ("InvRewardMeterial_3") || SlotName.Equals ("InvRewardMeterial_4")) {
			// Slots 3 and 4 add 1 to the difficulty in chapter 0 and add 2 in chapter 1; with
			// difficulty 2 in chapter 1 the label reads "4". In any other chapter the prefab's own
			// text is kept.
			if (ObscuredPrefs.GetInt ("DungeonChapter").Equals (0)) {
				Item.transform.Find ("Txt_Count").GetComponent<Text> ().text = (ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType")) + 1).ToString ();
			} else if (ObscuredPrefs.GetInt ("DungeonChapter").Equals (1)) {
				Item.transform.Find ("Txt_Count").GetComponent<Text> ().text = (ObscuredPrefs.GetInt ("DungeonDifficulty_" + ObscuredPrefs.GetString ("DungeonType")) + 2).ToString ();
			}
		}

	
		// Txt_x and Txt_Count are shown for every slot, even ones that skipped the count branches
		// above.
		Item.transform.Find ("Txt_x").gameObject.SetActive (true);
		Item.transform.Find ("Txt_Count").gameObject.SetActive (true);
	}

	/// <summary>
	/// Plays the click clip, then closes the skill window if InvSkill is active or opens it for the
	/// current InvPrincessType if not.
	/// </summary>
	public void ButtonClick_OpenSkillWindow(){
		arr.Clear ();
		arr.Add ("ButtonClick_1");
		UI_Sound_Manager.SendMessage ("CallClip", arr);

		if (InvSkill.gameObject.activeSelf) {
			CloseSkillWindow ();
		} else {
			OpenSkillWindow (InvPrincessType);
		}
	}
}

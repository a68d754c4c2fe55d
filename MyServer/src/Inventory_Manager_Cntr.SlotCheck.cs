/*
 * Validates inventory drag-and-drop moves and runs the inventory window's open and close cycle.
 * SlotCheck reads the dragged item and the optional item under the drop point, then applies
 * slot-type, class, online and formation rules. Each rejection posts a "Say" message to
 * Chat_Manager, nulls Bottom_Item and sets Selected_Slot back to Item_Current_Slot, so the caller
 * sees the drop aimed at the origin slot. OpenInventory syncs the trash-filter toggles from
 * ObscuredPrefs, clears old item objects through CloseInventory("N"), shows the panel and reloads
 * the items. The shared arr list carries every message and sound call and is cleared before each
 * use.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using System;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Returns "Y" only when some branch has handed the dragged item to QuickEquip("N"); otherwise
	/// it returns "N". The drag code must set Draging_Item, Bottom_Item, Selected_Slot and
	/// Item_Current_Slot before the call. A null Draging_Item or Selected_Slot raises an exception
	/// that the catch below turns into a cancelled drop.
	/// </summary>
	public string SlotCheck(){
		string ItemTheSame = "N";

		try{
			Item Item_Dragging;
			// Starts as an empty Item so the swap-side checks can still read it when nothing lies
			// under the drop. Those checks also test Bottom_Item != null first.
			Item Item_Bottom = new Item();

			// Bottom_Item is null when the drop lands on an empty slot, and only then is the
			// default Item above kept.
			Item_Dragging = Draging_Item.GetComponent<Item_Cntr> ().GetItemInfo ();
			if (Bottom_Item != null) {
				Item_Bottom = Bottom_Item.GetComponent<Item_Cntr> ().GetItemInfo ();
			}

			// Lists every slot type that restricts what it holds; each pass of the loop compares
			// the target and origin slots with one name.
			string[] type = new string[]{"Ring", "Necklace", "Coat", "Helmet", "Gloves", "Armor", "Belt", "Shoes", "Axe", "Claw", "Dagger", "GreatSword", "Hammer", "Scythe", "Shield", "Spear", "Staff", "Sword", "SniperGun", "Princess"};

			for (int i=0;i<type.Length;i++) {
				// The target slot is typed for type[i], but the dragged item is another type.
				// Example: a Ring dropped on a slot whose SlotType is "Helmet" matches at i = 3;
				// since Ring != Helmet, the Ring case calls QuickEquip("N") and the method returns
				// "Y".
				if (Selected_Slot.GetComponent<Slot_Cntr>().SlotType.Equals (type [i]) && Item_Dragging.Type1!=type[i]) {
					// Armour-like types always go to QuickEquip. A weapon goes there only when
					// InvPrincessClass.Class matches the weapon's class name; otherwise the
					// princess says which class may use it. Claw, Dagger and Spear do nothing
					// inside the switch.
					switch (Item_Dragging.Type1) {
					case "Ring":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Necklace":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Coat":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Helmet":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Gloves":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Armor":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Belt":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Shoes":
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Axe":
						if (InvPrincessClass.Class.Equals ("Axe")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							// The message is pipe-separated key:value fields naming the speaking
							// character, face and text; the text joins the item-type phrase, the
							// permitted class name and the ONLY_USE ending.
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("AXE_IS") + " " + Common.getPrincessClassName("Axe") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Claw":
						break;
					case "Dagger":
						break;
					case "GreatSword":
						// GreatSword maps to the class name "BigSword", which appears in both the
						// test and the message.
						if (InvPrincessClass.Class.Equals ("BigSword")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("GREATSWORD_IS") + " " + Common.getPrincessClassName("BigSword") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Hammer":
						if (InvPrincessClass.Class.Equals ("Hammer")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("HAMMER_IS") + " " + Common.getPrincessClassName("Hammer") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Scythe":
						if (InvPrincessClass.Class.Equals ("Scythe")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SCYTHE_IS") + " " + Common.getPrincessClassName("Scythe") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Shield":
						if (InvPrincessClass.Class.Equals ("Shield")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SHIELD_IS") + " " + Common.getPrincessClassName("Shield") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Spear":
						break;
					case "Staff":
						if (InvPrincessClass.Class.Equals ("Staff")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("STAFF_IS") + " " + Common.getPrincessClassName("Staff") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Sword":
						// Sword is the only weapon accepted for two classes, Sword and Shield, so
						// the message names both.
						if (InvPrincessClass.Class.Equals ("Sword") || InvPrincessClass.Class.Equals ("Shield")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SWORD_IS") + " " + Common.getPrincessClassName("Sword") + "/" + Common.getPrincessClassName("Shield") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "SniperGun":
						if (InvPrincessClass.Class.Equals ("Sniper")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SNIPERGUN_IS") + " " + Common.getPrincessClassName("Sniper") + LC.GetText("ONLY_USE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					// A princess card is never equipped into a typed slot; the switch only sends a
					// message.
					case "Princess":
						arr.Clear ();
						arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("CANT_EQUIP"));
						Chat_Manager.SendMessage ("Say", arr);
						break;
					}
					// Whatever the case did, the drop itself is cancelled: the item underneath
					// leaves the swap and the target points back to the origin slot. For Claw,
					// Dagger and Spear this is the only effect.
					Bottom_Item = null;
					Selected_Slot = Item_Current_Slot;
				}
				// Swap direction: the item under the drop would move into the origin slot, so the
				// origin slot's type is compared with that item's Type1. The switch still runs on
				// the dragged item's Type1, and its messages end with CANT_EQUIP.
				if (Bottom_Item != null && Item_Current_Slot.GetComponent<Slot_Cntr> ().SlotType.Equals (type [i]) && Item_Bottom.Type1!=type[i]) {
					switch (Item_Dragging.Type1) {
					case "Ring":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Necklace":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Coat":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Helmet":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Gloves":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Armor":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Belt":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Shoes":
						
						Bottom_Item = null;
						QuickEquip ("N");
						ItemTheSame = "Y";
						break;
					case "Axe":
						if (InvPrincessClass.Class.Equals ("Axe")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("AXE_IS") + " " + Common.getPrincessClassName("Axe") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Claw":
						break;
					case "Dagger":
						break;
					case "GreatSword":
						if (InvPrincessClass.Class.Equals ("BigSword")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("GREATSWORD_IS") + " " + Common.getPrincessClassName("BigSword") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Hammer":
						if (InvPrincessClass.Class.Equals ("Hammer")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("HAMMER_IS") + " " + Common.getPrincessClassName("Hammer") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Scythe":
						if (InvPrincessClass.Class.Equals ("Scythe")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SCYTHE_IS") + " " + Common.getPrincessClassName("Scythe") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Shield":
						if (InvPrincessClass.Class.Equals ("Shield")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SHIELD_IS") + " " + Common.getPrincessClassName("Shield") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Spear":
						break;
					case "Staff":
						if (InvPrincessClass.Class.Equals ("Staff")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("STAFF_IS") + " " + Common.getPrincessClassName("Staff") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Sword":
						if (InvPrincessClass.Class.Equals ("Sword") || InvPrincessClass.Class.Equals ("Shield")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SWORD_IS") + " " + Common.getPrincessClassName("Sword") + " / " + Common.getPrincessClassName("Shield") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "SniperGun":
						if (InvPrincessClass.Class.Equals ("Sniper")) {
							Bottom_Item = null;
							QuickEquip ("N");
							ItemTheSame = "Y";
						} else {
							arr.Clear ();
							arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("SNIPERGUN_IS") + " " + Common.getPrincessClassName("Sniper") + LC.GetText("CANT_EQUIP"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						break;
					case "Princess":
						
						arr.Clear ();
						arr.Add ("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:"+LC.GetText("CANT_EQUIP"));
						Chat_Manager.SendMessage ("Say", arr);
						break;
					}
					Bottom_Item = null;
					Selected_Slot = Item_Current_Slot;
				}
				// The remaining checks do not use i. After any rejection, Selected_Slot equals
				// Item_Current_Slot and Bottom_Item is null, so on later passes the target-side
				// tests look at the origin slot and the swap-side tests are skipped. An untyped
				// slot (empty SlotType) refuses princess cards.
				if (Selected_Slot.GetComponent<Slot_Cntr> ().SlotType.Equals (string.Empty) && Item_Dragging.Type1.Equals ("Princess")) {
					Bottom_Item = null;
					Selected_Slot = Item_Current_Slot;
				}
				// The same untyped-slot rule, applied to a princess card that the swap would move
				// into the origin slot.
				if (Bottom_Item != null && Item_Current_Slot.GetComponent<Slot_Cntr> ().SlotType.Equals (string.Empty) && Item_Bottom.Type1.Equals ("Princess")) {
					Bottom_Item = null;
					Selected_Slot = Item_Current_Slot;
				}
				// A battle formation slot, recognised by "InvBatchPrincess_Battle" in its name,
				// accepts a princess only when the ObscuredPrefs value "Princess_" + Type2 +
				// "_Online_YN" is exactly "Y". A missing or different value rejects the drop.
				if (Selected_Slot.GetComponent<Slot_Cntr> ().SlotName.IndexOf ("InvBatchPrincess_Battle") != -1) {
					if (!ObscuredPrefs.GetString ("Princess_"+Item_Dragging.Type2+"_Online_YN").Equals ("Y")) {
						arr.Clear ();
						arr.Add ("Character:Princess_A|Face:Basic|Text:" + LC.GetText("ONLINE_ONLY"));
						Chat_Manager.SendMessage ("Say", arr);
						Bottom_Item = null;
						Selected_Slot = Item_Current_Slot;
					}
				}
				// When the origin is a battle slot, the item under the drop would move there, so
				// it must pass the same flag test using its own Type2.
				if (Bottom_Item != null && Item_Current_Slot.GetComponent<Slot_Cntr> ().SlotName.IndexOf ("InvBatchPrincess_Battle") != -1) {
					if (!ObscuredPrefs.GetString ("Princess_"+Item_Bottom.Type2+"_Online_YN").Equals ("Y")) {
						arr.Clear ();
						arr.Add ("Character:Princess_A|Face:Basic|Text:" + LC.GetText("ONLINE_ONLY"));
						Chat_Manager.SendMessage ("Say", arr);
						Bottom_Item = null;
						Selected_Slot = Item_Current_Slot;
					}
				}

				// A "Sniper" slot holds only princess cards whose Type3 is "Sniper" or
				// "WhiteMagic". Equipment and every other princess are refused with the ONLY_LONG
				// text.
				if(Selected_Slot.GetComponent<Slot_Cntr>().SlotType.Equals("Sniper")){
					if (!(Item_Dragging.Type1.Equals ("Princess") && (Item_Dragging.Type3.Equals ("Sniper")|| Item_Dragging.Type3.Equals ("WhiteMagic")))) {
						arr.Clear ();
						// The speaker here is the dragged princess itself (its Type2), not
						// InvPrincessType as in the class checks.
						arr.Add ("Character:Princess_" + Item_Dragging.Type2 + "|Face:Basic|Text:" + LC.GetText("ONLY_LONG"));
						Chat_Manager.SendMessage ("Say", arr);
						Bottom_Item = null;
						Selected_Slot = Item_Current_Slot;
					}
				}

				if(Bottom_Item!=null && Item_Current_Slot.GetComponent<Slot_Cntr>().SlotType.Equals("Sniper")){
					if (!(Item_Bottom.Type1.Equals ("Princess") && (Item_Bottom.Type3.Equals ("Sniper") || Item_Bottom.Type3.Equals ("WhiteMagic")))) {
						arr.Clear ();
						arr.Add ("Character:Princess_" + Item_Dragging.Type2 + "|Face:Basic|Text:"+ LC.GetText("ONLY_LONG"));
						Chat_Manager.SendMessage ("Say", arr);
						Bottom_Item = null;
						Selected_Slot = Item_Current_Slot;
					}
				}
				// A "Sworder" slot takes the opposite set: princess cards whose Type3 is neither
				// "Sniper" nor "WhiteMagic". Battle slots 5 and 10 answer a refusal with ONLY_TAG,
				// and any other Sworder slot answers with ONLY_MELEE.
				if (Selected_Slot.GetComponent<Slot_Cntr> ().SlotType.Equals ("Sworder")) {
					if (!(Item_Dragging.Type1.Equals ("Princess") && Item_Dragging.Type3 != "Sniper" && Item_Dragging.Type3 != "WhiteMagic")) {
						if(Selected_Slot.GetComponent<Slot_Cntr> ().SlotName.Equals ("InvBatchPrincess_Battle_5") || Selected_Slot.GetComponent<Slot_Cntr> ().SlotName.Equals ("InvBatchPrincess_Battle_10")){
							arr.Clear ();
							arr.Add ("Character:Princess_" + Item_Dragging.Type2 + "|Face:Basic|Text:" + LC.GetText("ONLY_TAG"));
							Chat_Manager.SendMessage ("Say", arr);	
						}else{
							arr.Clear ();
							arr.Add ("Character:Princess_" + Item_Dragging.Type2 + "|Face:Basic|Text:" + LC.GetText("ONLY_MELEE"));
							Chat_Manager.SendMessage ("Say", arr);
						}
						Bottom_Item = null;
						Selected_Slot = Item_Current_Slot;
					}
				}
				// This applies the Sworder test to the item that would move into the origin slot;
				// the choice of message still reads Selected_Slot's name.
				if (Bottom_Item != null && Item_Current_Slot.GetComponent<Slot_Cntr> ().SlotType.Equals ("Sworder")) {
					if (!(Item_Bottom.Type1.Equals ("Princess") && Item_Bottom.Type3 != "Sniper" && Item_Bottom.Type3 != "WhiteMagic")) {
						if(Selected_Slot.GetComponent<Slot_Cntr> ().SlotName.Equals ("InvBatchPrincess_Battle_5") || Selected_Slot.GetComponent<Slot_Cntr> ().SlotName.Equals ("InvBatchPrincess_Battle_10")){
							arr.Clear ();
							arr.Add ("Character:Princess_" + Item_Dragging.Type2 + "|Face:Basic|Text:" + LC.GetText("ONLY_TAG"));
							Chat_Manager.SendMessage ("Say", arr);	
						}else{
							arr.Clear ();
							arr.Add ("Character:Princess_" + Item_Dragging.Type2 + "|Face:Basic|Text:" + LC.GetText("ONLY_MELEE"));
							Chat_Manager.SendMessage ("Say", arr);	
						}
						Bottom_Item = null;
						Selected_Slot = Item_Current_Slot;
					}
				}
			}
		}catch{
			// Any exception, such as a missing Slot_Cntr or Item_Cntr component or a null slot,
			// cancels the drop in the same way a rule does. The result stays "N" unless QuickEquip
			// had already run.
			Bottom_Item = null;
			Selected_Slot = Item_Current_Slot;
		}

		return ItemTheSame;
	}

	/// <summary>
	/// Clears the four drag references so the next drag starts with no dragged item, no item
	/// underneath and no slots.
	/// </summary>
	public void Init(){
		Draging_Item = null;
		Bottom_Item = null;
		Item_Current_Slot = null;
		Selected_Slot = null; 
	}


	/// <summary>
	/// Toggles the panel; closing it from this button plays the close sound.
	/// </summary>
	public void ButtonClick_OpenInventory(){
		if (InvCommon.gameObject.activeSelf == true) {
			CloseInventory ("Y");
		} else {
			OpenInventory ();
		}
	}

	public void OpenInventory(){

		// Each trash toggle mirrors its "Trash_<grade>_YN" preference. Only the exact value "Y"
		// turns a toggle on, so an unset key shows it as off.
		if (ObscuredPrefs.GetString ("Trash_Normal_YN").Equals ("Y")) {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Normal").GetComponent<Toggle> ().isOn = true;
		} else {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Normal").GetComponent<Toggle> ().isOn = false;
		}
		if (ObscuredPrefs.GetString ("Trash_Magic_YN").Equals ("Y")) {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Magic").GetComponent<Toggle> ().isOn = true;
		} else {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Magic").GetComponent<Toggle> ().isOn = false;
		}
		if (ObscuredPrefs.GetString ("Trash_Rare_YN").Equals ("Y")) {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Rare").GetComponent<Toggle> ().isOn = true;
		} else {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Rare").GetComponent<Toggle> ().isOn = false;
		}
		if (ObscuredPrefs.GetString ("Trash_Epic_YN").Equals ("Y")) {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Epic").GetComponent<Toggle> ().isOn = true;
		} else {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Epic").GetComponent<Toggle> ().isOn = false;
		}
        if (ObscuredPrefs.GetString("Trash_Legend_YN").Equals("Y"))
        {
            InvCommon.transform.Find("TrashAll").Find("Toggle_Legend").GetComponent<Toggle>().isOn = true;
        }
        else
        {
            InvCommon.transform.Find("TrashAll").Find("Toggle_Legend").GetComponent<Toggle>().isOn = false;
        }
        if (ObscuredPrefs.GetString ("Trash_Artifact_YN").Equals ("Y")) {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Artifact").GetComponent<Toggle> ().isOn = true;
		} else {
			InvCommon.transform.Find ("TrashAll").Find ("Toggle_Artifact").GetComponent<Toggle> ().isOn = false;
		}

		// The open sound plays only when the panel was hidden, so reopening a panel that is
		// already open stays silent.
		if (!InvCommon.activeSelf) {
			arr.Clear ();
			arr.Add ("InventoryOpen");
			Sound_Manager.SendMessage ("CallClip", arr);
		}
		// Closing first, without sound, destroys the item objects left from any earlier load, so
		// the content list is empty before LoadInvItem runs. The panel is then shown again, and
		// CheckBlur runs after that change in visibility.
		CloseInventory ("N");
		InvCommon.gameObject.SetActive (true);
		CheckBlur ();
		LoadInvItem ();
	}

	/// <summary>
	/// Turns on the "Img_Here" marker of each Item-tagged object whose Type1 equals ClickedSlotType
	/// and turns it off on the others that pass the parent-name test.
	/// </summary>
	public void ShowSameTypeItem(){
		GameObject[] obj = GameObject.FindGameObjectsWithTag ("Item");
		for (int i = 0; i < obj.Length; i++) {
			if (obj[i].transform.parent.name.IndexOf ("Inv_") != 1){
				if (ClickedSlotType.Equals (obj [i].GetComponent<Item_Cntr> ().GetItemInfo ().Type1)) {
					obj[i].transform.Find ("Img_Here").gameObject.SetActive(true);
				} else {
					obj[i].transform.Find ("Img_Here").gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Hides the marker only on items that match ClickedSlotType, so ClickedSlotType must still
	/// hold the value ShowSameTypeItem used; markers on other items are left as they are.
	/// </summary>
	public void UnShowSameTypeItem(){
		GameObject[] obj = GameObject.FindGameObjectsWithTag ("Item");
		for (int i = 0; i < obj.Length; i++) {
			if (obj[i].transform.parent.name.IndexOf ("Inv_") != 1){
				if (ClickedSlotType.Equals (obj [i].GetComponent<Item_Cntr> ().GetItemInfo ().Type1)) {
					obj[i].transform.Find ("Img_Here").gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// With SoundYN "Y" the close clip plays; any other value closes silently, as when
	/// OpenInventory reuses this method.
	/// </summary>
	public void CloseInventory(string SoundYN){
		if (SoundYN.Equals ("Y")) {
			arr.Clear ();
			arr.Add ("InventoryClose");
			Sound_Manager.SendMessage ("CallClip", arr);
		}
		InvCommon.gameObject.SetActive (false);
		CheckBlur ();
		// Unity defers Destroy to the end of the frame, so childCount and the child indexes stay
		// stable while this loop removes each Item-tagged child. Children with other tags are
		// kept.
		for (int i = 0; i < InvCommon.transform.Find ("Scroll_View").Find ("Viewport").Find ("Content").childCount; i++) {
			if (InvCommon.transform.Find ("Scroll_View").Find ("Viewport").Find ("Content").GetChild (i).gameObject.tag.Equals ("Item")) {
				Destroy(InvCommon.transform.Find ("Scroll_View").Find ("Viewport").Find ("Content").GetChild (i).gameObject);
			}
		}
		// The item info window closes only when it shows an item from the inventory list, judged
		// by "Inv_" in that item's SlotName; windows opened for other slots stay open.
		if (ItemInfoItem!=null) {
			if (ItemInfoItem.GetComponent<Item_Cntr> ().SlotName.IndexOf ("Inv_") != -1) {
				CloseItemInfoWindow ();
			}
		}
	}

}

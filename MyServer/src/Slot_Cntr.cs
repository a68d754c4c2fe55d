/*
 * Backs one item slot whose contents live in ObscuredPrefs under the key SlotName, as a string of
 * "Key:Value" entries joined by '|'. Awake and Start find the scene's manager objects and info
 * panels by name, with different sets in the "Main" and "Battle" scenes. OpenItemInfoWindow parses
 * the stored string entry by entry to fill the shared item info panel and set its buttons and
 * position. In Main, with a princess type selected, it also fills a second panel with the equipped
 * item of the same Type1 for comparison. GetItemInfo parses the same string into a typed Item for
 * this method, for other slots and for other callers. Selection state and princess slot clicks are
 * written into the inventory controller on Inventory_Manager.
 */
using UnityEngine ; 
using System.Collections ; 
using UnityEngine.UI ; 
using CodeStage.AntiCheat.ObscuredTypes ;

public class Slot_Cntr : MonoBehaviour { 
	
	/// <summary>
	/// Scene objects found by name in Awake or Start; in Battle, Inventory_Manager and
	/// UI_Sound_Manager are only set once Start has run, and Sound_Manager is never set there.
	/// </summary>
	GameObject Inventory_Manager ; 
	GameObject Item_Manager ; 
	GameObject Sound_Manager ; 
	GameObject UI_Sound_Manager ; 

	GameObject Lang_Manager ; 
	/// <summary>
	/// Localization source for the damage-type labels and the upgrade-count caption written into
	/// both panels.
	/// </summary>
	Lang_Manager_Cntr LC ; 
	/// <summary>
	/// Inventory controller that receives this slot's selection and info-panel state
	/// (Selected_Slot, ItemInfoSlot, ItemInfoSlot_Princess, ClickedSlotType).
	/// </summary>
	Inventory_Manager_Cntr ITMC ; 

	/// <summary>
	/// Prefs key under which this slot's item string is stored, also matched against
	/// Item_Cntr.SlotName; names containing "Inv_" or "InvPrincess" turn on the inventory-only
	/// branches of OpenItemInfoWindow.
	/// </summary>
	public string SlotName = string.Empty ; 
	/// <summary>
	/// Copied into ITMC.ClickedSlotType when a princess slot is clicked.
	/// </summary>
	public string SlotType = string.Empty ; 


	/// <summary>
	/// Reused argument list for the "CallClip" messages, cleared before each use so it carries
	/// exactly one clip name.
	/// </summary>
	[HideInInspector]
	ArrayList arr = new ArrayList() ; 

	/// <summary>
	/// Shared panels: ItemInfoWindow shows the clicked item and ItemInfoWindow_Princess shows the
	/// equipped item compared with it; the second is only looked up in Main.
	/// </summary>
	GameObject CanvasItemInfo ; 
	GameObject ItemInfoWindow ; 
	GameObject ItemInfoWindow_Princess ; 


	/// <summary>
	/// Looks up references by scene name; a scene other than "Main" or "Battle" leaves every
	/// reference unset. Calling .gameObject on a GameObject returns the same object, so
	/// Lang_Manager is just the found object.
	/// </summary>
	void Awake ( ) { 

		switch ( Application.loadedLevelName ) { 
			
		case "Main" :
			Inventory_Manager = GameObject.Find( "Inventory_Manager" ) ; 
			Item_Manager = GameObject.Find( "Item_Manager" ) ; 
			Sound_Manager = GameObject.Find( "Sound_Manager" ) ; 
			UI_Sound_Manager = GameObject.Find( "UI_Sound_Manager" ) ; 
			
			Lang_Manager = GameObject.Find( "Lang_Manager" ).gameObject ; 
			LC = Lang_Manager.GetComponent< Lang_Manager_Cntr >() ; 
			ITMC = Inventory_Manager.GetComponent< Inventory_Manager_Cntr >() ; 
			
			CanvasItemInfo = GameObject.Find( "CanvasItemInfo" ) ; 
			// Both panels are found as children of CanvasItemInfo, so that canvas must be in the
			// scene when Awake runs in Main.
			ItemInfoWindow = CanvasItemInfo.transform.Find( "ItemInfoWindow" ).gameObject ; 
			ItemInfoWindow_Princess = CanvasItemInfo.transform.Find( "ItemInfoWindow_Princess" ).gameObject; 
			
			break ; 

		case "Battle" : 
			Item_Manager = GameObject.Find( "Item_Manager" ) ; 

			Lang_Manager = GameObject.Find( "Lang_Manager" ).gameObject ; 
			LC = Lang_Manager.GetComponent< Lang_Manager_Cntr >() ; 

			break ; 
		}
	}


	/// <summary>
	/// Finishes the Battle lookups one frame phase later than Awake; Main needs nothing here
	/// because Awake already resolved everything, including the comparison panel.
	/// </summary>
	void Start ( ) {
		switch( Application.loadedLevelName ) { 
		
			case "Main" :
				
				break ; 
				
			case "Battle" : 
			Inventory_Manager = GameObject.Find( "Inventory_Manager" ) ; 
			UI_Sound_Manager = GameObject.Find( "UI_Sound_Manager" ) ; 
			ITMC = Inventory_Manager.GetComponent< Inventory_Manager_Cntr >() ; 
			
			// Only the main panel is fetched in Battle; the comparison panel is used only by code
			// gated on the Main scene.
			CanvasItemInfo = GameObject.Find( "CanvasItemInfo" ) ; 
			ItemInfoWindow = CanvasItemInfo.transform.Find( "ItemInfoWindow" ).gameObject ; 
			break ; 
		
			}
	}

	// 선택한 슬롯 저장
	public void SetSelectedSlot ( ) {
		// Clears both selection fields before storing this slot, so any Bottom_Item left from an
		// earlier selection stays null afterwards.
		ITMC.Selected_Slot = null ; 
		ITMC.Bottom_Item = null ; 

		ITMC.Selected_Slot = gameObject ; 

	}

	// 아이템이 든 상자를 먹었을 때 인벤에 상자를 연 아이템 생성
	public void OpenItemBox ( string ItemClass ) {
		arr.Clear() ; 
		
		arr.Add( "ItemBoxOpen" ) ; 
		Sound_Manager.SendMessage( "CallClip",	 arr ) ; 

		Item NewItem = Item_Manager.GetComponent< Item_Manager_Cntr >().MakeItemByClass( ItemClass, string.Empty ) ; 
		// Overwriting the same key consumes the box; the slot now holds only the new item's
		// string.
		ObscuredPrefs.SetString( SlotName, NewItem.GetItemInfoByString() ) ; 

		// Sent after the prefs write, so the inventory that opens already reads the new item.
		Inventory_Manager.SendMessage( "OpenInventory" ) ; 

	}

	/// <summary>
	/// Fills and shows the info panel for this slot's item. ItemType drives the detail: "Reward"
	/// blanks damage values, options, upgrade rows and equip buttons; "Item" enables lock, throw,
	/// upgrade controls and the upgrade-level badge; any other value shows stats without those
	/// controls.
	/// </summary>
	public void OpenItemInfoWindow ( string ItemType ) {
		// Any open set-info window is closed first so it doesn't stay next to the new panel.
		Item_Manager.GetComponent < Item_Manager_Cntr >().CloseSetInfoWindow() ; 

		// Typed copy of the same stored string; its int fields SetNo and UpgradeLevel are used
		// further down, while the panel text comes from the raw string.
		Item NewItem = GetItemInfo() ; 

		if ( NewItem.Type1.Equals( "Princess" ) ) {  // 공주 무기는 칸을 선택하지 않고 무기 슬롯애 정보창을 연다.
			
			// Princess weapons show no panel here; only Type2 is passed on to
			// "OpenPrincessStatus".
			Inventory_Manager.SendMessage( "OpenPrincessStatus", NewItem.Type2 ) ;
			
		} else if ( NewItem.Type1.Equals( "Box" ) ) {  // 선택한 아이템이 상자일 경우
			// Destroys every "Item"-tagged object whose Item_Cntr points at this slot, removing
			// the box's icon before the new item is written in its place.
			GameObject[] ItemList = GameObject.FindGameObjectsWithTag( "Item" ) ; 
			for ( int idx = 0 ; idx < ItemList.Length ; idx++ ) { 
				if ( ItemList[ idx ].GetComponent< Item_Cntr >().SlotName.Equals( SlotName ) ) { 
					Destroy( ItemList[ idx ] ) ; 
				}
			}

			// Box_1 to Box_6 map to the six item classes in order, e.g. "Box_3" opens a "Rare"
			// item; any other box code opens nothing.
			switch( NewItem.Code ) {
			case "Box_1" : 
					OpenItemBox( "Normal" ) ; 
				break ; 
			case "Box_2" : 
					OpenItemBox( "Magic" ) ; 
				break ; 
			case "Box_3" : 
					OpenItemBox( "Rare" ) ; 
				break ; 
			case "Box_4" : 
					OpenItemBox( "Epic" ) ; 
				break ; 
			case "Box_5" : 
					OpenItemBox( "Legend" ) ; 
				break ; 
			case "Box_6" : 
					OpenItemBox( "Artifact" ) ; 
				break ; 
			}
		} else if ( ObscuredPrefs.GetString( SlotName ) != string.Empty ) { 
			arr.Clear() ; 
			
			arr.Add ( "ButtonClick_1" ) ; 
			UI_Sound_Manager.SendMessage ( "CallClip", arr ) ; 

			// Records this slot on the controller as the source of the info panel now open.
			ITMC.ItemInfoSlot = gameObject ; 

			if ( SlotName.IndexOf( "Inv_" ) != -1 || SlotName.IndexOf( "InvPrincess" ) != -1 ) {  // if SlotName contains "Inv_" ( non indexOf( "Inv_", 0 ) because slotname is always no index 0 )
				ITMC.NotNew() ; 
			}

			// The panel is shared by all slots, so option rows 1 to 5, the damage-type label and
			// the description are hidden first; each is shown again only if the current item
			// supplies it, otherwise the last item's rows would remain.
			for ( int idx = 1 ; idx < 6 ; idx++ ) { 
				ItemInfoWindow.transform.Find( "Img_Arrow_" + idx ).gameObject.SetActive( false ) ; 
				ItemInfoWindow.transform.Find( "Txt_Option_" + idx ).gameObject.SetActive( false ) ; 
			}
			ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( false ) ; 
			ItemInfoWindow.transform.Find( "Txt_Desc" ).gameObject.SetActive( false ) ; 

			string ItemInfo = string.Empty ; 



			// One local per key. The parse runs in stored order, so an OptionN name must come
			// before its OptionValueN, and Code before Type1, or those later entries are built
			// from an empty string.
			string Code = string.Empty ; 
			string SetNo = string.Empty ; 
			string Name = string.Empty ; 
			string Type1 = string.Empty ; 
			string Type2 = string.Empty ; 
			string Class = string.Empty ; 
			
			string Value = string.Empty ; 
			string UpgradeValue = string.Empty ; 
			string Option1 = string.Empty ; 
			string OptionValue1 = string.Empty ; 
			string Option2 = string.Empty ; 
			string OptionValue2 = string.Empty ; 
			string Option3 = string.Empty ; 
			string OptionValue3 = string.Empty ; 
			string Option4 = string.Empty ; 
			string OptionValue4 = string.Empty ; 
			string Option5 = string.Empty ; 
			string OptionValue5 = string.Empty ; 
			string Desc = string.Empty ; 
			string Lock_YN = string.Empty ; 
			string UpgradeCanCount = string.Empty ; 
			string UpgradeLevel = string.Empty ; 
			
			// Every entry must contain ':'; only the part after the first ':' is read, so a value
			// that itself holds ':' is cut short.
			ItemInfo = ObscuredPrefs.GetString( SlotName ) ; 

			// Example: "Code:C1|Name:N|Type1:Sword" splits into three entries, and each is split
			// again into key and value, e.g. ["Type1", "Sword"].
			string[] Items = ItemInfo.Split( '|' ) ; 
			
			
			for ( int idx2 = 0 ; idx2 < Items.Length ; idx2++ ) { 
				
				string[] Detail = Items[ idx2 ].Split( ':' ) ; 
				
				// Keys not listed here (such as Type3 or New_YN) are skipped, and so is an empty
				// entry left by a trailing '|'.
				switch ( Detail[ 0 ] ) { 
				case "Code" : 
					if ( Detail[ 1 ] != string.Empty ) {
						Code = Detail[ 1 ] ; 
					}
					
					break ; 
					
				case "SetNo" : 
					if ( Detail[ 1 ] != string.Empty ) {
						SetNo = Detail[ 1 ] ; 
					}
					break ; 
					
				case "Name" : 
					if ( Detail[ 1 ] != string.Empty ) {
						Name = Detail[ 1 ] ; 
						ItemInfoWindow.transform.Find( "Txt_ItemName" ).GetComponent< Text >().text = Name ; 
					}
					break ; 
					
				case "Type1" : 
					if ( Detail[ 1 ] != string.Empty ) {
						Type1 = Detail[ 1 ] ; 
						// The sprite path is built from Type1 and the Code read earlier, e.g.
						// Type1 "Sword" with Code "C1" loads "Sprite/Item/Sword/C1".
						ItemInfoWindow.transform.Find( "Img_Item" ).GetComponent< Image >().sprite = Resources.Load< Sprite >( "Sprite/Item/" + Type1 + "/" + Code ) ; 
						ItemInfoWindow.transform.Find( "Txt_ItemType_1" ).GetComponent< Text >().text = Common.getItemType1Name( Type1 ) ; 
						
						// 번역해서 출력해야하니까 타입별로 case 문 구성
						
						if ( ItemType != "Reward" ) { 
							
							// Weapon types get the physical-damage label and armor or accessory
							// types the physical-defence label; any other Type1 keeps the label
							// hidden from the reset above.
							switch ( Type1 ) { 
							case "Axe" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Claw" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Dagger" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "GreatSword" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Hammer" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Scythe" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "SniperGun" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Spear" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Sword" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Staff" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							// From here on every listed type is protective gear, so the defence
							// label text is used.
							case "Armor" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Helmet" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Belt" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Coat" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Gloves" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Shield" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Shoes" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Necklace" : 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							case "Ring" :
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
								ItemInfoWindow.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
								break ; 
							}
						}
					}
					
					break ; 
					
				case "Type2" : 
					if ( Detail[ 1 ] != string.Empty ) {
						Type2 = Detail[ 1 ] ; 
					}
					break ; 
					
				case "Class" : 
					if ( Detail[ 1 ] != string.Empty ) {
						Class = Detail[ 1 ] ; 
						// The same class color is used for the name text and the item border.
						ItemInfoWindow.transform.Find( "Txt_ItemName" ).GetComponent< Text >().color = Common.getItemClassColorTextAndBorder( Detail[ 1 ] ) ; 
						ItemInfoWindow.transform.Find( "Img_ItemBox" ).GetComponent< Image >().color = Common.getItemClassColorTextAndBorder( Detail[ 1 ] ) ; 
					}
					break ; 
				
				// For rewards the damage text is blanked instead of shown, so no value from an
				// earlier item stays visible.
				case "Value" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							Value = Detail[ 1 ] ; 
							ItemInfoWindow.transform.Find( "Txt_Damage" ).GetComponent< Text >().text = Value ; 
						}
					} else { 						
						ItemInfoWindow.transform.Find( "Txt_Damage" ).GetComponent< Text >().text = string.Empty ; 
					}
					
					break ; 
					
				// Adds the upgrade bonus after the base value written by the "Value" entry, so
				// "Value" must come first; e.g. Value "120" and UpgradeValue "15" give
				// "120<color=#1D9200FF>(+15)</color>", and "0" adds nothing.
				case "UpgradeValue" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty && Detail[ 1 ] != "0" ) {
							UpgradeValue = Detail[ 1 ] ; 
							Text bis = ItemInfoWindow.transform.Find( "Txt_Damage" ).GetComponent< Text >(); 
							bis.text = bis.text + "<color=#1D9200FF>(+" + UpgradeValue + ")</color>" ; 
						}
					} else { 						
						ItemInfoWindow.transform.Find( "Txt_Damage" ).GetComponent< Text >().text = string.Empty ; 
					}
					break ; 
					
				// The sign only picks the separator: a value above 0 gives " + ", zero or below
				// gives " - "; Common.getOptionValue formats the number. float.Parse throws on
				// text that isn't a number.
				case "OptionValue1" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							OptionValue1 = Detail[ 1 ] ; 
							
							if ( float.Parse( OptionValue1 ) > 0 ) { 
								ItemInfoWindow.transform.Find( "Txt_Option_1" ).GetComponent< Text >().text = Common.getOptionName( Option1 ) + " + " + Common.getOptionValue( Option1, OptionValue1 ) ; 
							} else { 
								ItemInfoWindow.transform.Find( "Txt_Option_1" ).GetComponent< Text >().text = Common.getOptionName( Option1 ) + " - " + Common.getOptionValue( Option1, OptionValue1 ) ; 
							}

							ItemInfoWindow.transform.Find( "Img_Arrow_1" ).gameObject.SetActive( true ) ; 
							ItemInfoWindow.transform.Find( "Txt_Option_1" ).gameObject.SetActive( true ) ; 
						}
					}
					break ; 
					
				// Only keeps the option name for the OptionValue1 entry that follows; nothing is
				// shown for the name alone.
				case "Option1" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							Option1 = Detail[ 1 ] ; 
						}
					}
					break ; 
					
				case "OptionValue2" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							OptionValue2 = Detail[ 1 ] ; 
							
							if ( float.Parse( OptionValue2 ) > 0 ) { 
								ItemInfoWindow.transform.Find( "Txt_Option_2" ).GetComponent< Text >().text = Common.getOptionName( Option2 ) + " + " + Common.getOptionValue( Option2, OptionValue2 ) ; 
							} else { 
								ItemInfoWindow.transform.Find( "Txt_Option_2" ).GetComponent< Text >().text = Common.getOptionName( Option2 ) + " - " + Common.getOptionValue( Option2, OptionValue2 ) ; 
							}

							ItemInfoWindow.transform.Find( "Img_Arrow_2" ).gameObject.SetActive( true ) ; 
							ItemInfoWindow.transform.Find( "Txt_Option_2" ).gameObject.SetActive( true ) ; 
						}
					}
					break ; 
					
				case "Option2" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							Option2 = Detail[ 1 ] ; 
						}
					}
					break ; 
					
				case "OptionValue3" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							OptionValue3 = Detail[ 1 ] ; 
							
							if ( float.Parse( OptionValue3 ) > 0 ) { 
								ItemInfoWindow.transform.Find( "Txt_Option_3" ).GetComponent< Text >().text = Common.getOptionName( Option3 ) + " + " + Common.getOptionValue( Option3, OptionValue3 ) ; 
							} else { 
								ItemInfoWindow.transform.Find( "Txt_Option_3" ).GetComponent< Text >().text = Common.getOptionName( Option3 ) + " - " + Common.getOptionValue( Option3, OptionValue3 ) ; 
							}

							ItemInfoWindow.transform.Find( "Img_Arrow_3" ).gameObject.SetActive( true ) ; 
							ItemInfoWindow.transform.Find( "Txt_Option_3" ).gameObject.SetActive( true ) ; 
						}
					}
					break ; 
					
				case "Option3" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							Option3 = Detail[ 1 ] ; 
						}
					}
					break ; 
					
				case "OptionValue4" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							OptionValue4 = Detail[ 1 ] ; 
							
							if ( float.Parse( OptionValue4 ) > 0 ) { 
								ItemInfoWindow.transform.Find( "Txt_Option_4" ).GetComponent< Text >().text = Common.getOptionName( Option4 ) + " + " + Common.getOptionValue( Option4, OptionValue4 ) ; 
							} else { 
								ItemInfoWindow.transform.Find( "Txt_Option_4" ).GetComponent< Text >().text = Common.getOptionName( Option4 ) + " - " + Common.getOptionValue( Option4, OptionValue4 ) ; 
							}

							ItemInfoWindow.transform.Find( "Img_Arrow_4" ).gameObject.SetActive( true ) ; 
							ItemInfoWindow.transform.Find( "Txt_Option_4" ).gameObject.SetActive( true ) ; 
						}
					}
					break ; 
					
				case "Option4" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							Option4 = Detail[ 1 ] ; 
						}
					}
					break ; 
					
				case "OptionValue5" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							OptionValue5 = Detail[ 1 ] ; 
							
							if ( float.Parse( OptionValue5 ) > 0 ) { 
								ItemInfoWindow.transform.Find( "Txt_Option_5" ).GetComponent< Text >().text = Common.getOptionName( Option5 ) + " + " + Common.getOptionValue( Option5, OptionValue5 ) ; 
							} else { 
								ItemInfoWindow.transform.Find( "Txt_Option_5" ).GetComponent< Text >().text = Common.getOptionName( Option5 ) + " - " + Common.getOptionValue( Option5, OptionValue5 ) ; 
							}
							ItemInfoWindow.transform.Find( "Img_Arrow_5" ).gameObject.SetActive( true ) ; 
							ItemInfoWindow.transform.Find( "Txt_Option_5" ).gameObject.SetActive( true ) ; 
						}
					}
					break ; 
					
				case "Option5" : 
					if ( ItemType != "Reward" ) { 
						if ( Detail[ 1 ] != string.Empty ) {
							Option5 = Detail[ 1 ] ; 
						}
					}
					break ; 
					
				// The stored text marks line breaks with the word "nextline", which is turned into
				// real newlines here.
				case "Desc" : 
					if ( Detail[ 1 ] != string.Empty ) {
						Desc = Detail[ 1 ] ; 
						ItemInfoWindow.transform.Find( "Txt_Desc" ).GetComponent< Text >().text = Desc.Replace ("nextline", "\n");
						ItemInfoWindow.transform.Find( "Txt_Desc" ).gameObject.SetActive( true ) ; 
					}
					break ; 

				// Lock controls appear only for "Item": "Y" shows the locked button and hides
				// throw-away; any other non-empty value shows the unlocked button and allows
				// throwing. Other ItemType values hide all three.
				case "Lock_YN" : 

					if ( ItemType.Equals( "Item" ) ) { 

						if ( Detail[ 1 ] != string.Empty ) {
							Lock_YN = Detail[ 1 ] ; 

							if ( Lock_YN.Equals( "Y" ) ) { 
								ItemInfoWindow.transform.Find( "Button_Lock_On" ).gameObject.SetActive( true ) ; 
								ItemInfoWindow.transform.Find( "Button_Lock_Off" ).gameObject.SetActive( false ) ; 
								ItemInfoWindow.transform.Find( "Button_ThrowItem" ).gameObject.SetActive( false ) ; 
							} else { 
								ItemInfoWindow.transform.Find( "Button_Lock_On" ).gameObject.SetActive( false ) ; 
								ItemInfoWindow.transform.Find( "Button_Lock_Off" ).gameObject.SetActive( true ) ; 
								ItemInfoWindow.transform.Find( "Button_ThrowItem" ).gameObject.SetActive( true ) ; 
							}
						}
					} else { 
						ItemInfoWindow.transform.Find( "Button_Lock_On" ).gameObject.SetActive( false ) ; 
						ItemInfoWindow.transform.Find( "Button_Lock_Off" ).gameObject.SetActive( false ) ; 
						ItemInfoWindow.transform.Find( "Button_ThrowItem" ).gameObject.SetActive( false ) ; 
					}
					break ; 
					
				// The count is kept for every ItemType but shown only for non-rewards, where it is
				// also parsed as an int.
				case "UpgradeCanCount" : 
					
					UpgradeCanCount = Detail[ 1 ] ; 
					
					if ( ItemType != "Reward" ) { 
						ItemInfoWindow.transform.Find( "Txt_Upgrade" ).GetComponent< Text >().text = LC.GetText( "UPGRADE_CAN_COUNT" ) + " : " + Detail[ 1 ] ; 
						ItemInfoWindow.transform.Find( "Txt_Upgrade" ).gameObject.SetActive( true ) ; 

						if ( ItemType.Equals( "Item" ) ) { 
							ItemInfoWindow.transform.Find( "Button_Upgrade" ).gameObject.SetActive( true ) ;   
							ItemInfoWindow.transform.Find( "Img_Arrow_Upgrade" ).gameObject.SetActive( true ) ; 
						} else { 
							ItemInfoWindow.transform.Find( "Button_Upgrade" ).gameObject.SetActive( false ) ; 
							ItemInfoWindow.transform.Find( "Img_Arrow_Upgrade" ).gameObject.SetActive( false ) ; 
						}

						// No remaining upgrades hides the upgrade button even for "Item"; e.g. "0"
						// shows "... : 0" with the button off.
						if ( int.Parse( UpgradeCanCount ) <= 0 ) { 
							ItemInfoWindow.transform.Find( "Button_Upgrade" ).gameObject.SetActive( false ) ; 
						}
					} else { 
						ItemInfoWindow.transform.Find( "Img_Arrow_Upgrade" ).gameObject.SetActive( false ) ; 
						ItemInfoWindow.transform.Find( "Txt_Upgrade" ).gameObject.SetActive( false ) ; 
						ItemInfoWindow.transform.Find( "Button_Upgrade" ).gameObject.SetActive( false ) ; 
					}
					break ; 
					
				// Text comes from the raw string while the color comes from NewItem.UpgradeLevel
				// parsed by GetItemInfo; e.g. "3" shows "+3", and "0" or empty hides the badge.
				case "UpgradeLevel" : 
					UpgradeLevel = Detail[ 1 ] ; 
					
					if ( ItemType.Equals( "Item" ) ) { 
						if ( Detail[ 1 ] != string.Empty && Detail[ 1 ] != "0" ) {
							ItemInfoWindow.transform.Find( "Txt_UpgradeLevel" ).GetComponent< Text >().color = Common.getItemUpgradeassColorText( NewItem.UpgradeLevel ) ; 
							ItemInfoWindow.transform.Find( "Txt_UpgradeLevel" ).GetComponent< Text >().text = "+" + UpgradeLevel ; 
							ItemInfoWindow.transform.Find( "Txt_UpgradeLevel" ).gameObject.SetActive( true ) ; 
						} else { 
							ItemInfoWindow.transform.Find( "Txt_UpgradeLevel" ).gameObject.SetActive( false ) ; 
						}
					} else { 
						ItemInfoWindow.transform.Find( "Txt_UpgradeLevel" ).gameObject.SetActive( false ) ; 
					}
					break ; 
					
				}
			}
			
			
			
			# region SetInfo Button
			// A set number of 0 means no set, so the set button hides; otherwise the number is
			// handed to the inventory controller, and CloseItemInfoWindow resets it to 0.
			if ( NewItem.SetNo.Equals( 0 ) ) { 
				ItemInfoWindow.transform.Find( "Button_SetInfo" ).gameObject.SetActive( false ) ; 
			} else { 				
				ItemInfoWindow.transform.Find( "Button_SetInfo" ).gameObject.SetActive( true ) ; 
				Inventory_Manager.GetComponent< Inventory_Manager_Cntr >().SelectedMaterialNo = NewItem.SetNo ; 
			}
			# endregion  
			
			
			
			# region Equip, UnEquip Button
			// A slot whose own object name contains "InvPrincess" is an equipped slot, so only
			// unequip is offered; other slots offer equip only while a princess type is selected
			// on the controller.
			if ( gameObject.name.IndexOf( "InvPrincess" ) != -1 ) { 
				ItemInfoWindow.transform.Find( "Button_UnEquip" ).gameObject.SetActive( true ) ; 
				ItemInfoWindow.transform.Find( "Button_Equip" ).gameObject.SetActive( false ) ; 
			} else { 
				ItemInfoWindow.transform.Find( "Button_UnEquip" ).gameObject.SetActive( false ) ; 
				
				if ( Inventory_Manager.GetComponent< Inventory_Manager_Cntr >().InvPrincessType != string.Empty ) { 
					ItemInfoWindow.transform.Find( "Button_Equip" ).gameObject.SetActive( true ) ; 
					ITMC.SendMessage( "ShowEquipSlot" ) ;
				} else { 
					ItemInfoWindow.transform.Find( "Button_Equip" ).gameObject.SetActive( false ) ; 
				}
			}
			# endregion 
			
			
			# region PlayerBottom ItemInfo 에서는 변경(장착, 해제)할 수 없다. 
			// Runs after the equip block so that rewards override whatever it turned on.
			if ( ItemType.Equals( "Reward" ) ) { 
				CanvasItemInfo.transform.Find( "ItemInfoWindow" ).Find( "Button_Equip" ).gameObject.SetActive( false ) ; 
				CanvasItemInfo.transform.Find( "ItemInfoWindow" ).Find( "Button_UnEquip" ).gameObject.SetActive( false ) ; 
			}
			# endregion 
			
			
			
			# region 인벤슬롯인 경우 
			// Only the panel's local x changes: equipped slots put it at 300 in the princess
			// screen or -300 otherwise, slots under a "GetItem" parent keep it where it is, and
			// all other slots put it at 300.
			if ( transform.parent.name.IndexOf( "InvPrincess" ) != -1 ) {  // 공주 인벤슬롯인 경우 정보창 위치를 조정한다.
				if ( ITMC.UpgradeType.Equals( "Princess" ) ) {  // 공주
					ItemInfoWindow.transform.localPosition = new Vector3( 300, ItemInfoWindow.transform.localPosition.y, ItemInfoWindow.transform.localPosition.z ) ; 
				} else {  // 아이템 강화일 경우
					ItemInfoWindow.transform.localPosition = new Vector3( -300, ItemInfoWindow.transform.localPosition.y, ItemInfoWindow.transform.localPosition.z ) ; 
				}				
			} else if ( transform.parent.name.IndexOf( "GetItem" ) != -1 ) {  // 모험 보상 선택화면일 경우 정보창 위치를 조정하지 않는다. 
				// do nothing
			} else { 
				ItemInfoWindow.transform.localPosition = new Vector3( 300, ItemInfoWindow.transform.localPosition.y, ItemInfoWindow.transform.localPosition.z ) ; 
			}
			# endregion 
			

			
			// Shown only after every field and button is set, so the panel never appears with
			// half-filled content.
			ItemInfoWindow.SetActive( true ) ; 
			
			
			# region 준비할 공주가 착용하고 있는 장비와의 성능비교
			// Defaults stay in place when no equipped slot is found, so CompareItem holds an empty
			// Item and the Type1 match below fails unless Type1 is also empty.
			Item CompareItem = new Item() ; 
			string CompareSlot = string.Empty ; 
			// Comparison runs only in Main with a princess type selected; these are also the only
			// conditions under which the comparison panel is touched.
			if ( Application.loadedLevelName.Equals( "Main" ) && Inventory_Manager.GetComponent< Inventory_Manager_Cntr >().InvPrincessType != string.Empty ) {
			
				// Walks every slot name in Data_Manager_Cntr.ItemSlotType. Each one found under
				// CanvasInv/InvPrincess replaces CompareItem and CompareSlot, and the Type1 check
				// below runs on each pass against the latest found item.
				for ( int idx0 = 0 ; idx0 < Data_Manager_Cntr.ItemSlotType.Length ; idx0++ ) { 
					
					if ( Type1.Equals( "Sword" ) || Type1.Equals( "SniperGun" ) ) { 
						// Sword and SniperGun items skip the first sub-weapon slot, so they are
						// compared against the other equipped slots.
						if ( Data_Manager_Cntr.ItemSlotType[ idx0 ].IndexOf( "InvPrincessSubWeapon_1" ) != -1 ) { 
							continue ; 
						}
					}
										
					// Each pass looks up CanvasInv and InvPrincess again by name, so both must be
					// in the scene while this runs.
					if ( GameObject.Find( "CanvasInv" ).transform.Find( "InvPrincess" ).transform.Find( Data_Manager_Cntr.ItemSlotType[ idx0 ] ) != null ) { 
						
						CompareItem = GameObject.Find( "CanvasInv" ).transform.Find( "InvPrincess" ).transform.Find( Data_Manager_Cntr.ItemSlotType[ idx0 ] ).GetComponent< Slot_Cntr >().GetItemInfo() ; 
						CompareSlot = Data_Manager_Cntr.ItemSlotType[ idx0 ] ; 
						

					// Scans the equipped-item objects and stores on the controller the one whose
					// Type1 matches ITMC.ItemInfoItem; with several matches the last child wins.
					// ITMC.ItemInfoItem must already hold an Item_Cntr.
					for(int idx = 0; idx < GameObject.Find("CanvasInv").transform.Find("InvPrincess").childCount; idx++)
					{
						if(GameObject.Find("CanvasInv").transform.Find("InvPrincess").GetChild(idx).tag.Equals("Item"))
						{
							if(GameObject.Find("CanvasInv").transform.Find("InvPrincess").GetChild(idx).GetComponent<Item_Cntr>().GetItemInfo().Type1.Equals(ITMC.ItemInfoItem.GetComponent<Item_Cntr>().GetItemInfo().Type1))	
							{
								ITMC.ItemInfoItem_Princess = GameObject.Find("CanvasInv").transform.Find("InvPrincess").GetChild(idx).gameObject;
							}
						}
					

					}
					}




						if ( Type1.Equals( CompareItem.Type1 ) ) {
							// The comparison panel opens only for slots whose own name contains
							// "Inv_"; equipped or reward slots show just the main panel.
							if ( transform.name.IndexOf( "Inv_" ) != -1 ) { 
								

								// Records the equipped slot being compared so the controller knows
								// which slot the second panel stands for.
								ITMC.ItemInfoSlot_Princess = GameObject.Find( "CanvasInv" ).transform.Find( "InvPrincess" ).transform.Find( CompareSlot ).gameObject ; 
								
								// Reuses ItemInfo to hold the equipped item serialized back to
								// string form, which is then parsed the same way as the clicked
								// item.
								ItemInfo = CompareItem.GetItemInfoByString() ; 

								// The comparison panel is shared as well, so its option rows, the
								// damage-type label and the description are hidden first.
								for ( int idx3 = 1 ; idx3 < 6 ; idx3++ ) { 
									ItemInfoWindow_Princess.transform.Find( "Img_Arrow_" + idx3 ).gameObject.SetActive( false ) ; 
									ItemInfoWindow_Princess.transform.Find( "Txt_Option_" + idx3 ).gameObject.SetActive( false ) ; 
								}
								ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( false ) ; 
								ItemInfoWindow_Princess.transform.Find( "Txt_Desc" ).gameObject.SetActive( false ) ; 
								// Parallel locals for the comparison pass; the same rule holds
								// that OptionN must come before OptionValueN and Code before
								// Type1.
								string Code2 = string.Empty ; 
								string SetNo2 = string.Empty ; 
								string Name2 = string.Empty ; 
								string Type12 = string.Empty ; 
								string Type22 = string.Empty ; 
								string Class2 = string.Empty ; 
								
								string Value2 = string.Empty ; 
								string UpgradeValue2 = string.Empty ; 
								string Option12 = string.Empty ; 
								string OptionValue12 = string.Empty ; 
								string Option22 = string.Empty ; 
								string OptionValue22 = string.Empty ; 
								string Option32 = string.Empty ; 
								string OptionValue32 = string.Empty ; 
								string Option42 = string.Empty ; 
								string OptionValue42 = string.Empty ; 
								string Option52 = string.Empty ; 
								string OptionValue52 = string.Empty ; 
								string Desc2 = string.Empty ; 
								string UpgradeCanCount2 = string.Empty ; 
								string UpgradeLevel2 = string.Empty ; 
								
								string[] Items2 = ItemInfo.Split( '|' ) ; 
								
								
								for ( int idx2 = 0 ; idx2 < Items2.Length ; idx2++ ) { 
									
									string[] Detail2 = Items2[ idx2 ].Split( ':' ) ; 
									
									// Same key handling as the first pass but aimed at the
									// comparison panel. ItemType is still the caller's argument,
									// so the Reward and Item rules for the clicked item also apply
									// to the equipped one.
									switch ( Detail2[ 0 ] ) { 
									case "Code" : 
										if ( Detail2[ 1 ] != string.Empty ) {
											Code2 = Detail2[ 1 ] ; 
										}
										
										break ; 
										
									case "SetNo" : 
										if ( Detail2[ 1 ] != string.Empty ) {
											SetNo2 = Detail2[ 1 ] ; 
										}
										break ; 
										
									case "Name" : 
										if ( Detail2[ 1 ] != string.Empty ) {
											Name2 = Detail2[ 1 ] ; 
											ItemInfoWindow_Princess.transform.Find( "Txt_ItemName" ).GetComponent< Text >().text = Name2 ; 
										}
										break ; 
										
									case "Type1" : 
										if ( Detail2[ 1 ] != string.Empty ) {
											Type12 = Detail2[ 1 ] ; 
											ItemInfoWindow_Princess.transform.Find( "Img_Item" ).GetComponent< Image >().sprite = Resources.Load< Sprite >( "Sprite/Item/" + Type12 + "/" + Code2 ) ; 
											ItemInfoWindow_Princess.transform.Find( "Txt_ItemType_1" ).GetComponent< Text >().text = Common.getItemType1Name( Type12 ) ; 
											
											// 번역해서 출력해야하니까 타입별로 case 문 구성
											
											if ( ItemType != "Reward" ) { 
												
												// Same label choice as the first pass: weapons get
												// the damage label and gear the defence label.
												switch ( Type12 ) { 
												case "Axe" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Claw" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Dagger" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "GreatSword" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Hammer" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Scythe" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "SniperGun" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Spear" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Sword" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Staff" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Damage" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Armor" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Helmet" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Belt" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Coat" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Gloves" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Shield" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Shoes" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Necklace" : 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												case "Ring" :
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).GetComponent< Text >().text = LC.GetText( "OPTION_NAME_Physics_Defence" ) ; 
													ItemInfoWindow_Princess.transform.Find( "Txt_DamageType" ).gameObject.SetActive( true ) ; 
													break ; 
												}
											}
										}
										
										break ; 
										
									case "Type2" : 
										if ( Detail2[ 1 ] != string.Empty ) {
											Type22 = Detail2[ 1 ] ; 
										}
										break ; 
										
									case "Class" : 
										if ( Detail2[ 1 ] != string.Empty ) {
											Class2 = Detail2[ 1 ] ; 
											ItemInfoWindow_Princess.transform.Find( "Txt_ItemName" ).GetComponent< Text >().color = Common.getItemClassColorTextAndBorder( Detail2[ 1 ] ) ; 
											ItemInfoWindow_Princess.transform.Find( "Img_ItemBox" ).GetComponent< Image >().color = Common.getItemClassColorTextAndBorder( Detail2[ 1 ] ) ; 
										}
										break ; 
										
									case "Value" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												Value2 = Detail2[ 1 ] ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_Damage" ).GetComponent< Text >().text = Value2 ; 
											}
										} else { 						
											ItemInfoWindow_Princess.transform.Find( "Txt_Damage" ).GetComponent< Text >().text = string.Empty ; 
										}
										
										break ; 
										
									// As in the first pass, the bonus is added after the base
									// value already in the comparison panel's damage text.
									case "UpgradeValue" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty && Detail2[ 1 ] != "0" ) {
												UpgradeValue2 = Detail2[ 1 ] ; 
												Text bis = ItemInfoWindow_Princess.transform.Find( "Txt_Damage" ).GetComponent< Text >(); 
												bis.text = bis.text + "<color=#1D9200FF>(+" + UpgradeValue2 + ")</color>" ; 
											}
										} else { 						
											ItemInfoWindow_Princess.transform.Find( "Txt_Damage" ).GetComponent< Text >().text = string.Empty ; 
										}
										break ; 
										
									// The sign of the value picks " + " or " - ", as in the first
									// pass.
									case "OptionValue1" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												OptionValue12 = Detail2[ 1 ] ; 
												
												if ( float.Parse( OptionValue12 ) > 0 ) { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_1" ).GetComponent< Text >().text = Common.getOptionName( Option12 ) + " + " + Common.getOptionValue( Option12, OptionValue12 ) ; 
												} else { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_1" ).GetComponent< Text >().text = Common.getOptionName( Option12 ) + " - " + Common.getOptionValue( Option12, OptionValue12 ) ; 
												}
												ItemInfoWindow_Princess.transform.Find( "Img_Arrow_1" ).gameObject.SetActive( true ) ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_Option_1" ).gameObject.SetActive( true ) ; 
											}
										}
										break ; 
										
									case "Option1" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												Option12 = Detail2[ 1 ] ; 
											}
										}
										break ; 
										
									case "OptionValue2" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												OptionValue22 = Detail2[ 1 ] ; 
												
												if ( float.Parse( OptionValue22 ) > 0 ) { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_2" ).GetComponent< Text >().text = Common.getOptionName( Option22 ) + " + " + Common.getOptionValue( Option22, OptionValue22 ) ; 
												} else { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_2" ).GetComponent< Text >().text = Common.getOptionName( Option22 ) + " - " + Common.getOptionValue( Option22, OptionValue22 ) ; 
												}
												ItemInfoWindow_Princess.transform.Find( "Img_Arrow_2" ).gameObject.SetActive( true ) ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_Option_2" ).gameObject.SetActive( true ) ; 
											}
										}
										break ; 
										
									case "Option2" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												Option22 = Detail2[ 1 ] ; 
											}
										}
										break ; 
										
									case "OptionValue3" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												OptionValue32 = Detail2[ 1 ] ; 
												
												if ( float.Parse( OptionValue32 ) > 0 ) { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_3" ).GetComponent< Text >().text = Common.getOptionName( Option32 ) + " + " + Common.getOptionValue( Option32, OptionValue32 ) ; 
												} else { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_3" ).GetComponent< Text >().text = Common.getOptionName( Option32 ) + " - " + Common.getOptionValue( Option32, OptionValue32 ) ; 
												}
												ItemInfoWindow_Princess.transform.Find( "Img_Arrow_3" ).gameObject.SetActive( true ) ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_Option_3" ).gameObject.SetActive( true ) ; 
											}
										}
										break ; 
										
									case "Option3" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												Option32 = Detail2[ 1 ] ; 
											}
										}
										break ; 
										
									case "OptionValue4" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												OptionValue42 = Detail2[ 1 ] ; 
												
												if ( float.Parse( OptionValue42 ) > 0 ) { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_4" ).GetComponent< Text >().text = Common.getOptionName( Option42 ) + " + " + Common.getOptionValue( Option42, OptionValue42 ) ; 
												} else { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_4" ).GetComponent< Text >().text = Common.getOptionName( Option42 ) + " - " + Common.getOptionValue( Option42, OptionValue42 ) ; 
												}
												ItemInfoWindow_Princess.transform.Find( "Img_Arrow_4" ).gameObject.SetActive( true ) ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_Option_4" ).gameObject.SetActive( true ) ; 
											}
										}
										break ; 
										
									case "Option4" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												Option42 = Detail2[ 1 ] ; 
											}
										}
										break ; 
										
									case "OptionValue5" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												OptionValue52 = Detail2[ 1 ] ; 
												
												if ( float.Parse( OptionValue52 ) > 0 ) { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_5" ).GetComponent< Text >().text = Common.getOptionName( Option52 ) + " + " + Common.getOptionValue( Option52, OptionValue52 ) ; 
												} else { 
													ItemInfoWindow_Princess.transform.Find( "Txt_Option_5" ).GetComponent< Text >().text = Common.getOptionName( Option52 ) + " - " + Common.getOptionValue( Option52, OptionValue52 ) ; 
												}
												ItemInfoWindow_Princess.transform.Find( "Img_Arrow_5" ).gameObject.SetActive( true ) ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_Option_5" ).gameObject.SetActive( true ) ; 
											}
										}
										break ; 
										
									case "Option5" : 
										if ( ItemType != "Reward" ) { 
											if ( Detail2[ 1 ] != string.Empty ) {
												Option52 = Detail2[ 1 ] ; 
											}
										}
										break ; 
										
									case "Desc" : 
										if ( Detail2[ 1 ] != string.Empty ) {
											Desc2 = Detail2[ 1 ] ; 
											ItemInfoWindow_Princess.transform.Find( "Txt_Desc" ).GetComponent< Text >().text = Desc2.Replace ("nextline", "\n");
											ItemInfoWindow_Princess.transform.Find( "Txt_Desc" ).gameObject.SetActive( true ) ; 
										}
										break ; 
										
									// Writes into the outer Lock_YN, which the first pass no
									// longer needs at this point.
									case "Lock_YN" : 
										
										if ( ItemType.Equals( "Item" ) ) { 
											
											if ( Detail2[ 1 ] != string.Empty ) {
												Lock_YN = Detail2[ 1 ] ; 
												
												if ( Lock_YN.Equals( "Y" ) ) { 
													ItemInfoWindow_Princess.transform.Find( "Button_Lock_On" ).gameObject.SetActive( true ) ; 
													ItemInfoWindow_Princess.transform.Find( "Button_Lock_Off" ).gameObject.SetActive( false ) ; 
													ItemInfoWindow_Princess.transform.Find( "Button_ThrowItem" ).gameObject.SetActive( false ) ; 
												} else { 
													ItemInfoWindow_Princess.transform.Find( "Button_Lock_On" ).gameObject.SetActive( false ) ; 
													ItemInfoWindow_Princess.transform.Find( "Button_Lock_Off" ).gameObject.SetActive( true ) ; 
													ItemInfoWindow_Princess.transform.Find( "Button_ThrowItem" ).gameObject.SetActive( true ) ; 
												}
											}
										} else { 
											ItemInfoWindow_Princess.transform.Find( "Button_Lock_On" ).gameObject.SetActive( false ) ; 
											ItemInfoWindow_Princess.transform.Find( "Button_Lock_Off" ).gameObject.SetActive( false ) ; 
											ItemInfoWindow_Princess.transform.Find( "Button_ThrowItem" ).gameObject.SetActive( false ) ; 
										}
										break ; 
										
									// A count of 0 or less hides the comparison panel's upgrade
									// button.
									case "UpgradeCanCount" : 
										
										UpgradeCanCount2 = Detail2[ 1 ] ; 
										
										if ( ItemType != "Reward" ) { 
											ItemInfoWindow_Princess.transform.Find( "Txt_Upgrade" ).GetComponent< Text >().text = LC.GetText( "UPGRADE_CAN_COUNT" ) + " : " + Detail2[ 1 ] ; 
											ItemInfoWindow_Princess.transform.Find( "Txt_Upgrade" ).gameObject.SetActive( true ) ; 
											
											if ( ItemType.Equals( "Item" ) ) { 
												ItemInfoWindow_Princess.transform.Find( "Button_Upgrade" ).gameObject.SetActive( true ) ;   
												ItemInfoWindow_Princess.transform.Find( "Img_Arrow_Upgrade" ).gameObject.SetActive( true ) ; 
											} else { 
												ItemInfoWindow_Princess.transform.Find( "Button_Upgrade" ).gameObject.SetActive( false ) ; 
												ItemInfoWindow_Princess.transform.Find( "Img_Arrow_Upgrade" ).gameObject.SetActive( false ) ; 
											}
											
											if ( int.Parse( UpgradeCanCount2 ) <= 0 ) { 
												ItemInfoWindow_Princess.transform.Find( "Button_Upgrade" ).gameObject.SetActive( false ) ; 
											}
										} else { 
											ItemInfoWindow_Princess.transform.Find( "Img_Arrow_Upgrade" ).gameObject.SetActive( false ) ; 
											ItemInfoWindow_Princess.transform.Find( "Txt_Upgrade" ).gameObject.SetActive( false ) ; 
											ItemInfoWindow_Princess.transform.Find( "Button_Upgrade" ).gameObject.SetActive( false ) ; 
										}
										break ; 
										
									case "UpgradeLevel" : 
										UpgradeLevel2 = Detail2[ 1 ] ; 
										
										if ( ItemType.Equals( "Item" ) ) { 
											if ( Detail2[ 1 ] != string.Empty && Detail2[ 1 ] != "0" ) {
												// The badge color comes from the typed CompareItem,
												// the text from the raw string.
												ItemInfoWindow_Princess.transform.Find( "Txt_UpgradeLevel" ).GetComponent< Text >().color = Common.getItemUpgradeassColorText( CompareItem.UpgradeLevel ) ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_UpgradeLevel" ).GetComponent< Text >().text = "+" + UpgradeLevel2 ; 
												ItemInfoWindow_Princess.transform.Find( "Txt_UpgradeLevel" ).gameObject.SetActive( true ) ; 
											} else { 
												ItemInfoWindow_Princess.transform.Find( "Txt_UpgradeLevel" ).gameObject.SetActive( false ) ; 
											}
										} else { 
											ItemInfoWindow_Princess.transform.Find( "Txt_UpgradeLevel" ).gameObject.SetActive( false ) ; 
										}
										break ; 
										
									}
								}

								
								// The compared item is equipped, so its panel always offers
								// unequip.
								ItemInfoWindow_Princess.transform.Find( "Button_UnEquip" ).gameObject.SetActive( true ) ; 

								ItemInfoWindow_Princess.SetActive( true ) ; 
								
							}
						}
				}
			}
			# endregion 
			
		}
	
	}
	
	/// <summary>
	/// Hides the main panel and clears the set number stored when it opened, so a later panel
	/// doesn't inherit it.
	/// </summary>
	public void CloseItemInfoWindow ( ) {
		
		ItemInfoWindow.SetActive( false ) ; 
		Inventory_Manager.GetComponent< Inventory_Manager_Cntr >().SelectedMaterialNo = 0 ; 
	}

	/// <summary>
	/// Hides only the comparison panel; the main panel and the stored set number are left as they
	/// are.
	/// </summary>
	public void CloseItemInfoWindow_Princess ( ) {
		
		ItemInfoWindow_Princess.SetActive( false ) ; 
	}
	
	/// <summary>
	/// Parses this slot's stored string into a new Item. SetNo, UpgradeCanCount and UpgradeLevel
	/// are read with int.Parse; Value, UpgradeValue and OptionValue1 to 5 with float.Parse; the
	/// rest are copied as text. Entries with empty values leave the Item's defaults. If the stored
	/// string is empty, the split gives one empty entry that matches no key, so an unfilled Item is
	/// returned.
	/// </summary>
	public Item GetItemInfo ( ) {
		
		// output 
		string ItemInfo = ObscuredPrefs.GetString( SlotName ) ; 
		Item item = new Item ( ) ; 
		
		
		// Uses the same '|' and ':' format as OpenItemInfoWindow, so both must change together if
		// the storage format changes.
		string[] Items = ItemInfo.Split( '|' ) ; 

		
		for ( int idx2 = 0 ; idx2 < Items.Length ; idx2++ ) { 
			
			string[] Detail = Items[ idx2 ].Split( ':' ) ; 
			
			switch ( Detail[ 0 ] ) { 
			case "Code" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Code = Detail[ 1 ] ; 
				}
				
				break ; 
				
			case "SetNo" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.SetNo = int.Parse( Detail[ 1 ] ) ; 
				}
				break ; 
				
			case "Name" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Name = Detail[ 1 ] ; 

				}
				break ; 
				
			case "Type1" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Type1 = Detail[ 1 ] ; 

				}
				
				break ; 
				
			case "Type2" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Type2 = Detail[ 1 ] ; 

				}
				break ; 
				
			// Type3 and New_YN are read here although the info panel never shows them.
			case "Type3" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Type3 = Detail[ 1 ] ; 

				}
				break ; 
				
			case "Class" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Class = Detail[ 1 ] ; 
				}
				break ; 
				
			case "Value" : 
				if ( Detail[ 1 ] != string.Empty ) {
					// A non-numeric value makes float.Parse throw, and no Item is returned then.
					item.Value = float.Parse( Detail[ 1 ] ) ; 

				}
				
				break ; 
				
			case "UpgradeValue" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.UpgradeValue = float.Parse( Detail[ 1 ] ) ; 

				}
				break ; 
				
			case "Option1" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Option1 = Detail[ 1 ] ; 

				}
				break ; 
				
			case "OptionValue1" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.OptionValue1 = float.Parse( Detail[ 1 ] ) ; 

				}
				break ; 
				
			case "Option2" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Option2 = Detail[ 1 ] ; 

				}
				break ; 
				
			case "OptionValue2" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.OptionValue2 = float.Parse( Detail[ 1 ] ) ; 

				}
				break ; 
				
			case "Option3" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Option3 = Detail[ 1 ] ; 

				}
				break ; 
				
			case "OptionValue3" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.OptionValue3 = float.Parse( Detail[ 1 ] ) ; 

				}
				break ; 
				
			case "Option4" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Option4 = Detail[ 1 ] ; 

				}
				break ; 
				
			case "OptionValue4" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.OptionValue4 = float.Parse( Detail[ 1 ] ) ; 

				}
				break ; 
				
			case "Option5" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Option5 = Detail[ 1 ] ; 

				}
				break ; 
				
			case "OptionValue5" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.OptionValue5 = float.Parse( Detail[ 1 ] ) ; 
				}
				break ; 
				
			case "Desc" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Desc = Detail[ 1 ] ; 
				}
				break ; 
				
			case "Lock_YN" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.Lock_YN = Detail[ 1 ] ; 
				}
				break ; 
				
			case "New_YN" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.New_YN = Detail[ 1 ] ; 
				}
				break ; 
				
			case "UpgradeCanCount" : 
				if ( Detail[ 1 ] != string.Empty ) {
					// int.Parse accepts only whole numbers, so a stored count such as "2.0"
					// throws.
					item.UpgradeCanCount = int.Parse( Detail[ 1 ] ) ; 
				}
				break ; 
				
			case "UpgradeLevel" : 
				if ( Detail[ 1 ] != string.Empty ) {
					item.UpgradeLevel = int.Parse( Detail[ 1 ] ) ; 
				}
				break ; 
				
			}
		}
		
		return item ; 
	}
	
	// Princess On Slot Click
	public void ClickPrincessSlot ( ) {
		// The slot type is stored before the inventory opens, so it is already in place when
		// OpenInventory and ShowSameTypeItem run.
		ITMC.ClickedSlotType = SlotType ; 
		ITMC.OpenInventory () ; 
		ITMC.ShowSameTypeItem() ;  
	}
}

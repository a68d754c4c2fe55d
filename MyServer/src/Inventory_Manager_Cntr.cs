/*
 * Rebuilds the common inventory grid from saved slot strings, after the scene-specific object
 * lookups are done. Awake and Start resolve managers, canvases and inventory panels by name, and
 * which ones they resolve depends on whether the active scene is Main or Battle. LoadInvItem reads
 * each slot's saved record from ObscuredPrefs and splits it into pipe-separated key:value pairs.
 * It instantiates an item prefab for every slot with a non-empty Code, then styles that item from
 * the fields that follow. The variables Target, code, tier and tempInt carry over from one key to
 * the next, so the order of keys inside a record matters.
 */
using System;
using System.Collections;

using System.Security.Cryptography;
using System.Text;
using System.IO.Compression;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using LitJson;

using DG.Tweening;

using BackEnd;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Set in Awake only when the scene is Main, apart from UI_Sound_Manager, which Start sets in
	/// Battle.
	/// </summary>
	GameObject Chat_Manager;
	GameObject Item_Manager;
	GameObject Sound_Manager;
	GameObject System_Manager;
	GameObject UI_Sound_Manager;
	GameObject Lang_Manager;
	Lang_Manager_Cntr LC;

	/// <summary>
	/// Canvases are found scene-wide, and the Inv panels are found as direct children by exact
	/// name; InvHave_Material sits under CanvasItemInfo rather than CanvasInv.
	/// </summary>
	GameObject CanvasInv;
	GameObject CanvasItemInfo;
	GameObject CanvasShop;
	GameObject InvCommon;
	GameObject InvPrincess;
	GameObject InvBatch;
	GameObject InvSkill;
	GameObject InvItem;
	GameObject InvHave;
	GameObject InvHave_Material;

	GameObject MainCamera;

	Princess InvPrincessClass;

	int SelectedSkillNo;

	System.Collections.ArrayList arr = new System.Collections.ArrayList();
	Hashtable ht = new Hashtable();

	[HideInInspector]
	public string InvPrincessType = string.Empty;

	[HideInInspector]
    public GameObject Draging_Item;
    [HideInInspector]
    public GameObject Bottom_Item;
    public GameObject Item_Current_Slot;
    [HideInInspector]
    public GameObject Selected_Slot;
    string Selected_Stat;
    [HideInInspector]
    public GameObject ItemInfoSlot;
    [HideInInspector]
    public GameObject ItemInfoSlot_Princess;
    [HideInInspector]
    public GameObject ItemInfoItem;
    [HideInInspector]
    public GameObject ItemInfoItem_Princess;

	[HideInInspector]
    public string ClickedSlotType = string.Empty;
    [HideInInspector]
    public string UpgradeType = "Common";
	[HideInInspector]
    public string BuyingProductType;
    int Stat_Plus_Count = 1;

    GameObject Team;
    float Before_Physics_Damage_Value;
    float Before_Critical_Damage_Value;
    float Before_Boss_Add_Damage_Value;
    float Before_Critical_Percent_Value;
    float Before_ST_Regen_Value;
    float Before_Avoid_Percent_Value;

    float Before_Blood_Percent_Value;
    float Before_Blood_Damage_Value;
    float Before_HP_Regen_Value;
    float Before_Physics_Defence_Value;
    float Before_Max_HP_Value;
    float Before_Stun_Reg_Value;

    float Before_Bleeding_Percent_Value;
    float Before_Bleeding_Damage_Value;

    float Before_Start_Behavior_Value;
    float Before_Max_Behavior_Value;

    int Before_STR;
    int Before_DEX;
    int Before_CON;

    bool AlignSetNo;
    bool AlignValue;
    bool AlignItemType;

    int InvSkinNo;

    [HideInInspector]
    public int SelectedMaterialNo;

	/// <summary>
	/// Any other scene name matches no case, so every reference stays null. GameObject.Find returns
	/// null for a missing object, and the chained .gameObject or transform.Find call then throws.
	/// </summary>
	void Awake()
	{
		switch (SceneManager.GetActiveScene().name)
		{
			case "Main":
				Chat_Manager = GameObject.Find ("Chat_Manager");
				Item_Manager = GameObject.Find("Item_Manager");
				Sound_Manager = GameObject.Find ("Sound_Manager");
            	System_Manager = GameObject.Find ("System_Manager");
				UI_Sound_Manager = GameObject.Find ("UI_Sound_Manager");
				Lang_Manager = GameObject.Find ("Lang_Manager").gameObject;
				LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
				MainCamera = GameObject.Find ("MainCamera");

				CanvasInv = GameObject.Find ("CanvasInv").gameObject;
				CanvasItemInfo = GameObject.Find ("CanvasItemInfo").gameObject;
				CanvasShop = GameObject.Find ("CanvasShop").gameObject;

				InvCommon = CanvasInv.transform.Find ("InvCommon").gameObject;
				InvPrincess = CanvasInv.transform.Find ("InvPrincess").gameObject;
				InvBatch = CanvasInv.transform.Find ("InvBatch").gameObject;
				InvSkill = CanvasInv.transform.Find ("InvSkill").gameObject;
				InvItem = CanvasInv.transform.Find ("InvItem").gameObject;
				InvHave = CanvasInv.transform.Find ("InvHave").gameObject;
				InvHave_Material = CanvasItemInfo.transform.Find ("InvHave_Material").gameObject;

				Team = GameObject.Find ("Team");
				break;
			// Battle resolves only the inventory canvas and its skill panel here; Start fills in
			// two more references.
			case "Battle":
				CanvasInv = GameObject.Find ("CanvasInv").gameObject;
				InvSkill = CanvasInv.transform.Find ("InvSkill").gameObject;
				break;
		}
	}

	/// <summary>
	/// Start runs after every Awake in the scene. Main needs nothing more because Awake already set
	/// these references.
	/// </summary>
	void Start()
	{
		switch (SceneManager.GetActiveScene().name)
		{
			case "Main":
				break;
			case "Battle":
				UI_Sound_Manager = GameObject.Find ("UI_Sound_Manager").gameObject;
				CanvasItemInfo = GameObject.Find ("CanvasItemInfo").gameObject;
				break;
		}
	}

	/// <summary>
	/// Needs InvCommon, so it only works after Awake has run in the Main scene.
	/// </summary>
	void LoadInvItem()
	{
		// Placeholder target, so keys read before the first Code have an object to write to. It is
		// tagged so the last line can find and destroy it. It is not reset between slots, and
		// neither are code, tier or tempInt, so in a slot without a Code later keys act on the
		// previous slot's item.
		GameObject Target = new GameObject();
		Target.tag = "EmptyItem";
		string LoadLine;
		string code = string.Empty;
		string tier = string.Empty;
		int tempInt = 0;

		// Slots are numbered from 1 through InvCommonSize inclusive; a size of 30 reads Inv_1 to
		// Inv_30.
		for (int i = 1; i < Data_Manager_Cntr.InvCommonSize+1; i++)
		{
			// A record looks like "Code:X|Type1:Y|Value:N|...". An empty record splits into a
			// single empty segment whose key matches no case, so the slot is skipped.
			LoadLine = ObscuredPrefs.GetString("Inv_"+i);

			string[] loadData = LoadLine.Split('|');

			for (int k = 0; k < loadData.Length; k++)
			{
				// Every segment whose key matches a case must contain a colon, since loadData2[1]
				// is read without a length check. Unknown keys fall through the switch and are
				// ignored.
				string[] loadData2 = loadData[k].Split(':');

				switch (loadData2[0])
				{
					case "Code":
						if (loadData2[1] != string.Empty)
						{
							code = loadData2[1];
							// The new item is parented under the common panel's scroll content. It
							// takes the world position of the scene object named after the slot,
							// and it keeps a reference to that slot object and its name.
							Target = Instantiate(Resources.Load("Prefab/Item/Item")) as GameObject;
							Target.transform.parent = InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content");
							Target.transform.position = GameObject.Find("Inv_"+i).transform.position;
							Target.transform.localScale = new Vector3(1,1,1);
							Target.GetComponent<Item_Cntr>().Slot = GameObject.Find("Inv_"+i);
							Target.GetComponent<Item_Cntr>().SlotName = "Inv_"+i;
							// Strips the suffix that Instantiate adds, so the object is named
							// after its prefab.
							Target.name = Target.name.Replace("(Clone)", string.Empty);
						}
						break;
					case "Type1":
						if (loadData2[1] != string.Empty)
						{
							// The sprite path is Sprite/Item/<Type1>/<Code>, so Code must come
							// before Type1 in the record. Type1 is kept in tier to choose the icon
							// under Value.
							Target.transform.Find("Img_Item").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/"+loadData2[1]+"/"+code);
							tier = loadData2[1];


						}
						break;
					case "Class":
						if (loadData2[1] != string.Empty)
						{
							// The Normal class hides the class backdrop. Any other class shows it,
							// tinted with the colour from Common.getItemClassColorBackLight.
							if (loadData2[1].Equals("Normal"))
							{
								Target.transform.Find("Img_Class").gameObject.SetActive(false);
							}
							else
							{
								Target.transform.Find("Img_Class").GetComponent<Image>().color = Common.getItemClassColorBackLight (loadData2[1]);
								Target.transform.Find("Img_Class").gameObject.SetActive(true);
							}
						}
						break;
					case "Value":
						if (loadData2[1] != string.Empty)
						{
							// int.Parse throws on non-numeric text. The parsed number stays in
							// tempInt so that UpgradeValue can add to it.
							tempInt = int.Parse(loadData2[1]);

							// Weapon types get the ATK icon and armour or accessory types get the
							// DEF icon, and both show the raw value. A tier that matches no case
							// leaves the text and icon as they are, but they are still shown
							// below.
							switch (tier)
							{
								case "Axe":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Claw":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Dagger":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "GreatSword":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Hammer":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Scythe":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "SniperGun":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Spear":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Sword":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Staff":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
									break;
								case "Armor":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Belt":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Coat":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Gloves":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Helmet":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Shield":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Shoes":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Necklace":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
								case "Ring":
									Target.transform.Find("Txt_Value").GetComponent<Text>().text = loadData2[1];
									Target.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
									break;
							}
							Target.transform.Find("Img_Type").gameObject.SetActive(true);
							Target.transform.Find("Txt_Value").gameObject.SetActive(true);
						}
						break;
					case "UpgradeValue":
						if (loadData2[1] != string.Empty)
						{
							Text tempText = Target.transform.Find("Txt_Value").GetComponent<Text>();
							// Shows base plus upgrade: with Value:120 and then UpgradeValue:15 the
							// text reads 135. If UpgradeValue comes before Value, the previous
							// slot's tempInt is used instead.
							tempText.text = (tempInt + int.Parse(loadData2[1])).ToString();
							Target.transform.Find("Img_Type").gameObject.SetActive(true);
							Target.transform.Find("Txt_Value").gameObject.SetActive(true);
						}
						break;
					case "UpgradeLevel":
						// Level 0 keeps the label hidden. UpgradeLevel:3 shows "+3", coloured by
						// Common.getItemUpgradeassColorText(3).
						if (loadData2[1] != string.Empty && loadData2[1] != "0")
						{
							Target.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().color = Common.getItemUpgradeassColorText(int.Parse(loadData2[1]));
							Target.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().text = "+"+loadData2[1];
							Target.transform.Find("Txt_UpgradeLevel").gameObject.SetActive(true);
						}
						break;
					case "Lock_YN":
						// Only an exact "Y" turns the lock icon on; any other value leaves it as
						// the prefab has it.
						if (loadData2[1] != string.Empty && loadData2[1].Equals("Y"))
						{
							Target.transform.Find("Img_Lock").gameObject.SetActive(true);
						}
						break;
					case "New_YN":
						// Same rule as Lock_YN, applied to the new-item label.
						if (loadData2[1] != string.Empty && loadData2[1].Equals("Y"))
						{
							Target.transform.Find("Txt_New").gameObject.SetActive(true);
						}
						break;
				}
			}
		}

		// Removes the placeholder created at the top by looking it up through its tag. FindWithTag
		// returns a single object, so only one object tagged EmptyItem is destroyed.
		Destroy(GameObject.FindWithTag("EmptyItem"));
	}
}

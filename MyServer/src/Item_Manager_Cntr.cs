using System.Collections;
using System.Xml;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Random = UnityEngine.Random;

/// <summary>
/// Sits on the "Item_Manager" object in both the Main and the Battle scene. It holds the item
/// templates read from Resources XML/Item, makes new items from them, gives the set bonus texts,
/// grants heroines, and writes the dungeon reward records that the map preview and the battle
/// result read.
/// </summary>
public class Item_Manager_Cntr : MonoBehaviour
{
	GameObject Lang_Manager;
	Lang_Manager_Cntr LC;

	/// <summary>
	/// Item templates keyed by Code, e.g. "Set05_helmet". A template's Name holds the Lang ID of the
	/// piece ("HELMET"), which MakeItemByClass turns into the shown name.
	/// </summary>
	[HideInInspector]
	public Hashtable HS_ItemList;
	/// <summary>
	/// Set bonuses keyed by the two-digit set number and the piece count, e.g. "05_3". Each value is
	/// { option name, option value }.
	/// </summary>
	Hashtable HS_SetEffectList;
	/// <summary>
	/// Options an item can roll, each { option name, value per roll step }.
	/// </summary>
	ArrayList OptionList;

	/// <summary>
	/// Skill book kinds a dungeon can give. They are the heroine classes GiveReward counts.
	/// </summary>
	string[] SkillBookTypes = { "BigSword", "Sword", "Sniper", "Scythe", "Axe", "Hammer", "Shield", "Staff", "WhiteMagic", "DoubleSword", "DoubleGun", "Lancer" };
	/// <summary>
	/// Item class by dungeon difficulty 0 .. 5.
	/// </summary>
	string[] RewardClass = { "Normal", "Magic", "Rare", "Epic", "Legend", "Artifact" };

	void Awake()
	{
		// The templates are read in Awake so that other objects can use HS_ItemList in Start.
		Lang_Manager = GameObject.Find("Lang_Manager");
		LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
		LoadItemXML();
	}

	void Start()
	{
		// Item names are looked up in the Lang table, which Lang_Manager loads in its Awake, so the
		// reward records are written here, once every Awake has run.
		SetDungeonReward(Data_Manager_Cntr.BossTypes);
		SetDungeonReward(Data_Manager_Cntr.BossTypes_Chapter_2);
	}

	/// <summary>
	/// Reads Resources XML/Item. The root is ItemList; its Option elements are the option rolls,
	/// its Set elements the set bonuses for 2 to 5 pieces and its Item elements the templates.
	/// </summary>
	public void LoadItemXML()
	{
		HS_ItemList = new Hashtable();
		HS_SetEffectList = new Hashtable();
		OptionList = new ArrayList();

		TextAsset t = (TextAsset) Resources.Load("XML/Item", typeof(TextAsset));
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(t.text);
		XmlElement node1 = (XmlElement) doc["ItemList"];

		foreach (XmlElement node in node1.ChildNodes)
		{
			switch (node.Name)
			{
				case "Option":
					OptionList.Add(new string[] { node.GetAttribute("Name"), node.GetAttribute("Value") });
					break;
				case "Set":
					for (int i = 2; i < 6; i++)
					{
						HS_SetEffectList.Add(Common.ChangeToStringNumber(int.Parse(node.GetAttribute("SetNo")), 2) + "_" + i, new string[] { node.GetAttribute("Option_" + i), node.GetAttribute("Value_" + i) });
					}
					break;
				case "Item":
					Item temp = new Item();
					temp.Code = node.GetAttribute("Code");
					temp.SetNo = int.Parse(node.GetAttribute("SetNo"));
					temp.Name = node.GetAttribute("Name");
					temp.Type1 = node.GetAttribute("Type1");
					temp.Class = node.GetAttribute("Class");
					temp.Value = int.Parse(node.GetAttribute("Value"));
					HS_ItemList.Add(temp.Code, temp);
					break;
			}
		}
	}

	/// <summary>
	/// Makes a new item of the class ("Normal" .. "Artifact") from a random template of that class;
	/// a non-empty ItemType keeps only templates of that Type1. The item has as many options as its
	/// class grade minus one (Normal none, Artifact five), each a whole number of roll steps, and a
	/// random upgrade count.
	/// </summary>
	public Item MakeItemByClass(string ItemClass, string ItemType)
	{
		ArrayList Templates = new ArrayList();
		foreach (Item temp in HS_ItemList.Values)
		{
			if (temp.Class.Equals(ItemClass) && (ItemType == string.Empty || temp.Type1.Equals(ItemType)))
			{
				Templates.Add(temp);
			}
		}
		Item Template = (Item) Templates[Random.Range(0, Templates.Count)];

		Item NewItem = new Item();
		NewItem.Code = Template.Code;
		NewItem.SetNo = Template.SetNo;
		NewItem.Name = Common.getSetItemFirstName(Common.ChangeToStringNumber(Template.SetNo, 2)) + " " + LC.GetText(Template.Name);
		NewItem.Type1 = Template.Type1;
		NewItem.Class = Template.Class;
		NewItem.Value = Template.Value;
		NewItem.UpgradeValue = 0;
		NewItem.Lock_YN = "N";
		NewItem.New_YN = "Y";
		NewItem.UpgradeLevel = 0;
		NewItem.SetUpgradeCanCount();

		// Options are drawn without repeats. Each value is the option's step times 1 to the class
		// grade, e.g. an Epic Max_HP with step 20 gives 20, 40, 60 or 80.
		int Grade = Common.getUpgradeNo(ItemClass);
		ArrayList Options = new ArrayList(OptionList);
		for (int i = 1; i < Grade; i++)
		{
			int idx = Random.Range(0, Options.Count);
			string[] Option = (string[]) Options[idx];
			Options.RemoveAt(idx);

			NewItem.SetOption(i, Option[0]);
			NewItem.SetOptionValue(i, int.Parse(Option[1]) * Random.Range(1, Grade + 1));
		}

		return NewItem;
	}

	/// <summary>
	/// The bonus of a set for a number of worn pieces, e.g. ("05", 3), as "option + value" in the
	/// same form the item info window shows options. A set or piece count with no bonus gives "".
	/// </summary>
	public string GetSetApplyText(string SetNo, int Count)
	{
		string[] SetEffect = (string[]) HS_SetEffectList[SetNo + "_" + Count];
		if (SetEffect == null)
		{
			return string.Empty;
		}
		return Common.getOptionName(SetEffect[0]) + " + " + Common.getOptionValue(SetEffect[0], SetEffect[1]);
	}

	public void CloseSetInfoWindow()
	{
		GameObject.Find("CanvasItemInfo").transform.Find("SetInfoWindow").gameObject.SetActive(false);
	}

	/// <summary>
	/// Grants a heroine, sent by the stories with her letter. She becomes owned (the lobby turns
	/// owned into online through Select_Manager_Cntr.UnConnectSetting) and, unless she is already in
	/// the line-up, she is put in the first empty roster slot so she can be placed in a battle slot.
	/// </summary>
	public void GetPrincess(string PrincessType)
	{
		ObscuredPrefs.SetString("Princess_" + PrincessType + "_Have_YN", "Y");

		for (int i = 1; i < 11; i++)
		{
			if (ObscuredPrefs.GetString("InvBatchPrincess_Battle_" + i).IndexOf("Type2:" + PrincessType + "|") != -1)
			{
				return;
			}
		}
		for (int i = 1; i < Data_Manager_Cntr.InvBatchSize + 1; i++)
		{
			if (ObscuredPrefs.GetString("InvBatchPrincess_" + i).IndexOf("Type2:" + PrincessType + "|") != -1)
			{
				return;
			}
		}

		// Type3 is the heroine's class, as LoadInvBatch writes it.
		string PrincessClass = string.Empty;
		switch (PrincessType)
		{
			case "A": PrincessClass = "BigSword"; break;
			case "B": PrincessClass = "Sword"; break;
			case "C": PrincessClass = "Sniper"; break;
			case "D": PrincessClass = "Scythe"; break;
			case "E": PrincessClass = "Axe"; break;
			case "F": PrincessClass = "Hammer"; break;
			case "G": PrincessClass = "Shield"; break;
			case "H": PrincessClass = "Staff"; break;
			case "I": PrincessClass = "WhiteMagic"; break;
			case "J": PrincessClass = "DoubleSword"; break;
			case "K": PrincessClass = "DoubleGun"; break;
			case "L": PrincessClass = "Lancer"; break;
		}

		for (int i = 1; i < Data_Manager_Cntr.InvBatchSize + 1; i++)
		{
			if (ObscuredPrefs.GetString("InvBatchPrincess_" + i).Equals(string.Empty))
			{
				ObscuredPrefs.SetString("InvBatchPrincess_" + i, "Type1:Princess|Type2:" + PrincessType + "|Type3:" + PrincessClass);
				break;
			}
		}
	}

	/// <summary>
	/// Writes the rewards of every dungeon and difficulty 0 .. 5 that has none yet, under the keys
	/// SetRewardItem, SetRewardMaterial and GiveReward read: "InvRewardItem_1/2_&lt;dungeon&gt;_&lt;difficulty&gt;"
	/// and "InvRewardMeterial_1..4_...". UNLIMITED gives no rewards. Items 1 and 2 are whole items of
	/// the difficulty's class (GiveReward copies them into the inventory), materials 1 and 2 are
	/// skill books, and materials 3 and 4 are the upgrade stones of the two items' sets.
	/// </summary>
	void SetDungeonReward(string[] DungeonTypes)
	{
		for (int i = 0; i < DungeonTypes.Length; i++)
		{
			if (DungeonTypes[i].ToString().Equals("UNLIMITED"))
			{
				continue;
			}
			for (int d = 0; d < 6; d++)
			{
				string Key = "_" + DungeonTypes[i].ToString() + "_" + d;
				if (ObscuredPrefs.GetString("InvRewardItem_1" + Key) != string.Empty && ObscuredPrefs.GetString("InvRewardItem_2" + Key) != string.Empty
					&& ObscuredPrefs.GetString("InvRewardMeterial_1" + Key) != string.Empty && ObscuredPrefs.GetString("InvRewardMeterial_2" + Key) != string.Empty
					&& ObscuredPrefs.GetString("InvRewardMeterial_3" + Key) != string.Empty && ObscuredPrefs.GetString("InvRewardMeterial_4" + Key) != string.Empty)
				{
					continue;
				}

				Item Reward_1 = MakeItemByClass(RewardClass[d], string.Empty);
				Item Reward_2 = MakeItemByClass(RewardClass[d], string.Empty);
				ObscuredPrefs.SetString("InvRewardItem_1" + Key, Reward_1.GetItemInfoByString());
				ObscuredPrefs.SetString("InvRewardItem_2" + Key, Reward_2.GetItemInfoByString());

				// Code comes before Type1 (the icon is Sprite/Item/<Type1>/<Code>), and the Value
				// entry hides the item value on a material.
				ObscuredPrefs.SetString("InvRewardMeterial_1" + Key, "Code:SkillBook_" + SkillBookTypes[Random.Range(0, SkillBookTypes.Length)] + "|Type1:SkillBook|Class:" + RewardClass[d] + "|Value:0|");
				ObscuredPrefs.SetString("InvRewardMeterial_2" + Key, "Code:SkillBook_" + SkillBookTypes[Random.Range(0, SkillBookTypes.Length)] + "|Type1:SkillBook|Class:" + RewardClass[d] + "|Value:0|");
				ObscuredPrefs.SetString("InvRewardMeterial_3" + Key, "Code:Set" + Common.ChangeToStringNumber(Reward_1.SetNo, 2) + "_material|SetNo:" + Reward_1.SetNo + "|Type1:Material|Class:" + Reward_1.Class + "|Value:0|");
				ObscuredPrefs.SetString("InvRewardMeterial_4" + Key, "Code:Set" + Common.ChangeToStringNumber(Reward_2.SetNo, 2) + "_material|SetNo:" + Reward_2.SetNo + "|Type1:Material|Class:" + Reward_2.Class + "|Value:0|");
			}
		}
	}
}

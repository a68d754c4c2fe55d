// J9 common inventory, J10 equip, J11 heroine status and J12 skill-up, in the lobby (Main).
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public static partial class Jobs
{
	/// <summary>
	/// Ten equipment part names. InvLobby gives each part except Weapon and SubWeapon to the armour
	/// slot "InvPrincess" + part + "_1" as its SlotType.
	/// </summary>
	static readonly string[] InvEquipParts = { "Ring", "Necklace", "Coat", "SubWeapon", "Weapon", "Helmet", "Gloves", "Armor", "Belt", "Shoes" };

	/// <summary>
	/// Loads the lobby with the given heroines owned and online, and sets the slots' inspector
	/// values: each Inv_n is saved under its own name, each armour slot takes its own part.
	/// </summary>
	public static Inventory_Manager_Cntr InvLobby(params string[] heroines)
	{
		// The scene is loaded first so that every Scene.Get lookup below finds its objects.
		Scene.Load("Main");
		// A fixed seed makes any later use of UnityEngine.Random in the run give the same sequence
		// every time, so the printed output repeats from run to run.
		UnityEngine.Random.InitState(1);
		// The slots run from 1 to InvCommonSize inclusive. Each gets SlotName "Inv_n", the same
		// string InvGive saves under and InvItemAt matches on.
		for (int i = 1; i <= Data_Manager_Cntr.InvCommonSize; i++)
			Scene.Get<Slot_Cntr>("CanvasInv/InvCommon/Scroll_View/Viewport/Content/Inv_" + i).SlotName = "Inv_" + i;
		// The Weapon and SubWeapon slots are skipped, so their SlotType stays as the scene has it.
		foreach (string part in InvEquipParts)
			if (part != "Weapon" && part != "SubWeapon")
				Scene.Get<Slot_Cntr>("CanvasInv/InvPrincess/InvPrincess" + part + "_1").SlotType = part;
		// Each heroine letter gets both the owned and the online flag. With no letters, the loop
		// does nothing and no heroine is marked.
		foreach (string h in heroines)
		{
			ObscuredPrefs.SetString("Princess_" + h + "_Have_YN", "Y");
			ObscuredPrefs.SetString("Princess_" + h + "_Online_YN", "Y");
		}
		// The loop runs only after the slot values and flags are in place, so the scene's start-up
		// code sees them before the manager is returned.
		EngineLoop.Run(0.2f);
		return Scene.Get<Inventory_Manager_Cntr>("Manager/Inventory_Manager");
	}

	/// <summary>Saves a new item of that class and type (Item_Manager_Cntr.MakeItemByClass) under the key.</summary>
	public static Item InvGive(string key, string itemClass, string type, int upgradeLevel = 0)
	{
		// The item is made by the scene's Item_Manager. Its UpgradeLevel is then overwritten
		// before serialising, so the saved string carries the level given (0 by default).
		Item item = Scene.Get<Item_Manager_Cntr>("Manager/Item_Manager").MakeItemByClass(itemClass, type);
		item.UpgradeLevel = upgradeLevel;
		// This only writes prefs. Jobs therefore give items before they open the window that shows
		// them.
		ObscuredPrefs.SetString(key, item.GetItemInfoByString());
		return item;
	}

	/// <summary>The item object shown for a saved slot.</summary>
	public static Item_Cntr InvItemAt(string slotName)
	{
		// Only objects tagged "Item" that are in the scene right now are searched. If no shown
		// item has that SlotName, the result is null, so the window holding the slot must be open.
		return GameObject.FindGameObjectsWithTag("Item").Select(g => g.GetComponent<Item_Cntr>()).FirstOrDefault(i => i.SlotName == slotName);
	}

	/// <summary>Prints saved item records in short: code, class, upgrade level, lock and new flags.</summary>
	static void InvShowItems(params string[] keys)
	{
		foreach (string key in keys)
		{
			// A throwaway Slot_Cntr with only SlotName set reads back the saved record for that
			// key. An empty slot comes back with Code equal to string.Empty and prints as (empty).
			Item item = new Slot_Cntr { SlotName = key }.GetItemInfo();
			Console.WriteLine("  " + key + " = " + (item.Code == string.Empty ? "(empty)" : item.Code + " " + item.Class + " +" + item.UpgradeLevel + " Lock_YN:" + item.Lock_YN + " New_YN:" + item.New_YN));
		}
	}

	/// <summary>
	/// For example, InvKeys(5) gives Inv_1 through Inv_5, the five slots InventoryJob fills.
	/// </summary>
	static string[] InvKeys(int count)
	{
		return Enumerable.Range(1, count).Select(i => "Inv_" + i).ToArray();
	}

	[Job("j9-inventory", "[class to discard, default Normal] open the inventory, view, lock, discard one and all of a class, scroll, close")]
	static void InventoryJob(string[] args)
	{
		// The class to discard defaults to Normal. With the default, Inv_3, Inv_4 and Inv_5 all
		// hold Normal items.
		string trashClass = Arg(args, 0, "Normal");
		Inventory_Manager_Cntr im = InvLobby("A");
		// Inv_1 (Rare) gets locked later and Inv_2 is discarded on its own. Inv_5 always takes the
		// discard class, so the discard-all step has a target whatever class is passed.
		InvGive("Inv_1", "Rare", "Armor");
		Item ring = InvGive("Inv_2", "Magic", "Ring", 2);
		InvGive("Inv_3", "Normal", "Helmet");
		InvGive("Inv_4", "Normal", "Sword", 1);
		InvGive("Inv_5", trashClass, "Shoes");

		im.OpenInventory();
		EngineLoop.Run(0.1f);
		// The count of shown items and the count whose Txt_New child is active are taken from the
		// same tag search.
		Console.WriteLine("opened: " + GameObject.FindGameObjectsWithTag("Item").Length + " items, " + GameObject.FindGameObjectsWithTag("Item").Count(g => g.transform.Find("Txt_New").gameObject.activeSelf) + " marked new");

		InvItemAt("Inv_1").OpenItemInfoWindow("Item");
		Console.WriteLine("info window on Inv_1:");
		Show("CanvasItemInfo/ItemInfoWindow/Txt_ItemName");
		Show("CanvasItemInfo/ItemInfoWindow/Txt_Damage");
		// LockOnItem acts on the item whose info window was just opened, Inv_1. The discard
		// button's state is read after locking.
		im.LockOnItem();
		Console.WriteLine("locked Inv_1, discard button " + (Scene.Get("CanvasItemInfo/ItemInfoWindow/Button_ThrowItem").activeSelf ? "shown" : "hidden"));

		InvItemAt("Inv_2").OpenItemInfoWindow("Item");
		// Discarding is two steps: ThrowItem_Step_1 and then a "Y" answer through the common
		// confirm dialog.
		im.ThrowItem_Step_1();
		Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommon("Y");
		EngineLoop.Run(0.1f);
		Console.WriteLine("discarded Inv_2 (Magic Ring +2):");
		InvShowItems("Inv_2");
		// The material count is keyed by the discarded ring's SetNo, which is kept from the Item
		// that InvGive returned.
		Prefs("Material_Count_" + ring.SetNo);

		// The toggle is set directly in code, and InvenToggle is then called explicitly so the
		// manager acts on it.
		Scene.Get<Toggle>("CanvasInv/InvCommon/TrashAll/Toggle_" + trashClass).isOn = true;
		im.InvenToggle();
		EngineLoop.Run(0.2f);
		im.ThrowAll_Step_1();
		Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommon("Y");
		EngineLoop.Run(0.1f);
		Console.WriteLine("discarded every unlocked " + trashClass + " item:");
		Prefs("Trash_" + trashClass + "_YN");
		// With the default class, Inv_3 to Inv_5 are the discard candidates. Inv_1 is locked and
		// Inv_2 is already empty, so all five keys are printed to compare.
		InvShowItems(InvKeys(5));

		im.CommonInvScroll("Up");
		EngineLoop.Run(0.2f);
		// Printing the Content object's local y after each scroll shows how far it moved.
		Console.WriteLine("scrolled up: content y = " + Scene.Get("CanvasInv/InvCommon/Scroll_View/Viewport/Content").transform.localPosition.y);
		im.CommonInvScroll("Down");
		EngineLoop.Run(0.2f);
		Console.WriteLine("scrolled down: content y = " + Scene.Get("CanvasInv/InvCommon/Scroll_View/Viewport/Content").transform.localPosition.y);

		im.CloseInventory("Y");
		EngineLoop.Run(0.1f);
		// The same tag search as on opening counts what stays shown after closing.
		Console.WriteLine("closed: " + GameObject.FindGameObjectsWithTag("Item").Length + " items shown");
		Show("CanvasInv/InvCommon");
	}

	/// <summary>Drags the item of one saved slot onto a slot object, as the pointer events do.</summary>
	public static void InvDrag(string fromSlotName, string toSlotPath)
	{
		// The calls follow the pointer-event order: mark the item as dragged, start the drag,
		// register the target slot as selected, then drop with ItemToSlot. The source slot must be
		// on screen, or InvItemAt returns null.
		Item_Cntr item = InvItemAt(fromSlotName);
		item.SetDragingItem();
		item.StartDrag();
		Scene.Get<Slot_Cntr>(toSlotPath).SetSelectedSlot();
		item.ItemToSlot();
		EngineLoop.Run(0.1f);
	}

	static void InvShowStats(string title)
	{
		// This reads the damage and defence value texts of the heroine panel, so the status window
		// must be open.
		Console.WriteLine(title + ": damage " + Scene.Get<Text>("CanvasInv/InvPrincess/Info/Txt_Physics_Damage_Value").text + ", defence " + Scene.Get<Text>("CanvasInv/InvPrincess/Info/Txt_Physics_Defence_Value").text);
	}

	/// <summary>The chat line the heroine says, once it has been typed.</summary>
	static void InvShowChat()
	{
		// The loop runs for 1.2 s before the chat text is read, so that the typed line is
		// complete.
		EngineLoop.Run(1.2f);
		Show("CanvasChat/ChatWindow/Txt_Chat");
	}

	[Job("j10-equip", "[heroine, default A] drag armour on, a wrong weapon (refused), quick equip a weapon, unequip both")]
	static void EquipJob(string[] args)
	{
		string h = Arg(args, 0, "A");
		Inventory_Manager_Cntr im = InvLobby(h);
		// The heroine letter indexes the weapon list. For example, "E" is at position 4, which
		// gives "Axe". The letter must be one of A..L, because IndexOf returns -1 for anything
		// else.
		string weapon = new[] { "GreatSword", "Sword", "SniperGun", "Scythe", "Axe", "Hammer", "Sword", "Staff", "Staff", "Sword", "SniperGun", "Spear" }["ABCDEFGHIJKL".IndexOf(h)];
		InvGive("Inv_1", "Rare", "Armor");
		InvGive("Inv_2", "Magic", weapon);
		// Inv_3 gets a weapon type she doesn't use: Hammer, or Axe for heroine F, whose own weapon
		// is Hammer.
		InvGive("Inv_3", "Normal", weapon == "Hammer" ? "Axe" : "Hammer");
		// A second copy of her weapon is saved so the comparison window can be shown later.
		InvGive("Inv_4", "Normal", weapon);
		string slots = "CanvasInv/InvPrincess/InvPrincess";

		im.OpenPrincessStatus(h);
		EngineLoop.Run(0.1f);
		InvShowStats("heroine " + h + " opened");

		// Equipped slots are saved under the slot name followed by the heroine letter, for example
		// "InvPrincessArmor_1_A", so each heroine keeps her own gear.
		InvDrag("Inv_1", slots + "Armor_1");
		InvShowStats("dragged the armour to her armour slot");
		InvShowItems("Inv_1", "InvPrincessArmor_1_" + h);

		InvDrag("Inv_3", slots + "Weapon_1");
		Console.WriteLine("dragged a weapon of another class to her weapon slot:");
		InvShowChat();
		InvShowItems("Inv_3", "InvPrincessWeapon_1_" + h);

		// QuickEquip acts on the item whose info window is open, here Inv_2.
		InvItemAt("Inv_2").OpenItemInfoWindow("Item");
		im.QuickEquip("Y");
		EngineLoop.Run(0.1f);
		InvShowStats("quick-equipped the " + weapon);
		InvShowItems("Inv_2", "InvPrincessWeapon_1_" + h);

		InvItemAt("Inv_4").OpenItemInfoWindow("Item");
		// The panel is read right after Inv_4's info window opens, before any unequip.
		Console.WriteLine("viewing another " + weapon + ": worn one compared " + (Scene.Get("CanvasItemInfo/ItemInfoWindow_Princess").activeSelf ? "beside it" : "nowhere"));
		im.QuickUnEquip_Princess();
		EngineLoop.Run(0.1f);
		InvShowStats("unequipped the worn " + weapon + " from the comparison window");
		// Inv_1 was emptied by the armour drag, so it is printed to show where the unequipped
		// weapon lands.
		InvShowItems("InvPrincessWeapon_1_" + h, "Inv_1");

		InvItemAt("InvPrincessArmor_1_" + h).OpenItemInfoWindow("Item");
		im.QuickUnEquip();
		EngineLoop.Run(0.1f);
		InvShowStats("unequipped the armour");
		// Inv_2 was emptied by the quick equip and is printed for the same reason.
		InvShowItems("InvPrincessArmor_1_" + h, "Inv_2");
	}

	static void InvShowStatus()
	{
		string info = "CanvasInv/InvPrincess/Info/", stat = "CanvasInv/InvPrincess/Stat/";
		// This reads the name, level, four stats, free points and three derived values straight
		// from the open panel's texts.
		Console.WriteLine("  " + Scene.Get<Text>(info + "Txt_Name").text + " LV " + Scene.Get<Text>(info + "Txt_LV_Value").text
			+ ": STR " + Scene.Get<Text>(stat + "Txt_STR_Value").text + ", INT " + Scene.Get<Text>(stat + "Txt_INT_Value").text
			+ ", DEX " + Scene.Get<Text>(stat + "Txt_DEX_Value").text + ", CON " + Scene.Get<Text>(stat + "Txt_CON_Value").text
			+ ", free points " + Scene.Get<Text>(stat + "Txt_Left_Stat_Value").text
			+ "; damage " + Scene.Get<Text>(info + "Txt_Physics_Damage_Value").text + ", HP " + Scene.Get<Text>(info + "Txt_Max_HP_Value").text
			+ ", defence " + Scene.Get<Text>(info + "Txt_Physics_Defence_Value").text);
	}

	[Job("j11-princess-status", "[heroine, default A] [level, default 5] open her status wearing a ring, next/prev, spend points, reset them, a locked heroine")]
	static void PrincessStatusJob(string[] args)
	{
		string h = Arg(args, 0, "A");
		// The second heroine is C, or D when h is C, so she is always a different owned heroine
		// for next and prev.
		string other = h == "C" ? "D" : "C";
		Inventory_Manager_Cntr im = InvLobby(h, other);
		// The saved record is replaced: the level comes from argument 1 (default 5) and EXP is
		// reset to 0.
		ObscuredPrefs.SetString("Princess_" + h, "LV:" + Arg(args, 1, "5") + "|EXP:0|");
		// The ring is saved straight into her ring slot key, so she is wearing it when the status
		// opens.
		InvGive("InvPrincessRing_1_" + h, "Epic", "Ring");

		im.OpenPrincessStatus(h);
		EngineLoop.Run(0.1f);
		Console.WriteLine("opened (wearing a ring):");
		InvShowStatus();

		im.OpenPrincessStatusNext();
		EngineLoop.Run(0.1f);
		Console.WriteLine("next:");
		InvShowStatus();
		im.OpenPrincessStatusPrev();
		EngineLoop.Run(0.1f);
		Console.WriteLine("prev:");
		InvShowStatus();

		im.PlusStat("STR");
		// PlusStat_Count changes the step size. Its text is read before the CON press, which then
		// uses that step.
		im.PlusStat_Count();
		Console.WriteLine("one point on STR, then step " + Scene.Get<Text>("CanvasInv/InvPrincess/Stat/Button_Count/Txt_Count").text + " on CON:");
		im.PlusStat("CON");
		InvShowStatus();
		// The saved record is printed after spending points and again after the reset, to compare
		// the two.
		Prefs("Princess_" + h);

		im.StatReset_Step_1();
		Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommon("Y");
		EngineLoop.Run(0.1f);
		Console.WriteLine("stats reset:");
		InvShowStatus();
		Prefs("Princess_" + h);

		// The locked heroine is L, or K when h is L. She is never passed to InvLobby, so she is
		// never marked as owned.
		string locked = h == "L" ? "K" : "L";
		im.OpenPrincessStatus(locked);
		Console.WriteLine("heroine " + locked + ", not owned:");
		InvShowChat();
	}

	[Job("j12-skill-up", "[heroine, default A] [skill books, default 10] [stored skill level, default 0] open the skill window and raise skill 0 until refused")]
	static void SkillUpJob(string[] args)
	{
		string h = Arg(args, 0, "A");
		Inventory_Manager_Cntr im = InvLobby(h);
		// A temporary Princess with Type h is only used to read her Class through
		// getStat_Princess. The class names the skill-book count key.
		Princess p = new Princess { Type = h };
		p.getStat_Princess();
		ObscuredPrefs.SetInt("SkillBook_Count_" + p.Class, int.Parse(Arg(args, 1, "10")));
		// Her record is replaced with level 1 and the skill 0 level from argument 2 (default 0).
		ObscuredPrefs.SetString("Princess_" + h, "LV:1|Skill_0_Level:" + Arg(args, 2, "0") + "|");

		im.OpenPrincessStatus(h);
		im.OpenSkillWindow(h);
		EngineLoop.Run(0.1f);
		Console.WriteLine("skill window of " + h + " (" + p.Class + "):");
		for (int i = 0; i < 5; i++)
			Console.WriteLine("  skill " + i + " " + Scene.Get<Text>("CanvasInv/InvSkill/Skill_" + i + "/Txt_SkillLevel").text + " " + Scene.Get<Text>("CanvasInv/InvSkill/Skill_" + i + "/Txt_SkillName").text);

		// There are at most MaxSkillLevel attempts. The loop stops at the first confirm whose Yes
		// button is disabled.
		for (int n = 1; n <= Data_Manager_Cntr.MaxSkillLevel; n++)
		{
			im.OpenConfirmSkillUp(0);
			string yes = Scene.Get<Button>("CanvasInv/Confirm_SkillUp/Button_Yes").interactable ? "enabled" : "disabled";
			// The object name ends in a space, and the path has to match it exactly.
			string cost = Scene.Get<Text>("CanvasInv/Confirm_SkillUp/SkillBookInfo/Txt_Count ").text;
			// The held count is read fresh from prefs each round, so it shows what the last
			// SkillUp took.
			Console.WriteLine("confirm " + n + ": cost " + cost + " books, held " + ObscuredPrefs.GetInt("SkillBook_Count_" + p.Class) + ", Yes " + yes);
			if (yes == "disabled")
			{
				// The button cannot be pressed; SkillUp is the same check the game makes behind it.
				im.SkillUp();
				InvShowChat();
				break;
			}
			im.SkillUp();
			EngineLoop.Run(0.1f);
			Console.WriteLine("  skill 0 now " + Scene.Get<Text>("CanvasInv/InvSkill/Skill_0/Txt_SkillLevel").text);
		}
		// The final record and book count show the level reached and the books left.
		Prefs("Princess_" + h, "SkillBook_Count_" + p.Class);
	}
}

// J13 item upgrade, J14 set bonuses, J15 item boxes, J16 the gold shop, J17 outfits and J18 the
// real-money products granted after the store reports a purchase.
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public static partial class Jobs
{
	[Job("j13-upgrade", "[stones] [class] [worn] upgrade an inventory item (or with \"worn\" heroine A's armour) with its set's stones; too few are refused")]
	static void Upgrade(string[] args)
	{
		bool worn = Arg(args, 2, "") == "worn";
		ShopLobby();
		Item item = ShopMakeItem(Arg(args, 1, "Rare"), "Armor");
		string key = worn ? "InvPrincessArmor_1_A" : "Inv_1";
		ObscuredPrefs.SetString(key, item.GetItemInfoByString());
		ObscuredPrefs.SetInt("Material_Count_" + item.SetNo, int.Parse(Arg(args, 0, "20")));
		// The worn armour is compared with (and upgraded from) an inventory armour's info window.
		if (worn) ObscuredPrefs.SetString("Inv_1", ShopMakeItem("Normal", "Armor").GetItemInfoByString());
		ShopUpgrade(worn, () =>
		{
			Show("CanvasItemInfo/Confirm_Upgrade/MaterialInfo/Txt_Count ");
			Console.WriteLine("  Button_Yes interactable = " + Scene.Get<Button>("CanvasItemInfo/Confirm_Upgrade/Button_Yes").interactable);
		});
		Prefs(key, "Material_Count_" + item.SetNo);
		Show("CanvasChat/ChatWindow/Txt_Chat");
	}

	/// <summary>
	/// Taps the item in Inv_1 (with heroine A's status open when worn), then Upgrade in its info
	/// window (the worn item's in the comparison window), shows the confirm and presses Yes.
	/// </summary>
	public static void ShopUpgrade(bool worn, Action confirmShown = null)
	{
		Inventory_Manager_Cntr im = ShopIM();
		if (worn) im.OpenPrincessStatus("A");
		im.OpenInventory();
		ShopItem("Inv_1").OpenItemInfoWindow("Item");
		if (worn) im.ButtonClick_OpenConfirmUpgrade_Princess(); else im.ButtonClick_OpenConfirmUpgrade();
		confirmShown?.Invoke();
		im.Upgrade();
		EngineLoop.Run(1.5f);
	}

	[Job("j14-set-bonus", "[set] [pieces 0-4] heroine A wears pieces of one set: the applied-set summary and that set's info")]
	static void SetBonus(string[] args)
	{
		ShopLobby();
		int set = int.Parse(Arg(args, 0, "5")), pieces = int.Parse(Arg(args, 1, "3"));
		// The set's armour pieces (odd sets have helmet, armour, gloves, boots; even ones belt, coat,
		// necklace, ring), each worn in the slot of its type.
		var list = Scene.Get<Item_Manager_Cntr>("Manager/Item_Manager").HS_ItemList;
		Item[] parts = new[] { "helmet", "armor", "gloves", "boots", "belt", "coat", "necklace", "ring" }
			.Select(x => "Set" + Common.ChangeToStringNumber(set, 2) + "_" + x).Where(list.ContainsKey).Select(x => (Item)list[x]).ToArray();
		// With no piece worn, one piece lies in the inventory to open the set window from.
		foreach (Item piece in parts.Take(Math.Max(pieces, 1)))
			ObscuredPrefs.SetString(pieces == 0 ? "Inv_1" : "InvPrincess" + piece.Type1 + "_1_A", ShopRecord(piece.Code, piece.SetNo, piece.Type1, piece.Class, piece.Value));
		Inventory_Manager_Cntr im = ShopIM();
		im.OpenPrincessStatus("A");
		im.Button_Click_OpenSetApplyInfoWindow();
		for (int i = 1; i <= 3; i++)
		{
			Show("CanvasInv/InvSetInfo/Txt_SetInfo_Title_" + i);
			Show("CanvasInv/InvSetInfo/Txt_SetInfo_Value_" + i);
		}
		// The set-info button of a worn piece's info window.
		if (pieces == 0) im.OpenInventory();
		ShopItem(pieces == 0 ? "Inv_1" : GameObject.FindGameObjectsWithTag("Item").Select(g => g.GetComponent<Item_Cntr>().SlotName).First(n => n.StartsWith("InvPrincess"))).OpenItemInfoWindow("Item");
		im.ShowSetItemInfoForItemInven();
		Show("CanvasItemInfo/SetInfoWindow/SetInfo/Txt_ItemSet_Title");
		for (int i = 1; i <= 4; i++) Show("CanvasItemInfo/SetInfoWindow/SetEffectInfo/Txt_SetEffect_Value_" + i);
	}

	[Job("j15-item-box", "[box 1-6] open a box in Inv_1: it becomes an item of the box's class")]
	static void ItemBox(string[] args)
	{
		ShopLobby();
		ObscuredPrefs.SetString("Inv_1", ShopRecord("Box_" + Arg(args, 0, "3"), 0, "Box", "", 0));
		Prefs("Inv_1");
		ShopIM().OpenInventory();
		ShopItem("Inv_1").OpenItemInfoWindow("Item");
		EngineLoop.Run(0.1f);
		Prefs("Inv_1");
		Console.WriteLine("  items shown for Inv_1: " + GameObject.FindGameObjectsWithTag("Item").Count(g => g.GetComponent<Item_Cntr>().SlotName == "Inv_1"));
	}

	[Job("j16-shop", "[product] [gold] [Y|N] buy a shop product with gold (p_1-p_10 potions, p_101-p_108 / p_201-p_211 outfits); too little gold is refused")]
	static void Shop(string[] args)
	{
		ShopLobby();
		string product = Arg(args, 0, "p_3");
		ObscuredPrefs.SetInt("Gold", int.Parse(Arg(args, 1, "20")));
		ShopBuy(product, Arg(args, 2, "Y"));
		Prefs("Gold", "ExpBuffType", "ExpBuffTime", "BehaviorBuffType", "BehaviorBuffTime");
		foreach (object p in Data_Manager_Cntr.PrincessTypes)
			for (int n = 1; n <= 2; n++)
				if (ObscuredPrefs.GetString("Princess_" + p + "_Skin_" + n + "_Have_YN") == "Y") Prefs("Princess_" + p + "_Skin_" + n + "_Have_YN");
		Show("CanvasInv/Gold/Txt_Gold");
		Show("CanvasChat/ChatWindow/Txt_Chat");
	}

	/// <summary>
	/// Opens the shop and the product's info window, presses its buy button and, when the common
	/// confirm opens, Yes or No.
	/// </summary>
	public static void ShopBuy(string product, string yn)
	{
		Inventory_Manager_Cntr im = ShopIM();
		im.OpenShop();
		im.OpenProductInfoWindow(int.Parse(product.Substring(2)));
		Show("CanvasItemInfo/ItemInfoWindow/Txt_ItemName");
		im.BuyProduct_Step_1(product);
		Show("CanvasSystem/Confirm_Common/Txt_Confirm");
		if (Scene.Get("CanvasSystem/Confirm_Common").activeSelf) Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommon(yn);
		EngineLoop.Run(1.5f);
	}

	[Job("j17-outfits", "[heroine] [owned outfits, e.g. 12] browse a heroine's owned outfits, set the next one; the lobby skin follows")]
	static void Outfits(string[] args)
	{
		ShopLobby();
		string p = Arg(args, 0, "A");
		ObscuredPrefs.SetString("Princess_" + p + "_Have_YN", "Y");
		ObscuredPrefs.SetString("Princess_" + p + "_Online_YN", "Y");
		foreach (char n in Arg(args, 1, "2")) ObscuredPrefs.SetString("Princess_" + p + "_Skin_" + n + "_Have_YN", "Y");
		Inventory_Manager_Cntr im = ShopIM();
		im.OpenPrincessStatus(p);
		im.OpenSKinInfoWindowByPrincess();
		Show("CanvasItemInfo/SkinInfoWindow/Button_NextSkin");
		Console.WriteLine("  preview outfit " + ShopOutfit("CanvasItemInfo/SkinInfoWindow/Img_Skin", p, "Skin"));
		foreach (Action step in new Action[] { im.NextSkin, im.PrevSkin, im.NextSkin })
		{
			step();
			Console.WriteLine("  " + step.Method.Name + " -> preview outfit " + ShopOutfit("CanvasItemInfo/SkinInfoWindow/Img_Skin", p, "Skin"));
		}
		im.SetSkin();
		Prefs("Princess_" + p + "_Skin");
		Console.WriteLine("  lobby outfit " + ShopOutfit("Team/Princess_" + p, p, "Princess_" + p));
	}

	/// <summary>Which outfit's animator controller (Sprite/Princess/Motion/Princess_X/Skin_N/file) an object shows.</summary>
	static string ShopOutfit(string path, string p, string file)
	{
		RuntimeAnimatorController c = Scene.Get<Animator>(path).runtimeAnimatorController;
		for (int n = 0; n < 3; n++)
			if (c != null && c == Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + p + "/Skin_" + n + "/" + file)) return n.ToString();
		return "(none)";
	}

	[Job("j18-purchase", "[productId] the store reports a purchase: gold_10/55/115/235/355, no_ad, behavior_1, key_10/20/30")]
	static void Purchase(string[] args)
	{
		ShopLobby();
		Scene.Get<Title_Manager_Cntr>("Manager/Title_Manager").PurchaseSuccess(Arg(args, 0, "gold_55"));
		EngineLoop.Run(1.5f);
		Prefs("Gold", "Key", "RemoveAD", "AllBehavior");
		Show("CanvasInv/Gold/Txt_Gold");
		Show("CanvasInv/Key/Txt_Key");
		Console.WriteLine("  No-AD product listed = " + Scene.Get("CanvasShop/Shop/Scroll_View/Viewport/Content/ETC/Product_301").activeSelf);
	}

	/// <summary>An item record in the format Item.GetItemInfoByString writes.</summary>
	static string ShopRecord(string code, int setNo, string type1, string itemClass, float value)
	{
		return new Item { Code = code, SetNo = setNo, Name = code, Type1 = type1, Class = itemClass, Value = value, Lock_YN = "N", New_YN = "Y", UpgradeCanCount = 10 }.GetItemInfoByString();
	}

	/// <summary>The lobby with heroine A owned, and the inventory slots named.</summary>
	public static void ShopLobby()
	{
		Scene.Load("Main");
		ShopSlotNames();
		ObscuredPrefs.SetString("Start_Princess", "A");
		ObscuredPrefs.SetString("Princess_A_Have_YN", "Y");
		ObscuredPrefs.SetString("Princess_A_Online_YN", "Y");
		EngineLoop.Run(0.1f);
	}

	static Item ShopMakeItem(string itemClass, string type)
	{
		return Scene.Get<Item_Manager_Cntr>("Manager/Item_Manager").MakeItemByClass(itemClass, type);
	}

	public static Inventory_Manager_Cntr ShopIM()
	{
		return Scene.Get<Inventory_Manager_Cntr>("Manager/Inventory_Manager");
	}

	/// <summary>The inventory slots' SlotName, which the editor saves as each slot's own name.</summary>
	static void ShopSlotNames()
	{
		for (int i = 1; i <= Data_Manager_Cntr.InvCommonSize; i++)
			Scene.Get<Slot_Cntr>("CanvasInv/InvCommon/Scroll_View/Viewport/Content/Inv_" + i).SlotName = "Inv_" + i;
	}

	/// <summary>The item object shown for a slot key (what the player taps).</summary>
	static Item_Cntr ShopItem(string slotName)
	{
		return GameObject.FindGameObjectsWithTag("Item").Select(g => g.GetComponent<Item_Cntr>()).First(c => c.SlotName == slotName);
	}
}

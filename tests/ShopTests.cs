// J13 upgrade, J14 set bonuses, J15 item boxes, J16 the gold shop, J17 outfits and J18 store
// purchases, and the rules they rest on: item making by class, the gold price paid or refused,
// the upgrade cost and its refusals, and what each store product id grants.
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// No static build settings are changed here, so no Dispose is needed; Run resets the engine and
/// fails on any engine exception.
/// </summary>
public class ShopTests
{
	static string Pref(string key) => ObscuredPrefs.GetString(key);

	static int Int(string key) => ObscuredPrefs.GetInt(key);

	static string Text(string path) => Scene.Get<Text>(path).text;

	static string Lang(string id) => Scene.Get<Lang_Manager_Cntr>("Manager/Lang_Manager").GetText(id);

	/// <summary>
	/// Splits a pipe-separated record and returns the text after "key:" in the first matching
	/// field; for example "Class:Epic|UpgradeLevel:1" with "UpgradeLevel" gives "1". The colon
	/// keeps "Option1" from matching "OptionValue1", and a missing key makes First throw.
	/// </summary>
	static string Field(string record, string key) => record.Split('|').First(f => f.StartsWith(key + ":")).Substring(key.Length + 1);

	static void Run(string job, params string[] args)
	{
		EngineLoop.Reset();
		Jobs.All[job].Run(args);
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void UpgradeJobRaisesTheItemAndRefusesTooFewStones()
	{
		// With 20 stones, an Epic item at level 0 costs 0 + 2 × 4 = 8 stones, leaving the 12
		// checked below.
		Run("j13-upgrade", "20", "Epic");
		string item = Pref("Inv_1");
		Assert.Equal("1", Field(item, "UpgradeLevel"));
		Assert.Equal(20 - 8, Int("Material_Count_" + Field(item, "SetNo")));
		// "worn" upgrades the armor heroine A is wearing, which is stored under
		// InvPrincessArmor_1_A.
		Run("j13-upgrade", "20", "Rare", "worn");
		Assert.Equal("1", Field(Pref("InvPrincessArmor_1_A"), "UpgradeLevel"));
		// Five stones are not enough, so the level stays at 0 and the chat shows the stone
		// message.
		Run("j13-upgrade", "5", "Rare");
		Assert.Equal("0", Field(Pref("Inv_1"), "UpgradeLevel"));
		Assert.Equal(Lang("NEED_MORE_STON"), Text("CanvasChat/ChatWindow/Txt_Chat"));
	}

	[Fact]
	public void SetBonusJobShowsTheBonusesReached()
	{
		// The asserts read set 05 with its 2-piece and 3-piece bonuses reached and the third value
		// line hidden.
		Run("j14-set-bonus", "5", "3");
		Item_Manager_Cntr items = Scene.Get<Item_Manager_Cntr>("Manager/Item_Manager");
		Assert.Equal(items.GetSetApplyText("05", 2), Text("CanvasInv/InvSetInfo/Txt_SetInfo_Value_1"));
		Assert.Equal(items.GetSetApplyText("05", 3), Text("CanvasInv/InvSetInfo/Txt_SetInfo_Value_2"));
		Assert.False(Scene.Get("CanvasInv/InvSetInfo/Txt_SetInfo_Value_3").activeSelf);
		Assert.Equal(Lang("SET_SHORT_FIRST_NAME_05") + " " + Lang("SET"), Text("CanvasItemInfo/SetInfoWindow/SetInfo/Txt_ItemSet_Title"));
		// The set info window lists the 5-piece bonus on its fourth value line, whether or not
		// that bonus is reached.
		Assert.Equal(items.GetSetApplyText("05", 5), Text("CanvasItemInfo/SetInfoWindow/SetEffectInfo/Txt_SetEffect_Value_4"));
		Assert.True(Scene.Get("CanvasItemInfo/SetInfoWindow").activeSelf);
	}

	[Fact]
	public void ItemBoxJobTurnsTheBoxIntoAnItemOfItsClass()
	{
		// The job opens box "5", which becomes a Legend set item in slot Inv_1 with exactly one
		// scene object tagged Item.
		Run("j15-item-box", "5");
		Assert.Equal("Legend", Field(Pref("Inv_1"), "Class"));
		Assert.StartsWith("Set", Field(Pref("Inv_1"), "Code"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Item"), g => g.GetComponent<Item_Cntr>().SlotName == "Inv_1");
	}

	[Fact]
	public void ShopJobPaysAndGrantsThePotion()
	{
		// Starting from 20 gold and ending at 14 means p_8 costs 6 gold.
		Run("j16-shop", "p_8", "20");
		Assert.Equal(14, Int("Gold"));
		Assert.Equal("p_8", Pref("BehaviorBuffType"));
		Assert.True(Int("BehaviorBuffTime") > 0);
		Assert.Equal("14", Text("CanvasInv/Gold/Txt_Gold"));
	}

	[Fact]
	public void OutfitsJobSetsTheNextOwnedOutfitInTheLobby()
	{
		// Heroine B's outfit index moves to 1, and both the lobby animator and the skin preview
		// switch to Skin_1.
		Run("j17-outfits", "B", "12");
		Assert.Equal(1, Int("Princess_B_Skin"));
		Assert.Same(Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_B/Skin_1/Princess_B"), Scene.Get<Animator>("Team/Princess_B").runtimeAnimatorController);
		Assert.Same(Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_B/Skin_1/Skin"), Scene.Get<Animator>("CanvasItemInfo/SkinInfoWindow/Img_Skin").runtimeAnimatorController);
	}

	[Fact]
	public void PurchaseJobGrantsTheReportedProduct()
	{
		Run("j18-purchase", "gold_115");
		Assert.Equal(115, Int("Gold"));
		Assert.Equal("115", Text("CanvasInv/Gold/Txt_Gold"));
	}

	[Fact]
	public void ItemsAreMadeOfTheirClassWithWholeValuesAndTheClassOptionCount()
	{
		EngineLoop.Reset();
		Scene.Load("Main");
		Item_Manager_Cntr items = Scene.Get<Item_Manager_Cntr>("Manager/Item_Manager");
		// Maps each Option name in XML/Item to its Value, which is the step that option values are
		// multiples of.
		var steps = XDocument.Parse(Resources.Load<TextAsset>("XML/Item").text).Root.Elements("Option").ToDictionary(e => (string)e.Attribute("Name"), e => (int)e.Attribute("Value"));
		foreach (string cls in new[] { "Normal", "Magic", "Rare", "Epic", "Legend", "Artifact" })
		{
			int grade = Common.getUpgradeNo(cls);
			for (int n = 0; n < 20; n++)
			{
				// Even runs pass an empty type, which leaves the type open; odd runs ask for a
				// Helmet.
				Item item = items.MakeItemByClass(cls, n % 2 == 0 ? "" : "Helmet");
				string record = item.GetItemInfoByString();
				Assert.Equal(cls, Field(record, "Class"));
				// The code must look up a template in HS_ItemList whose class matches the class
				// requested.
				Assert.Equal(((Item)items.HS_ItemList[item.Code]).Class, cls);
				if (n % 2 == 1) Assert.Equal("Helmet", item.Type1);
				// Parsing with the invariant culture throws on fractions or other non-integer
				// text, so these lines only check that the values are whole numbers.
				int.Parse(Field(record, "Value"), CultureInfo.InvariantCulture);
				int.Parse(Field(record, "UpgradeValue"), CultureInfo.InvariantCulture);
				Assert.InRange(item.UpgradeCanCount, 1, 20);
				string[] options = Enumerable.Range(1, 5).Select(i => Field(record, "Option" + i)).ToArray();
				// grade - 1 options are filled and the rest are empty, all of them distinct; with
				// Epic at grade 4, options 1 to 3 are set and options 4 and 5 are empty.
				Assert.Equal(grade - 1, options.Count(o => o != ""));
				Assert.All(options.Skip(grade - 1), o => Assert.Equal("", o));
				Assert.Equal(grade - 1, options.Where(o => o != "").Distinct().Count());
				// Each option value is its step times 1 .. the class grade.
				for (int i = 1; i < grade; i++)
				{
					int value = int.Parse(Field(record, "OptionValue" + i), CultureInfo.InvariantCulture), step = steps[options[i - 1]];
					// For example, with step 5 and grade 4, only the values 5, 10, 15 and 20 pass;
					// the record is the failure message, so a bad item is printed in full.
					Assert.True(value % step == 0 && value / step >= 1 && value / step <= grade, record);
				}
			}
		}
	}

	[Fact]
	public void GoldPurchasePaysTheExactPriceOrIsRefused()
	{
		// Exact gold buys: potions 2..10, outfits 39 and 59; the outfit needs its heroine.
		foreach (var (product, price, key) in new[] { ("p_1", 2, "ExpBuffType"), ("p_5", 10, "ExpBuffType"), ("p_10", 10, "BehaviorBuffType"), ("p_102", 39, "Princess_B_Skin_1_Have_YN"), ("p_211", 59, "Princess_K_Skin_2_Have_YN") })
		{
			EngineLoop.Reset();
			// ShopLobby prepares the lobby first, and the ownership and gold set after it are what
			// the purchase reads.
			Jobs.ShopLobby();
			ObscuredPrefs.SetString("Princess_B_Have_YN", "Y");
			ObscuredPrefs.SetString("Princess_K_Have_YN", "Y");
			ObscuredPrefs.SetInt("Gold", price);
			Jobs.ShopBuy(product, "Y");
			Assert.Equal(0, Int("Gold"));
			Assert.NotEqual("", Pref(key));
			// One gold short is refused at the buy button, with nothing paid or granted.
			ObscuredPrefs.DeleteKey(key);
			ObscuredPrefs.SetInt("Gold", price - 1);
			Jobs.ShopBuy(product, "Y");
			Assert.Equal(price - 1, Int("Gold"));
			Assert.Equal("", Pref(key));
			Assert.Equal(Lang("NEED_MORE_GOLD"), Text("CanvasChat/ChatWindow/Txt_Chat"));
		}
		Assert.Empty(EngineLoop.Exceptions);

		// No pays nothing; gold spent between the buy button and Yes is checked again; an outfit
		// of a heroine not owned is refused.
		EngineLoop.Reset();
		Jobs.ShopLobby();
		ObscuredPrefs.SetInt("Gold", 8);
		Jobs.ShopBuy("p_4", "N");
		Assert.Equal(8, Int("Gold"));
		Inventory_Manager_Cntr im = Jobs.ShopIM();
		// Step 1 opens the confirm; gold is then lowered to 7 before Yes, so the price is checked
		// again at confirmation.
		im.BuyProduct_Step_1("p_4");
		ObscuredPrefs.SetInt("Gold", 7);
		Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommon("Y");
		EngineLoop.Run(1.5f);
		Assert.Equal(7, Int("Gold"));
		Assert.Equal("", Pref("ExpBuffType"));
		Assert.Equal(Lang("NEED_MORE_GOLD"), Text("CanvasChat/ChatWindow/Txt_Chat"));
		ObscuredPrefs.SetInt("Gold", 100);
		// 100 gold is enough to cover the price, so the refusal can only come from the heroine
		// check.
		Jobs.ShopBuy("p_205", "Y");
		Assert.Equal(100, Int("Gold"));
		Assert.Equal(Lang("NO_CHARACTER"), Text("CanvasChat/ChatWindow/Txt_Chat"));
		Assert.Empty(EngineLoop.Exceptions);
	}

	[Fact]
	public void UpgradeCostsLevelPlusTwiceTheGradeAndIsRefusedWithoutStonesOrCount()
	{
		// An Epic item at level 2 costs 2 + 2 x 4 = 10 stones and gains ceil(25 x 0.1) = 3.
		EngineLoop.Reset();
		Jobs.ShopLobby();
		Item item = new Item { Code = "Set22_helmet", SetNo = 22, Type1 = "Helmet", Class = "Epic", Value = 25, UpgradeValue = 6, Lock_YN = "N", New_YN = "N", UpgradeCanCount = 1, UpgradeLevel = 2 };
		ObscuredPrefs.SetString("Inv_1", item.GetItemInfoByString());
		ObscuredPrefs.SetInt("Material_Count_22", 10);
		// The check runs while the confirm is open and reads a cost of 10 stones, which spends all
		// ten.
		Jobs.ShopUpgrade(false, () => Assert.Equal("10", Text("CanvasItemInfo/Confirm_Upgrade/MaterialInfo/Txt_Count ")));
		Assert.Equal(0, Int("Material_Count_22"));
		// Trace: level 2 becomes 3, UpgradeValue goes from 6 to 6 + 3 = 9, and UpgradeCanCount
		// drops from 1 to 0.
		Assert.Equal(("3", "9", "0"), (Field(Pref("Inv_1"), "UpgradeLevel"), Field(Pref("Inv_1"), "UpgradeValue"), Field(Pref("Inv_1"), "UpgradeCanCount")));
		Assert.Empty(EngineLoop.Exceptions);

		// One stone short, or no upgrades left, is refused and changes nothing: Yes is disabled and
		// Upgrade checks both again.
		foreach (var (stones, count, message) in new[] { (9, 1, "NEED_MORE_STON"), (50, 0, "MASTER_UPGRADE") })
		{
			EngineLoop.Reset();
			Jobs.ShopLobby();
			// The item is reused across passes, so its level and remaining count are reset each
			// time.
			item.UpgradeLevel = 2;
			item.UpgradeCanCount = count;
			ObscuredPrefs.SetString("Inv_1", item.GetItemInfoByString());
			ObscuredPrefs.SetInt("Material_Count_22", stones);
			Jobs.ShopUpgrade(false, () => Assert.False(Scene.Get<Button>("CanvasItemInfo/Confirm_Upgrade/Button_Yes").interactable));
			Assert.Equal(stones, Int("Material_Count_22"));
			Assert.Equal("2", Field(Pref("Inv_1"), "UpgradeLevel"));
			Assert.Equal(Lang(message), Text("CanvasChat/ChatWindow/Txt_Chat"));
			Assert.Empty(EngineLoop.Exceptions);
		}
	}

	[Fact]
	public void StorePurchaseGrantsWhatEachProductIdNames()
	{
		foreach (var (id, gold, keys, removeAd, allBehavior) in new[]
		{
			("gold_10", 10, 0, "", ""), ("gold_55", 55, 0, "", ""), ("gold_235", 235, 0, "", ""), ("gold_355", 355, 0, "", ""),
			("no_ad", 50, 0, "Y", ""), ("behavior_1", 0, 0, "", "Y"), ("key_10", 0, 10, "", ""), ("key_30", 0, 30, "", ""), ("unknown", 0, 0, "", ""),
		})
		{
			EngineLoop.Reset();
			Jobs.ShopLobby();
			// Calls the success handler directly with the id, the same way a completed store
			// purchase would report it.
			Scene.Get<Title_Manager_Cntr>("Manager/Title_Manager").PurchaseSuccess(id);
			EngineLoop.Run(1.5f);
			// no_ad also grants 50 gold, and "unknown" grants nothing and throws nothing.
			Assert.Equal((gold, keys, removeAd, allBehavior), (Int("Gold"), Int("Key"), Pref("RemoveAD"), Pref("AllBehavior")));
			Assert.Equal(gold.ToString(), Text("CanvasInv/Gold/Txt_Gold"));
			// The bought one-time product leaves the ETC tab.
			Transform etc = Scene.Get("CanvasShop/Shop/Scroll_View/Viewport/Content/ETC").transform;
			// Each one-time product stays listed only until it has been bought.
			Assert.Equal(removeAd != "Y", etc.Find("Product_301").gameObject.activeSelf);
			Assert.Equal(allBehavior != "Y", etc.Find("Product_302").gameObject.activeSelf);
			Assert.Empty(EngineLoop.Exceptions);
		}
	}
}

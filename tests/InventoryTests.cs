// J9 common inventory, J10 equip, J11 heroine status and J12 skill-up, and the rules they rest on:
// stats from level, points and equipment; the stat reset; the skill-up cap and book cost; the
// slot-type check; the set stones a discard gives back.
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the inventory jobs from Jobs.All and the Princess and Item methods under them, then
/// checks the results in ObscuredPrefs strings and in scene objects found by path. Each test calls
/// EngineLoop.Reset before it does anything else. Job tests run a whole flow and also require
/// EngineLoop.Exceptions to be empty. Rule tests write prefs by hand, call one method and check the
/// numbers it gives.
/// </summary>
public class InventoryTests
{
	static string Pref(string key) => ObscuredPrefs.GetString(key);

	/// <summary>
	/// Adds the Material_Count_1 through Material_Count_{SetCount} counters together, because
	/// Enumerable.Range(1, SetCount) starts at 1.
	/// </summary>
	static int Stones() => Enumerable.Range(1, Data_Manager_Cntr.SetCount).Sum(i => ObscuredPrefs.GetInt("Material_Count_" + i));

	static string Text(string path) => Scene.Get<Text>(path).text;

	static string Lang(string id) => Scene.Get<Lang_Manager_Cntr>("Manager/Lang_Manager").GetText(id);

	/// <summary>
	/// Reads the chat line only after EngineLoop.Run has moved the simulated clock on by 1.2
	/// seconds.
	/// </summary>
	static string Chat()
	{
		EngineLoop.Run(1.2f);
		return Text("CanvasChat/ChatWindow/Txt_Chat");
	}

	[Fact]
	public void InventoryJobViewsLocksAndDiscards()
	{
		EngineLoop.Reset();
		Jobs.All["j9-inventory"].Run(new string[0]);
		Assert.Empty(EngineLoop.Exceptions);
		// The one item kept is locked and no longer marked new, while every other slot's string
		// has been emptied.
		Assert.Contains("Lock_YN:Y|New_YN:N|", Pref("Inv_1"));
		Assert.All(new[] { "Inv_2", "Inv_3", "Inv_4", "Inv_5" }, k => Assert.Equal("", Pref(k)));
		// Ring +2, Helmet +0, Sword +1 and Shoes +0: 3 + 1 + 2 + 1 stones.
		Assert.Equal(7, Stones());
		Assert.Equal("Y", Pref("Trash_Normal_YN"));
		Assert.False(Scene.Get("CanvasInv/InvCommon").activeSelf);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Item"));
	}

	[Fact]
	public void EquipJobEquipsRefusesAndUnequips()
	{
		EngineLoop.Reset();
		Jobs.All["j10-equip"].Run(new string[0]);
		Assert.Empty(EngineLoop.Exceptions);
		Assert.Contains("Type1:GreatSword|", Pref("Inv_1"));
		Assert.Contains("Type1:Armor|", Pref("Inv_2"));
		Assert.Contains("Type1:Hammer|", Pref("Inv_3"));
		Assert.Equal("", Pref("InvPrincessWeapon_1_A"));
		Assert.Equal("", Pref("InvPrincessArmor_1_A"));
	}

	[Fact]
	public void PrincessStatusJobSpendsAndResetsPoints()
	{
		EngineLoop.Reset();
		Jobs.All["j11-princess-status"].Run(new string[0]);
		Assert.Empty(EngineLoop.Exceptions);
		Assert.StartsWith("LV:5|EXP:0|STR:0|INT:0|DEX:0|CON:0|", Pref("Princess_A"));
		Assert.Equal("20", Text("CanvasInv/InvPrincess/Stat/Txt_Left_Stat_Value"));
		Assert.Equal(Common.getPrincessName("A"), Text("CanvasInv/InvPrincess/Info/Txt_Name"));
		Assert.Equal("10", Text("CanvasInv/InvPrincess/Stat/Button_Count/Txt_Count"));
		Assert.Equal(Lang("ONLINE_ONLY_CHECK"), Text("CanvasChat/ChatWindow/Txt_Chat"));
	}

	[Fact]
	public void SkillUpJobSpendsBooksUntilTooFew()
	{
		EngineLoop.Reset();
		Jobs.All["j12-skill-up"].Run(new string[0]);
		Assert.Empty(EngineLoop.Exceptions);
		// Reaching level 3 leaves one BigSword book, and the Yes button is then disabled.
		Assert.Contains("|Skill_0_Level:3|", Pref("Princess_A"));
		Assert.Equal(1, ObscuredPrefs.GetInt("SkillBook_Count_BigSword"));
		Assert.False(Scene.Get<Button>("CanvasInv/Confirm_SkillUp/Button_Yes").interactable);
		Assert.Equal(Lang("NEED_MORE_SKILL_BOOK"), Text("CanvasChat/ChatWindow/Txt_Chat"));
	}

	[Fact]
	public void StatsComeFromLevelPointsAndEquipment()
	{
		EngineLoop.Reset();
		ObscuredPrefs.SetString("Princess_A", "LV:3|STR:2|CON:1|");
		ObscuredPrefs.SetString("InvPrincessWeapon_1_A", new Item { Code = "Set01_great_sword", Type1 = "GreatSword", Value = 10, UpgradeValue = 5, Option1 = "STR", OptionValue1 = 1, Option2 = "Physics_Damage", OptionValue2 = 3 }.GetItemInfoByString());
		ObscuredPrefs.SetString("InvPrincessArmor_1_A", new Item { Code = "Set01_armor", Type1 = "Armor", Value = 7, Option1 = "Skill_A_0", OptionValue1 = 2 }.GetItemInfoByString());
		Princess p = new Princess();
		p.getAllStat("A");
		// A's base STR 12 and CON 10, +1 each per level above 1, + the points, + the STR option.
		Assert.Equal(3, p.LV);
		// 12 base, plus 2 for levels 2 and 3, plus 2 points, plus 1 from the weapon's STR option,
		// gives 17.
		Assert.Equal(12 + 2 + 2 + 1, p.STR);
		Assert.Equal(10 + 2 + 1, p.CON);
		// Twice STR (34), plus the weapon's Value 10 and UpgradeValue 5, plus its Physics_Damage
		// option 3, gives 52.
		Assert.Equal(17 * 2 + 10 + 5 + 3, p.Physics_Damage);
		Assert.Equal(13 + 7, p.Physics_Defence);
		// The armor's Skill_A_0 option gives skill 0 its level of 2.
		Assert.Equal(2, p.Skill_0_Level);
		// Level 3 gives (3 - 1) × 5 = 10 points, and STR 2 plus CON 1 spends 3 of them.
		Assert.Equal(2 * 5 - 3, p.getPrincessLeftStat());
		// getStat_Princess alone gives base STR 12 and skill level 0, not the 17 and 2 that
		// getAllStat built.
		Princess bare = new Princess { Type = "A" };
		bare.getStat_Princess();
		Assert.Equal(12, bare.STR);
		Assert.Equal(0, bare.Skill_0_Level);
	}

	[Fact]
	public void StatPointsAreCappedAndTheResetGivesThemBack()
	{
		EngineLoop.Reset();
		ObscuredPrefs.SetString("Princess_B", "LV:4|EXP:7|Skill_1_Level:2|");
		Princess p = new Princess { Type = "B" };
		// Level 4 allows 15 points, so asking for 20 DEX stops at 15, and the INT point that
		// follows finds none left.
		p.PlusPrincessStatCount("DEX", 20);
		p.PlusPrincessStat("INT");
		p.getStat_Princess();
		Assert.Equal(0, p.getPrincessLeftStat());
		Assert.Contains("|INT:0|DEX:15|", Pref("Princess_B"));
		// The reset gives all 15 points back and keeps LV, EXP and Skill_1_Level. DEX then comes
		// to its base of 8 plus 3 for levels.
		p.StatReset();
		p.getAllStat("B");
		Assert.Equal(15, p.getPrincessLeftStat());
		Assert.Equal(8 + 3, p.DEX);
		Assert.StartsWith("LV:4|EXP:7|STR:0|INT:0|DEX:0|CON:0|Skill_0_Level:0|Skill_1_Level:2|", Pref("Princess_B"));
	}

	[Fact]
	public void SkillUpStopsAtTheCap()
	{
		EngineLoop.Reset();
		// After the run, 100 books are down to 94, so six were spent. The skill stops at level 9,
		// and a further PlusPrincessSkill leaves it there.
		Jobs.All["j12-skill-up"].Run(new[] { "A", "100", "7" });
		Assert.Contains("|Skill_0_Level:9|", Pref("Princess_A"));
		Assert.Equal(94, ObscuredPrefs.GetInt("SkillBook_Count_BigSword"));
		Assert.Equal(Lang("MASTER_SKILL"), Text("CanvasChat/ChatWindow/Txt_Chat"));
		new Princess { Type = "A" }.PlusPrincessSkill(0);
		Assert.Contains("|Skill_0_Level:9|", Pref("Princess_A"));
	}

	[Fact]
	public void SlotCheckRefusesAWeaponOfAnotherClassAndRedirectsGear()
	{
		EngineLoop.Reset();
		Inventory_Manager_Cntr im = Jobs.InvLobby("A");
		Jobs.InvGive("Inv_1", "Normal", "Sword");
		Jobs.InvGive("Inv_2", "Normal", "Ring");
		im.OpenPrincessStatus("A");
		EngineLoop.Run(0.1f);
		// Dropping a Sword on the armor slot leaves it in Inv_1, and the chat line shows SWORD_IS.
		Jobs.InvDrag("Inv_1", "CanvasInv/InvPrincess/InvPrincessArmor_1");
		Assert.Contains("Type1:Sword|", Pref("Inv_1"));
		Assert.StartsWith(Lang("SWORD_IS"), Chat());
		// The Ring dropped on the armor slot ends up in the ring slot instead.
		Jobs.InvDrag("Inv_2", "CanvasInv/InvPrincess/InvPrincessArmor_1");
		Assert.Equal("", Pref("Inv_2"));
		Assert.Equal("", Pref("InvPrincessArmor_1_A"));
		Assert.Contains("Type1:Ring|", Pref("InvPrincessRing_1_A"));
	}

	[Fact]
	public void DiscardAllSkipsLockedAndUntickedClassesAndGivesStones()
	{
		EngineLoop.Reset();
		Inventory_Manager_Cntr im = Jobs.InvLobby("A");
		Jobs.InvGive("Inv_1", "Normal", "Helmet", 3);
		// Locks the helmet by rewriting the Lock_YN flag inside its item string.
		ObscuredPrefs.SetString("Inv_1", Pref("Inv_1").Replace("Lock_YN:N|", "Lock_YN:Y|"));
		Item ring = Jobs.InvGive("Inv_2", "Magic", "Ring", 1);
		Jobs.InvGive("Inv_3", "Rare", "Armor");
		Item belt = Jobs.InvGive("Inv_4", "Normal", "Belt");
		// Only Normal and Magic are ticked for discarding, so the locked helmet and the Rare armor
		// stay.
		ObscuredPrefs.SetString("Trash_Normal_YN", "Y");
		ObscuredPrefs.SetString("Trash_Magic_YN", "Y");
		im.OpenInventory();
		im.ThrowAll_Step_1();
		Scene.Get<System_Manager_Cntr>("Manager/System_Manager").ConfirmCommon("Y");
		EngineLoop.Run(0.1f);
		Assert.NotEqual("", Pref("Inv_1"));
		Assert.NotEqual("", Pref("Inv_3"));
		Assert.Equal("", Pref("Inv_2") + Pref("Inv_4"));
		Assert.Equal(3, Stones());
		// The checks use at least, not exactly, because the ring and the belt may belong to the
		// same set.
		Assert.True(ObscuredPrefs.GetInt("Material_Count_" + ring.SetNo) >= 2 && ObscuredPrefs.GetInt("Material_Count_" + belt.SetNo) >= 1);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Item").Length);
	}
}

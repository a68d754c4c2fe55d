using UnityEngine;

/// <summary>
/// The game's fixed settings, read everywhere without an instance. Market, Free and KeyOnOff are
/// plain fields so a build (or a test) can switch the store variant, the ad version and the key
/// system; the rest are the game's balance numbers.
/// </summary>
public class Data_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Store the build is made for: "G" Google Play, "S" au Smart Pass, "I" the store with the
    /// fixed price labels. Callers call Equals on it, so it must never be null.
    /// </summary>
    public static string Market = "G";

    /// <summary>
    /// "Y" is the free version with ads (rewarded gold behind an ad, the No-AD product on sale),
    /// "N" the paid version without ads.
    /// </summary>
    public static string Free = "Y";

    /// <summary>
    /// "Y" turns the dungeon key system on: entering costs a key and keys regenerate.
    /// </summary>
    public static string KeyOnOff = "Y";

    /// <summary>
    /// Regeneration stops at this many keys; bought keys may go past it.
    /// </summary>
    public const int KeyMax = 10;

    /// <summary>
    /// Seconds (one KeyTimeMinus call each) per regenerated key; a key takes KeyTime + 1 calls.
    /// </summary>
    public const int KeyTime = 300;

    /// <summary>
    /// Stage count of each chapter 0 dungeon B to Z, the same 50 that Common.getMaxStage gives
    /// them.
    /// </summary>
    public const int MaxStage = 50;

    /// <summary>
    /// Common inventory slots Inv_1 to Inv_200, the slots the save text carries.
    /// </summary>
    public const int InvCommonSize = 200;

    /// <summary>
    /// Roster slots InvBatchPrincess_1 to InvBatchPrincess_15.
    /// </summary>
    public const int InvBatchSize = 15;

    /// <summary>
    /// The equipment slots under InvPrincess, in the order of Common.getInvPrincessList.
    /// </summary>
    public static readonly string[] ItemSlotType = new string[]
    {
        "InvPrincessRing_1", "InvPrincessNecklace_1", "InvPrincessCoat_1", "InvPrincessSubWeapon_1",
        "InvPrincessWeapon_1", "InvPrincessHelmet_1", "InvPrincessGloves_1", "InvPrincessArmor_1",
        "InvPrincessBelt_1", "InvPrincessShoes_1"
    };

    /// <summary>
    /// The twelve heroines.
    /// </summary>
    public static readonly string[] PrincessTypes = new string[]
    {
        "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L"
    };

    /// <summary>
    /// Chapter 0 map nodes in unlock order. Each dungeon opens from the one at the index before it
    /// (Common.getOpenDungeonCondition names BossTypes[0..8] for B..Z); UNLIMITED is the last node
    /// of the chapter 0 map.
    /// </summary>
    public static readonly string[] BossTypes = new string[]
    {
        "A", "B", "C", "D", "E", "F", "G", "H", "I", "Z", "UNLIMITED"
    };

    /// <summary>
    /// Chapter 1 map nodes in unlock order (BossTypes_Chapter_2[0..8] open K..S).
    /// </summary>
    public static readonly string[] BossTypes_Chapter_2 = new string[]
    {
        "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S"
    };

    /// <summary>
    /// Damage a skill gains per skill level, as a fraction: 0.1 is 10% per level.
    /// </summary>
    public const float DamageUpBySkillLevel = 0.1f;

    /// <summary>
    /// Equipment sets 1 to 46 (Material_Count_1 to Material_Count_46).
    /// </summary>
    public const int SetCount = 46;

    /// <summary>
    /// Skill levels are stored from 0, so the top stored level is MaxSkillLevel - 1.
    /// </summary>
    public const int MaxSkillLevel = 10;

    /// <summary>
    /// Chapters 0 and 1.
    /// </summary>
    public const int TotalChapterCount = 2;

    /// <summary>
    /// Unlimited modes 0 (stages) to 4 (the four damage rankings).
    /// </summary>
    public const int Max_Rank_Dungeon_Mode = 4;

    /// <summary>
    /// Stage count of the unlimited dungeon, the 500 of Common.getMaxStage("UNLIMITED").
    /// </summary>
    public const int UNLIMITEDStage = 500;

    /// <summary>
    /// The reward multiplier cycles 1, 2, 3, 1.
    /// </summary>
    public const int Max_Multy_Count = 3;
}

using System.Globalization;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// A heroine's stats, on each heroine prefab and also made with new Princess() to read a
/// heroine's values. Type is the heroine's letter (A–L).
/// getStat_Princess gives her base values (class and STR/INT/DEX/CON by type) and her saved
/// progress (LV, EXP, skill levels, free stat points); getAllStat gives the totals: base + level +
/// spent stat points + the worn equipment's values and options, and the battle stats built from
/// them.
/// The progress is kept in ObscuredPrefs under "Princess_&lt;Type&gt;" as one line of
/// "Key:Value|" pairs, the form items are saved in, for example
/// "LV:3|EXP:120|STR:5|INT:0|DEX:3|CON:2|Skill_0_Level:1|Skill_1_Level:0|Skill_2_Level:0|Skill_3_Level:0|Skill_4_Level:0|",
/// where STR to CON are the points spent on each stat. An empty line is a new heroine: LV 1, no
/// EXP, no points spent, every skill at stored level 0.
/// </summary>
public class Princess : MonoBehaviour
{
    public string Type = string.Empty;
    public string Class = string.Empty;
    public int LV;
    public float EXP;
    public int STR;
    public int INT;
    public int DEX;
    public int CON;
    public float Physics_Damage;
    public float Critical_Percent;
    public float Critical_Damage;
    public float Boss_Add_Damage;
    public float ST_Regen;
    public float Max_Behavior;
    public float Start_Behavior;
    public float Max_HP;
    public float Physics_Defence;
    public float Avoid_Percent;
    public float HP_Regen;
    public float Stun_Reg;
    public float Blood_Percent;
    public float Blood_Damage;
    public float Bleeding_Percent;
    public float Bleeding_Damage;
    public float Direct_Die_Percent;
    public int Skill_0_Level;
    public int Skill_1_Level;
    public int Skill_2_Level;
    public int Skill_3_Level;
    public int Skill_4_Level;

    // Each level above 1 adds this much to every one of STR, INT, DEX and CON, and gives this
    // many free points to spend.
    private const int StatPerLevel = 1;
    private const int StatPointPerLevel = 5;

    // The saved progress as last read from "Princess_<Type>".
    private int Saved_LV = 1;
    private float Saved_EXP;
    private int Point_STR;
    private int Point_INT;
    private int Point_DEX;
    private int Point_CON;
    private int[] Saved_Skill_Level = new int[5];

    /// <summary>
    /// Loads the base values of Type and her saved progress. STR to CON are the type's own values,
    /// without level, points or equipment; the battle stats are the ones these base values give.
    /// Skill_N_Level are the stored levels, without equipment additions.
    /// </summary>
    public void getStat_Princess()
    {
        LoadPrincess();
        LV = Saved_LV;
        EXP = Saved_EXP;
        Skill_0_Level = Saved_Skill_Level[0];
        Skill_1_Level = Saved_Skill_Level[1];
        Skill_2_Level = Saved_Skill_Level[2];
        Skill_3_Level = Saved_Skill_Level[3];
        Skill_4_Level = Saved_Skill_Level[4];

        // The class names are the ones of the skill books (SkillBook_Count_<Class>) and of the
        // line-up records (Type3).
        switch (Type)
        {
            case "A":
                Class = "BigSword";
                STR = 12; INT = 3; DEX = 5; CON = 10;
                break;
            case "B":
                Class = "Sword";
                STR = 10; INT = 4; DEX = 8; CON = 8;
                break;
            case "C":
                Class = "Sniper";
                STR = 8; INT = 6; DEX = 12; CON = 4;
                break;
            case "D":
                Class = "Scythe";
                STR = 11; INT = 5; DEX = 9; CON = 5;
                break;
            case "E":
                Class = "Axe";
                STR = 13; INT = 2; DEX = 5; CON = 10;
                break;
            case "F":
                Class = "Hammer";
                STR = 12; INT = 3; DEX = 4; CON = 11;
                break;
            case "G":
                Class = "Shield";
                STR = 7; INT = 4; DEX = 5; CON = 14;
                break;
            case "H":
                Class = "Staff";
                STR = 5; INT = 13; DEX = 6; CON = 6;
                break;
            case "I":
                Class = "WhiteMagic";
                STR = 4; INT = 14; DEX = 5; CON = 7;
                break;
            case "J":
                Class = "DoubleSword";
                STR = 10; INT = 3; DEX = 11; CON = 6;
                break;
            case "K":
                Class = "DoubleGun";
                STR = 8; INT = 5; DEX = 13; CON = 4;
                break;
            case "L":
                Class = "Lancer";
                STR = 10; INT = 4; DEX = 7; CON = 9;
                break;
            default:
                Class = string.Empty;
                STR = 0; INT = 0; DEX = 0; CON = 0;
                break;
        }

        getBattleStat();
        checkMaxStat();
    }

    /// <summary>
    /// Loads the totals of heroine PrincessType (Type is set to it): her base values, plus
    /// StatPerLevel of each stat per level above 1, plus the points spent on each stat, plus the
    /// worn items. Each worn item adds its Value and UpgradeValue to Physics_Damage (weapons) or
    /// Physics_Defence (armour, shields and accessories), and each option its value to the stat
    /// of the same name; a "Skill_&lt;Type&gt;_&lt;n&gt;" option raises her skill n.
    /// </summary>
    public void getAllStat(string PrincessType)
    {
        Type = PrincessType;
        getStat_Princess();

        Item[] Items = getEquippedItems();

        STR += (LV - 1) * StatPerLevel + Point_STR;
        INT += (LV - 1) * StatPerLevel + Point_INT;
        DEX += (LV - 1) * StatPerLevel + Point_DEX;
        CON += (LV - 1) * StatPerLevel + Point_CON;

        // Stat options come first, so they count in the battle stats below.
        for (int i = 0; i < Items.Length; i++)
        {
            for (int j = 1; j < 6; j++)
            {
                switch (getOption(Items[i], j))
                {
                    case "STR":
                        STR += Mathf.FloorToInt(getOptionValue(Items[i], j));
                        break;
                    case "DEX":
                        DEX += Mathf.FloorToInt(getOptionValue(Items[i], j));
                        break;
                    case "CON":
                        CON += Mathf.FloorToInt(getOptionValue(Items[i], j));
                        break;
                }
            }
        }

        getBattleStat();

        for (int i = 0; i < Items.Length; i++)
        {
            switch (Items[i].Type1)
            {
                case "Axe":
                case "Claw":
                case "Dagger":
                case "GreatSword":
                case "Hammer":
                case "Scythe":
                case "SniperGun":
                case "Spear":
                case "Sword":
                case "Staff":
                    Physics_Damage += Items[i].Value + Items[i].UpgradeValue;
                    break;
                case "Armor":
                case "Belt":
                case "Coat":
                case "Gloves":
                case "Helmet":
                case "Shield":
                case "Shoes":
                case "Necklace":
                case "Ring":
                    Physics_Defence += Items[i].Value + Items[i].UpgradeValue;
                    break;
            }

            for (int j = 1; j < 6; j++)
            {
                PlusOption(getOption(Items[i], j), getOptionValue(Items[i], j));
            }
        }

        checkMaxStat();
    }

    /// <summary>
    /// Free stat points: StatPointPerLevel for each level above 1, less the points spent, as
    /// loaded by getStat_Princess.
    /// </summary>
    public int getPrincessLeftStat()
    {
        return (Saved_LV - 1) * StatPointPerLevel - (Point_STR + Point_INT + Point_DEX + Point_CON);
    }

    /// <summary>
    /// Spends one free point on Stat ("STR", "INT", "DEX" or "CON") and saves it.
    /// </summary>
    public void PlusPrincessStat(string Stat)
    {
        PlusPrincessStatCount(Stat, 1);
    }

    /// <summary>
    /// Spends count free points on Stat and saves them. Never more than the free points are
    /// spent; a count of 0, or an unknown stat, changes nothing.
    /// </summary>
    public void PlusPrincessStatCount(string Stat, int count)
    {
        LoadPrincess();
        if (count > getPrincessLeftStat())
        {
            count = getPrincessLeftStat();
        }
        if (count < 1)
        {
            return;
        }

        switch (Stat)
        {
            case "STR":
                Point_STR += count;
                break;
            case "INT":
                Point_INT += count;
                break;
            case "DEX":
                Point_DEX += count;
                break;
            case "CON":
                Point_CON += count;
                break;
            default:
                return;
        }
        SavePrincess();
    }

    /// <summary>
    /// Takes back every spent stat point, so all of them are free again, and saves it. Level, EXP
    /// and skills stay.
    /// </summary>
    public void StatReset()
    {
        LoadPrincess();
        Point_STR = 0;
        Point_INT = 0;
        Point_DEX = 0;
        Point_CON = 0;
        SavePrincess();
    }

    /// <summary>
    /// Raises skill SkillNo (0–4) by one stored level and saves it, up to the top stored level
    /// MaxSkillLevel - 1. This object's Skill_N_Level goes up with it.
    /// </summary>
    public void PlusPrincessSkill(int SkillNo)
    {
        LoadPrincess();
        if (SkillNo < 0 || SkillNo > 4 || Saved_Skill_Level[SkillNo] >= Data_Manager_Cntr.MaxSkillLevel - 1)
        {
            return;
        }
        Saved_Skill_Level[SkillNo]++;
        SavePrincess();

        switch (SkillNo)
        {
            case 0:
                Skill_0_Level++;
                break;
            case 1:
                Skill_1_Level++;
                break;
            case 2:
                Skill_2_Level++;
                break;
            case 3:
                Skill_3_Level++;
                break;
            case 4:
                Skill_4_Level++;
                break;
        }
    }

    /// <summary>
    /// Adds exp to the saved EXP of Type. While EXP reaches Common.getExpMaxValue(LV), that much
    /// is used up and LV goes up by one. Saves it, sets this object's LV and EXP, and returns true
    /// if the level rose.
    /// </summary>
    public bool PlusPrincessExp(float exp)
    {
        bool LevelUp = false;
        if (Type == string.Empty || exp <= 0)
        {
            return false;
        }

        LoadPrincess();
        Saved_EXP += exp;
        while (Common.getExpMaxValue(Saved_LV) > 0 && Saved_EXP >= Common.getExpMaxValue(Saved_LV))
        {
            Saved_EXP -= Common.getExpMaxValue(Saved_LV);
            Saved_LV++;
            LevelUp = true;
        }
        SavePrincess();

        LV = Saved_LV;
        EXP = Saved_EXP;
        return LevelUp;
    }

    /// <summary>
    /// The battle stats STR, INT, DEX and CON give. STR: attack, critical damage, boss damage.
    /// DEX: critical chance, life steal chance and amount, dodge. CON: HP, HP regeneration,
    /// defence, stun resistance. INT: stamina regeneration, bleeding chance and damage.
    /// Percent stats are in percent (5 is 5%).
    /// </summary>
    private void getBattleStat()
    {
        Physics_Damage = STR * 2f;
        Critical_Damage = 50f + STR * 1f;
        Boss_Add_Damage = STR * 0.2f;

        Critical_Percent = 5f + DEX * 0.2f;
        Blood_Percent = DEX * 0.1f;
        Blood_Damage = DEX * 0.2f;
        Avoid_Percent = DEX * 0.2f;

        Max_HP = 100f + CON * 20f;
        HP_Regen = CON * 0.2f;
        Physics_Defence = CON * 1f;
        Stun_Reg = CON * 0.2f;

        ST_Regen = 10f + INT * 0.2f;
        Bleeding_Percent = INT * 0.1f;
        Bleeding_Damage = INT * 0.2f;

        Start_Behavior = 1f;
        Max_Behavior = 5f;
        Direct_Die_Percent = 0f;
    }

    /// <summary>
    /// Upper limits, as for enemies: chances stay at or below 100%, dodge and stun resistance at
    /// or below 85%, and a heroine never starts with more behaviour than she can hold.
    /// </summary>
    private void checkMaxStat()
    {
        if (Critical_Percent > 100)
            Critical_Percent = 100;
        if (Blood_Percent > 100)
            Blood_Percent = 100;
        if (Bleeding_Percent > 100)
            Bleeding_Percent = 100;
        if (Direct_Die_Percent > 100)
            Direct_Die_Percent = 100;
        if (Avoid_Percent > 85)
            Avoid_Percent = 85;
        if (Stun_Reg > 85)
            Stun_Reg = 85;
        if (Start_Behavior > Max_Behavior)
            Start_Behavior = Max_Behavior;
    }

    /// <summary>
    /// Adds one item option (named as in Common.getOptionName) to its stat. STR, DEX and CON are
    /// counted before the battle stats are built, so they are skipped here.
    /// </summary>
    private void PlusOption(string Option, float Value)
    {
        switch (Option)
        {
            case "Physics_Damage":
                Physics_Damage += Value;
                break;
            case "Critical_Percent":
                Critical_Percent += Value;
                break;
            case "Critical_Damage":
                Critical_Damage += Value;
                break;
            case "Boss_Add_Damage":
                Boss_Add_Damage += Value;
                break;
            case "ST_Regen":
                ST_Regen += Value;
                break;
            case "Max_Behavior":
                Max_Behavior += Value;
                break;
            case "Start_Behavior":
                Start_Behavior += Value;
                break;
            case "Max_HP":
                Max_HP += Value;
                break;
            case "Physics_Defence":
                Physics_Defence += Value;
                break;
            case "Avoid_Percent":
                Avoid_Percent += Value;
                break;
            case "HP_Regen":
                HP_Regen += Value;
                break;
            case "Stun_Reg":
                Stun_Reg += Value;
                break;
            case "Blood_Percent":
                Blood_Percent += Value;
                break;
            case "Blood_Damage":
                Blood_Damage += Value;
                break;
            case "Bleeding_Percent":
                Bleeding_Percent += Value;
                break;
            case "Bleeding_Damage":
                Bleeding_Damage += Value;
                break;
            case "Direct_Die_Percent":
                Direct_Die_Percent += Value;
                break;
            default:
                // "Skill_<Type>_<n>" raises this heroine's skill n; another heroine's skill
                // option does nothing for her.
                if (Option.StartsWith("Skill_" + Type + "_"))
                {
                    switch (Option.Substring(("Skill_" + Type + "_").Length))
                    {
                        case "0":
                            Skill_0_Level += Mathf.FloorToInt(Value);
                            break;
                        case "1":
                            Skill_1_Level += Mathf.FloorToInt(Value);
                            break;
                        case "2":
                            Skill_2_Level += Mathf.FloorToInt(Value);
                            break;
                        case "3":
                            Skill_3_Level += Mathf.FloorToInt(Value);
                            break;
                        case "4":
                            Skill_4_Level += Mathf.FloorToInt(Value);
                            break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// The items worn by Type: the records "InvPrincess&lt;Part&gt;_1_&lt;Type&gt;" of every slot
    /// in Common.getInvPrincessList, read in the "Key:Value|" form Item.GetItemInfoByString
    /// writes. Empty slots are left out.
    /// </summary>
    private Item[] getEquippedItems()
    {
        System.Collections.Generic.List<Item> Items = new System.Collections.Generic.List<Item>();
        string[] Slots = Common.getInvPrincessList();

        for (int i = 0; i < Slots.Length; i++)
        {
            string ItemInfo = ObscuredPrefs.GetString(Slots[i] + "_" + Type);
            if (ItemInfo == string.Empty)
            {
                continue;
            }

            Item item = new Item();
            string[] Fields = ItemInfo.Split('|');
            for (int j = 0; j < Fields.Length; j++)
            {
                string[] Detail = Fields[j].Split(':');
                if (Detail.Length < 2)
                {
                    continue;
                }
                switch (Detail[0])
                {
                    case "Type1":
                        item.Type1 = Detail[1];
                        break;
                    case "Value":
                        item.Value = getItemNumber(Detail[1]);
                        break;
                    case "UpgradeValue":
                        item.UpgradeValue = getItemNumber(Detail[1]);
                        break;
                    case "Option1":
                        item.SetOption(1, Detail[1]);
                        break;
                    case "OptionValue1":
                        item.SetOptionValue(1, getItemNumber(Detail[1]));
                        break;
                    case "Option2":
                        item.SetOption(2, Detail[1]);
                        break;
                    case "OptionValue2":
                        item.SetOptionValue(2, getItemNumber(Detail[1]));
                        break;
                    case "Option3":
                        item.SetOption(3, Detail[1]);
                        break;
                    case "OptionValue3":
                        item.SetOptionValue(3, getItemNumber(Detail[1]));
                        break;
                    case "Option4":
                        item.SetOption(4, Detail[1]);
                        break;
                    case "OptionValue4":
                        item.SetOptionValue(4, getItemNumber(Detail[1]));
                        break;
                    case "Option5":
                        item.SetOption(5, Detail[1]);
                        break;
                    case "OptionValue5":
                        item.SetOptionValue(5, getItemNumber(Detail[1]));
                        break;
                }
            }
            Items.Add(item);
        }

        return Items.ToArray();
    }

    private string getOption(Item item, int OptionNo)
    {
        switch (OptionNo)
        {
            case 1:
                return item.Option1;
            case 2:
                return item.Option2;
            case 3:
                return item.Option3;
            case 4:
                return item.Option4;
            case 5:
                return item.Option5;
        }
        return string.Empty;
    }

    private float getOptionValue(Item item, int OptionNo)
    {
        switch (OptionNo)
        {
            case 1:
                return item.OptionValue1;
            case 2:
                return item.OptionValue2;
            case 3:
                return item.OptionValue3;
            case 4:
                return item.OptionValue4;
            case 5:
                return item.OptionValue5;
        }
        return 0f;
    }

    /// <summary>
    /// Item numbers are written with the current culture (Item.GetItemInfoByString), so they are
    /// read with it; an empty or unreadable number counts as 0.
    /// </summary>
    private float getItemNumber(string Text)
    {
        float Number;
        if (float.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out Number))
        {
            return Number;
        }
        return 0f;
    }

    /// <summary>
    /// Reads "Princess_&lt;Type&gt;" into the saved progress; missing keys keep the values of a
    /// new heroine.
    /// </summary>
    private void LoadPrincess()
    {
        Saved_LV = 1;
        Saved_EXP = 0f;
        Point_STR = 0;
        Point_INT = 0;
        Point_DEX = 0;
        Point_CON = 0;
        Saved_Skill_Level = new int[5];

        string[] Fields = ObscuredPrefs.GetString("Princess_" + Type).Split('|');
        for (int i = 0; i < Fields.Length; i++)
        {
            string[] Detail = Fields[i].Split(':');
            if (Detail.Length < 2 || Detail[1] == string.Empty)
            {
                continue;
            }
            switch (Detail[0])
            {
                case "LV":
                    Saved_LV = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "EXP":
                    Saved_EXP = float.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "STR":
                    Point_STR = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "INT":
                    Point_INT = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "DEX":
                    Point_DEX = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "CON":
                    Point_CON = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "Skill_0_Level":
                    Saved_Skill_Level[0] = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "Skill_1_Level":
                    Saved_Skill_Level[1] = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "Skill_2_Level":
                    Saved_Skill_Level[2] = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "Skill_3_Level":
                    Saved_Skill_Level[3] = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
                case "Skill_4_Level":
                    Saved_Skill_Level[4] = int.Parse(Detail[1], CultureInfo.InvariantCulture);
                    break;
            }
        }
    }

    /// <summary>
    /// Writes the saved progress back to "Princess_&lt;Type&gt;". Numbers are written culture-free
    /// so the line reads the same on every device it is restored to.
    /// </summary>
    private void SavePrincess()
    {
        string _info = string.Empty;
        _info += "LV:" + Saved_LV.ToString(CultureInfo.InvariantCulture) + "|";
        _info += "EXP:" + Saved_EXP.ToString(CultureInfo.InvariantCulture) + "|";
        _info += "STR:" + Point_STR.ToString(CultureInfo.InvariantCulture) + "|";
        _info += "INT:" + Point_INT.ToString(CultureInfo.InvariantCulture) + "|";
        _info += "DEX:" + Point_DEX.ToString(CultureInfo.InvariantCulture) + "|";
        _info += "CON:" + Point_CON.ToString(CultureInfo.InvariantCulture) + "|";
        for (int i = 0; i < 5; i++)
        {
            _info += "Skill_" + i + "_Level:" + Saved_Skill_Level[i].ToString(CultureInfo.InvariantCulture) + "|";
        }
        ObscuredPrefs.SetString("Princess_" + Type, _info);
    }
}

/*
 * Builds an enemy's combat stats for the current dungeon. getStat_Enemy reads the dungeon type,
 * difficulty, chapter and clear count from ObscuredPrefs and gets a base Enemy for the given code
 * from the Enemy_Manager object's Enemy_Manager_Cntr. It then writes scaled copies of the base
 * stats into this component's public fields. Chapter 0 has one formula set, with its own branch
 * for the UNLIMITED type, and chapter 1 has another with much steeper HP and defence growth.
 * checkMaxStat runs last to cap the results, so a stat changed after it is not capped again.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    private GameObject Enemy_Manager;
    public string Code = string.Empty;
    public string Type_1 = string.Empty;
    public string Name = string.Empty;
    /// <summary>
    /// Filled in by getStat_Enemy; there the stun, drain, blood, bleeding, direct-die,
    /// defence-break and mark percents are set to 0 instead of being copied from the base enemy.
    /// </summary>
    public float Total_Damage;
    public float Physics_Damage;
    public float Magic_Damage;
    public float Critical_Percent;
    public float Critical_Damage;
    public float ST_Regen;
    public float Max_Behavior;
    public float Start_Behavior;
    public float Max_HP;
    public float Physics_Defence;
    public float Magic_Defence;
    public float Avoid_Percent;
    public float HP_Regen;
    public float Stun_Reg;
    public float Stun_Percent;
    public float Attack_BehaviorDrain_Percent;
    public float Attack_BehaviorDrain_Damage;
    public float Blood_Percent;
    public float Blood_Damage;
    public float Bleeding_Percent;
    public float Bleeding_Damage;
    public float Direct_Die_Percent;
    public float Defence_Break_Percent;
    public float Defence_Break_Damage;
    public float Mark_Percent;
    public float Mark_Damage;
    public float EXP;
    public int Level;
    public int Skill_Level;

    void Start()
    {

    }

    /// <summary>
    /// Needs scene objects named "Enemy_Manager" and, for the UNLIMITED type, "Battle_Manager";
    /// GameObject.Find returns null when a name is missing, and the chained GetComponent call then
    /// throws.
    /// </summary>
    public void getStat_Enemy(string EnemyCode)
    {
        // Stays 0 for any dungeon type the switch does not list, so every (Wave_Sum - 1) term
        // below becomes -1 and lowers the multipliers.
        int Wave_Sum = 0;
        // The difficulty is stored per dungeon type, under a key built from the "DungeonType"
        // string.
        int Hard_HM = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonDifficulty_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType"));

        switch (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType"))
        {
            case "A":
                Wave_Sum = 1;
                break;
            case "B":
                Wave_Sum = 2;
                break;
            case "C":
                Wave_Sum = 3;
                break;
            case "D":
                Wave_Sum = 4;
                break;
            case "E":
                Wave_Sum = 5;
                break;
            case "F":
                Wave_Sum = 6;
                break;
            case "G":
                Wave_Sum = 7;
                break;
            case "H":
                Wave_Sum = 8;
                break;
            case "I":
                Wave_Sum = 9;
                break;
            case "Z":
                Wave_Sum = 10;
                break;
            case "UNLIMITED":
                // Grows with the battle's current wave: wave 5 gives 20 + 5 = 25.
                Wave_Sum = 20 + GameObject.Find("Battle_Manager").GetComponent<Battle_Manager_Cntr>().Wave;
                break;
            case "J":
                Wave_Sum = 10;
                break;
            case "K":
                Wave_Sum = 20;
                break;
            case "L":
                Wave_Sum = 30;
                break;
            case "M":
                Wave_Sum = 50;
                break;
            case "N":
                Wave_Sum = 70;
                break;
            case "O":
                Wave_Sum = 90;
                break;
            case "P":
                Wave_Sum = 120;
                break;
            case "Q":
                Wave_Sum = 150;
                break;
            case "R":
                Wave_Sum = 180;
                break;
            case "S":
                Wave_Sum = 250;
                break;
        }
        // The base enemy is only read here; Type_1 and Name are copied whatever the chapter.
        Enemy mE = GameObject.Find("Enemy_Manager").GetComponent<Enemy_Manager_Cntr>().MakeEnemyClass(EnemyCode);

        Type_1 = mE.Type_1;
        Name = mE.Name;

        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonChapter").Equals(0))
        {
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType") != "UNLIMITED")
            {
                Total_Damage = mE.Total_Damage;
                // Example: clear count 10, Hard_HM 1, type "C" (Wave_Sum 3) gives 1 + 0.3 + 0.5 +
                // 1.0 = 2.8 times the base physical damage.
                Physics_Damage = mE.Physics_Damage * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.03f + Hard_HM * 0.5f + (Wave_Sum - 1) * 0.5f));
                Magic_Damage = mE.Magic_Damage;
                Critical_Percent = mE.Critical_Percent;
                Critical_Damage = mE.Critical_Damage;
                // Added to the base rather than multiplied, and the whole bonus is halved: the
                // same inputs add (0.3 + 0.5 + 2) * 0.5 = 1.4.
                ST_Regen = mE.ST_Regen + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.03f + Hard_HM * 0.5f + (Wave_Sum - 1) * 1f) * 0.5f;
                Max_Behavior = mE.Max_Behavior;
                Start_Behavior = Common.getEnemyBehaviorCountByDungeonType(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType"));
                // HP and physical defence weight difficulty and wave by 1 instead of 0.5; with the
                // inputs above that is 1 + 0.3 + 1 + 2 = 4.3 times the base.
                Max_HP = mE.Max_HP * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.03f + Hard_HM * 1f + (Wave_Sum - 1) * 1f));
                Physics_Defence = mE.Physics_Defence * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.03f + Hard_HM * 1f + (Wave_Sum - 1) * 1f));
                Magic_Defence = mE.Magic_Defence;
                Avoid_Percent = mE.Avoid_Percent;
                HP_Regen = mE.HP_Regen * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.03f + Hard_HM * 0.5f + (Wave_Sum - 1) * 1f));
                Stun_Reg = mE.Stun_Reg;
                Stun_Percent = 0f;
                Attack_BehaviorDrain_Percent = 0f;
                Attack_BehaviorDrain_Damage = 0f;
                Blood_Percent = 0f;
                // Blood and bleeding damage come from the unscaled base physical damage in chapter
                // 0, unlike chapter 1.
                Blood_Damage = mE.Physics_Damage * 0.1f;
                Bleeding_Percent = 0f;
                Bleeding_Damage = mE.Physics_Damage * 0.1f;
                Direct_Die_Percent = 0f;
                Defence_Break_Percent = 0f;
                Defence_Break_Damage = 0f;
                Mark_Percent = 0f;
                Mark_Damage = 0f;
                // The clear count has no effect on EXP; with Hard_HM 1 and Wave_Sum 3, EXP is 3.5
                // times the base.
                EXP = mE.EXP + (mE.EXP * (Hard_HM * 0.5f + (Wave_Sum - 1) * 1f));
                Level = mE.Level;
                // Adds Hard_HM + Wave_Sum levels; checkMaxStat later caps the total at 20.
                Skill_Level = mE.Skill_Level + (Hard_HM + Wave_Sum);
            }
            else
            {
                Total_Damage = mE.Total_Damage;
                // UNLIMITED scaling uses only Wave_Sum, ignoring the clear count and difficulty;
                // with Wave_Sum 25 physical damage is 1 + 24 * 0.2 = 5.8 times the base.
                Physics_Damage = mE.Physics_Damage * (1 + (Wave_Sum - 1) * 0.2f);
                Magic_Damage = mE.Magic_Damage;
                Critical_Percent = mE.Critical_Percent;
                Critical_Damage = mE.Critical_Damage;
                ST_Regen = 20;
                Max_Behavior = mE.Max_Behavior;
                Start_Behavior = 2;
                // HP and defence grow by 10 per step: Wave_Sum 25 gives 241 times the base.
                Max_HP = mE.Max_HP * (1 + (Wave_Sum - 1) * 10f);
                Physics_Defence = mE.Physics_Defence * (1 + (Wave_Sum - 1) * 10f);
                Magic_Defence = mE.Magic_Defence;
                Avoid_Percent = mE.Avoid_Percent;
                HP_Regen = mE.HP_Regen * (1 + (Wave_Sum - 1) * 1f);
                Stun_Reg = mE.Stun_Reg;
                Stun_Percent = 0f;
                Attack_BehaviorDrain_Percent = 0f;
                Attack_BehaviorDrain_Damage = 0f;
                Blood_Percent = 0f;
                Blood_Damage = mE.Physics_Damage * 0.1f;
                Bleeding_Percent = 0f;
                Bleeding_Damage = mE.Physics_Damage * 0.1f;
                Direct_Die_Percent = 0f;
                Defence_Break_Percent = 0f;
                Defence_Break_Damage = 0f;
                Mark_Percent = 0f;
                Mark_Damage = 0f;
                EXP = mE.EXP + (mE.EXP * ((Wave_Sum - 1) * 0.2f));
                Level = mE.Level;
                Skill_Level = mE.Skill_Level + (Hard_HM + Wave_Sum);
                // Rank mode overrides three of the values just computed, fixing HP at one billion
                // and zeroing the starting behavior and ST regen.
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Rank_Dungeon_Mode") > 0)
                {
                    Max_HP = 1000000000;
                    Start_Behavior = 0;
                    ST_Regen = 0;
                }
            }
        }
        else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonChapter").Equals(1))
        {
            // Chapter 1 weights difficulty by 50 for HP and physical defence, so Hard_HM 1 alone
            // multiplies them by at least 51.
            Total_Damage = mE.Total_Damage;
            Physics_Damage = mE.Physics_Damage * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.01f + Hard_HM * 1f + (Wave_Sum - 1) * 0.5f));
            Magic_Damage = mE.Magic_Damage;
            Critical_Percent = mE.Critical_Percent;
            Critical_Damage = mE.Critical_Damage;
            ST_Regen = mE.ST_Regen + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.05f + Hard_HM * 1f + (Wave_Sum - 1) * 1f) * 0.5f;
            Max_Behavior = mE.Max_Behavior;
            Start_Behavior = Common.getEnemyBehaviorCountByDungeonType(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType"));
            // Example: clear count 2, Hard_HM 1, Wave_Sum 3 gives 1 + 1 + 50 + 4 = 56 times the
            // base HP.
            Max_HP = mE.Max_HP * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.5f + Hard_HM * 50f + (Wave_Sum - 1) * 2f));
            Physics_Defence = mE.Physics_Defence * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.5f + Hard_HM * 50f + (Wave_Sum - 1) * 0.8f));
            Magic_Defence = mE.Magic_Defence;
            Avoid_Percent = mE.Avoid_Percent;
            HP_Regen = mE.HP_Regen * (1 + (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonClearCount_" + CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("DungeonType")) * 0.05f + Hard_HM * 0.5f + (Wave_Sum - 1) * 1f));
            Stun_Reg = mE.Stun_Reg;
            Stun_Percent = 0f;
            Attack_BehaviorDrain_Percent = 0f;
            Attack_BehaviorDrain_Damage = 0f;
            Blood_Percent = 0f;
            // Here blood and bleeding damage use the already scaled Physics_Damage, so they grow
            // with it.
            Blood_Damage = Physics_Damage * 0.1f;
            Bleeding_Percent = 0f;
            Bleeding_Damage = Physics_Damage * 0.1f;
            Direct_Die_Percent = 0f;
            Defence_Break_Percent = 0f;
            Defence_Break_Damage = 0f;
            Mark_Percent = 0f;
            Mark_Damage = 0f;
            EXP = mE.EXP + (mE.EXP * ((Hard_HM * 0.5f + (Wave_Sum - 1) * 1f)));
            Level = mE.Level;
            // Wave_Sum adds a tenth of its value, rounded up: Wave_Sum 3 adds 1 level and Wave_Sum
            // 250 adds 25.
            Skill_Level = mE.Skill_Level + (Hard_HM + Mathf.CeilToInt(Wave_Sum * 0.1f));
        }
        // When DungeonChapter is neither 0 nor 1, only Type_1 and Name were updated, and this call
        // caps whatever values the fields already held.
        checkMaxStat();
    }

    /// <summary>
    /// Clamps only upper bounds; negative values from the -1 wave terms pass through unchanged.
    /// </summary>
    public void checkMaxStat()
    {
        if (Critical_Percent > 100)
            Critical_Percent = 100;

        // The ST regen cap depends on the chapter, and any other chapter value leaves ST_Regen
        // uncapped; UNLIMITED already sets 20, which equals the chapter 0 cap.
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonChapter").Equals(0))
        {
            if (ST_Regen > 20)
                ST_Regen = 20;
        }
        else if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("DungeonChapter").Equals(1))
        {
            if (ST_Regen > 30)
                ST_Regen = 30;
        }

        if (Avoid_Percent > 85)
            Avoid_Percent = 85;
        if (Stun_Reg > 85)
            Stun_Reg = 85;
        // With the chapter 0 formula any Wave_Sum of 20 or more, such as type "K", always reaches
        // this cap.
        if(Skill_Level>20)
        {
            Skill_Level = 20;
        }
    }
}

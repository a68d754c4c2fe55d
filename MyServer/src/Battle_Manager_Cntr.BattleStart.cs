/*
 * Builds a battle from saved state and starts its timers. SetBattlePrincess reads the chosen
 * team's five slot strings from ObscuredPrefs and spawns a princess for each filled slot. It gives
 * each one a position and fills the Support and Tager panels. It also records per-slot and
 * per-type data in class fields. SetBattleEnemy joins the floor enemy lists into '*'-separated
 * waves and spawns the enemies of the current Wave. BattleStart_Slow caches the tagged princess
 * and enemy controllers, starts princess stamina regen and schedules BattleStart after a delay;
 * BattleStart starts the wave music, timers and banner.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SceneManagement;
using System;
using LitJson;

public partial class Battle_Manager_Cntr : MonoBehaviour 
{
    /// <summary>
    /// Spawns the player's team. Team A reads slots 1–5 and team B reads slots 6–10; Blood_Count
    /// subtracts 5 for team B so both map to slot numbers 1–5. Example: team B, i = 9 gives 9 − 5 =
    /// 4, which is the Support slot.
    /// </summary>
    public void SetBattlePrincess()
    {
        // Both panels are hidden first and only switched back on by the Support (4) and Tag (5)
        // cases, so an empty slot 4 or 5 leaves its panel hidden.
        GameObject.Find("CanvasPad").transform.Find("Support").gameObject.SetActive(false);
        GameObject.Find("CanvasPad").transform.Find("Tager").gameObject.SetActive(false);

        string PrincessInfo = string.Empty;
        GameObject Princess_;
        int InvBatchNumber = 1;
        int InvBatchNumberMax = 6;
        int Blood_Count = 0;

        // Any TeamType other than "B", including "A", keeps the defaults of slots 1–5 with no
        // offset.
        if( ObscuredPrefs.GetString("TeamType").Equals("B"))
        {
            InvBatchNumber = 6;
            InvBatchNumberMax = 11;
            Blood_Count = 5;
        }

        

        for (int i = InvBatchNumber; i < InvBatchNumberMax; i++)
        {
            // An empty slot spawns nothing; its Princess_n_Type, Princess_n_Level and position are
            // left as they were before this call.
            if ((ObscuredPrefs.GetString("InvBatchPrincess_Battle_" + i)) != string.Empty)
            {
                
                PrincessInfo = (ObscuredPrefs.GetString("InvBatchPrincess_Battle_" + i));
                // The slot string is a '|'-separated list of "key:value" pairs. Only the "Type2"
                // pair is used, and its value is the princess type string. Example: "Type2:C|…"
                // yields type "C" and loads "Prefab/Princess/Princess_C".
                string[] PrincessValue = PrincessInfo.Split('|');
                for (int j = 0; j < PrincessValue.Length; j++)
                {
                    string[] PrincessStatus = PrincessValue[j].Split(':');

                    switch (PrincessStatus[0])
                    {
                        case "Type2":

                            if (PrincessStatus[1] != string.Empty)
                            {
                                Princess_ = GameObject.Instantiate(Resources.Load<GameObject>("Prefab/Princess/Princess_" + PrincessStatus[1])) as GameObject;

                                // Setting transform.parent keeps the current world position; the
                                // position is then overwritten from the chosen point's
                                // localPosition, which is used here as a world position.
                                Princess_.transform.parent = GameObject.Find("Team").transform;

                                // Slot 5 uses the dedicated PositionPoint_Princess_Tag point.
                                // Slots 1–4 use PositionPoint_Princess_1 to _4.
                                if ((i-Blood_Count) == 5)
                                {
                                    Princess_.transform.position = GameObject.Find("PositionPoint").transform.Find("PositionPoint_Princess_Tag").transform.localPosition;
                                }
                                else
                                {
                                    Princess_.transform.position = GameObject.Find("PositionPoint").transform.Find("PositionPoint_Princess_" + (i-Blood_Count)).transform.localPosition;
                                }

                                // Slot number picks the position label: 1 Front, 2 Middle, 3 Back,
                                // 4 Support, 5 Tag.
                                switch (i- Blood_Count)
                                {
                                    case 1:
                                        Princess_.GetComponent<Princess_Cntr>().Princess_Position = "Front";                                        
                                        break;

                                    case 2:
                                        Princess_.GetComponent<Princess_Cntr>().Princess_Position = "Middle";                                       
                                        break;

                                    case 3:

                                        Princess_.GetComponent<Princess_Cntr>().Princess_Position = "Back";                                        
                                        break;

                                    case 4:
                                        
                                        Princess_.GetComponent<Princess_Cntr>().Princess_Position = "Support";

                                        // Princess_Type is read here before the slot's type is
                                        // written to the component further down, so this lookup
                                        // uses the value the instantiated prefab already carries.
                                        // The same value is passed to SetSupportPrincessActionMenu
                                        // below.
                                        int count = ObscuredPrefs.GetInt("Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type + "_Skin");
                                        
                                        // A skin number above zero selects the skin sprite and
                                        // animator; zero selects the base ones. Example: type "C"
                                        // with skin 2 loads
                                        // "Sprite/Item/Princess/Princess_C_Skin_2" and
                                        // "Animator/Ani_Princess_C_Skin_2".
                                        if (count > 0)
                                        {
                                            CanvasPad.transform.Find("Support").Find("Img_Princess_Portrait").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/" + "Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type+"_Skin_"+count);
                                            CanvasPad.transform.Find("Support").Find("Img_Princess_Portrait").GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animator/Ani_Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type + "_Skin_" + count.ToString());
                                        }
                                        else
                                        {
                                            CanvasPad.transform.Find("Support").Find("Img_Princess_Portrait").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/" + "Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type);
                                            CanvasPad.transform.Find("Support").Find("Img_Princess_Portrait").GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animator/Ani_Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type);
                                        }
                                        


                                        // Sets the five Support menu button icons for this type;
                                        // only "C" and "I" have icon sets.
                                        SetSupportPrincessActionMenu(Princess_.GetComponent<Princess_Cntr>().Princess_Type);

                                        CanvasPad.transform.Find("Support").gameObject.SetActive(true);
                                        break;

                                    case 5:

                                        // Same portrait choice as the Support case, but it fills
                                        // the Tager panel.
                                        Princess_.GetComponent<Princess_Cntr>().Princess_Position = "Tag";

                                        if (ObscuredPrefs.GetInt("Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type + "_Skin") > 0)
                                        {
                                            // count is the variable declared in the Support case.
                                            // Switch sections share one scope, so it is assigned
                                            // here before being read.
                                            count = ObscuredPrefs.GetInt("Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type + "_Skin");

                                            CanvasPad.transform.Find("Tager").Find("Img_Princess_Portrait").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/" + "Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type + "_Skin_" + count);
                                            CanvasPad.transform.Find("Tager").Find("Img_Princess_Portrait").GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animator/Ani_Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type + "_Skin_" + count);
                                        }
                                        else
                                        {
                                            CanvasPad.transform.Find("Tager").Find("Img_Princess_Portrait").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/" + "Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type);
                                            CanvasPad.transform.Find("Tager").Find("Img_Princess_Portrait").GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animator/Ani_Princess_" + Princess_.GetComponent<Princess_Cntr>().Princess_Type);
                                        }


                                        CanvasPad.transform.Find("Tager").gameObject.SetActive(true);
                                        break;
                                }

                                // Name, type and number are set only after positioning and panel
                                // setup, so code run above does not see them.
                                Princess_.name = "Princess_" + (i-Blood_Count);
                                Princess_.GetComponent<Princess_Cntr>().Princess_Type = PrincessStatus[1];
                                Princess_.GetComponent<Princess_Cntr>().Princess_No = (i-Blood_Count);

                                // Princess.getAllStat is given the type string first, then the
                                // controller's GetBattleStat is called; the two calls run in this
                                // order for every spawned princess.
                                Princess_.GetComponent<Princess>().getAllStat(PrincessStatus[1]);
                                Princess_.GetComponent<Princess_Cntr>().GetBattleStat();

                                // Stores the type and level per slot number in Princess_1…5
                                // fields. (object)value + "" yields the same string as the type.
                                switch ((i-Blood_Count).ToString())
                                {
                                    case "1":
                                        Princess_1_Type=(object)PrincessStatus[1]+"";
                                        Princess_1_Level = Princess_.GetComponent<Princess>().LV;
                                        break;
                                    case "2":
                                        Princess_2_Type = (object)PrincessStatus[1] + "";
                                        Princess_2_Level = Princess_.GetComponent<Princess>().LV;
                                        break;
                                    case "3":
                                        Princess_3_Type = (object)PrincessStatus[1] + "";
                                        Princess_3_Level = Princess_.GetComponent<Princess>().LV;
                                        break;
                                    case "4":
                                        Princess_4_Type = (object)PrincessStatus[1] + "";
                                        Princess_4_Level = Princess_.GetComponent<Princess>().LV;
                                        break;
                                    case "5":
                                        Princess_5_Type = (object)PrincessStatus[1] + "";
                                        Princess_5_Level = Princess_.GetComponent<Princess>().LV;
                                        break;
                                }
                                ResourcePreLoad_Princess(PrincessStatus[1]);

                                // Keeps a reference and the five skill levels per type letter A–L.
                                // Any other type is spawned but gets no reference here. If two
                                // slots share a type, the later slot overwrites the earlier one's
                                // reference and levels.
                                switch (PrincessStatus[1])
                                {
                                    case "A":
                                        Princess_A = Princess_;
                                        Princess_A_Skill_0_Level = Princess_A.GetComponent<Princess>().Skill_0_Level;
                                        Princess_A_Skill_1_Level = Princess_A.GetComponent<Princess>().Skill_1_Level;
                                        Princess_A_Skill_2_Level = Princess_A.GetComponent<Princess>().Skill_2_Level;
                                        Princess_A_Skill_3_Level = Princess_A.GetComponent<Princess>().Skill_3_Level;
                                        Princess_A_Skill_4_Level = Princess_A.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "B":
                                        Princess_B = Princess_;
                                        Princess_B_Skill_0_Level = Princess_B.GetComponent<Princess>().Skill_0_Level;
                                        Princess_B_Skill_1_Level = Princess_B.GetComponent<Princess>().Skill_1_Level;
                                        Princess_B_Skill_2_Level = Princess_B.GetComponent<Princess>().Skill_2_Level;
                                        Princess_B_Skill_3_Level = Princess_B.GetComponent<Princess>().Skill_3_Level;
                                        Princess_B_Skill_4_Level = Princess_B.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "C":
                                        Princess_C = Princess_;
                                        Princess_C_Skill_0_Level = Princess_C.GetComponent<Princess>().Skill_0_Level;
                                        Princess_C_Skill_1_Level = Princess_C.GetComponent<Princess>().Skill_1_Level;
                                        Princess_C_Skill_2_Level = Princess_C.GetComponent<Princess>().Skill_2_Level;
                                        Princess_C_Skill_3_Level = Princess_C.GetComponent<Princess>().Skill_3_Level;
                                        Princess_C_Skill_4_Level = Princess_C.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "D":
                                        Princess_D = Princess_;
                                        Princess_D_Skill_0_Level = Princess_D.GetComponent<Princess>().Skill_0_Level;
                                        Princess_D_Skill_1_Level = Princess_D.GetComponent<Princess>().Skill_1_Level;
                                        Princess_D_Skill_2_Level = Princess_D.GetComponent<Princess>().Skill_2_Level;
                                        Princess_D_Skill_3_Level = Princess_D.GetComponent<Princess>().Skill_3_Level;
                                        Princess_D_Skill_4_Level = Princess_D.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "E":
                                        Princess_E = Princess_;
                                        Princess_E_Skill_0_Level = Princess_E.GetComponent<Princess>().Skill_0_Level;
                                        Princess_E_Skill_1_Level = Princess_E.GetComponent<Princess>().Skill_1_Level;
                                        Princess_E_Skill_2_Level = Princess_E.GetComponent<Princess>().Skill_2_Level;
                                        Princess_E_Skill_3_Level = Princess_E.GetComponent<Princess>().Skill_3_Level;
                                        Princess_E_Skill_4_Level = Princess_E.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "F":
                                        Princess_F = Princess_;
                                        Princess_F_Skill_0_Level = Princess_F.GetComponent<Princess>().Skill_0_Level;
                                        Princess_F_Skill_1_Level = Princess_F.GetComponent<Princess>().Skill_1_Level;
                                        Princess_F_Skill_2_Level = Princess_F.GetComponent<Princess>().Skill_2_Level;
                                        Princess_F_Skill_3_Level = Princess_F.GetComponent<Princess>().Skill_3_Level;
                                        Princess_F_Skill_4_Level = Princess_F.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "G":
                                        Princess_G = Princess_;
                                        Princess_G_Skill_0_Level = Princess_G.GetComponent<Princess>().Skill_0_Level;
                                        Princess_G_Skill_1_Level = Princess_G.GetComponent<Princess>().Skill_1_Level;
                                        Princess_G_Skill_2_Level = Princess_G.GetComponent<Princess>().Skill_2_Level;
                                        Princess_G_Skill_3_Level = Princess_G.GetComponent<Princess>().Skill_3_Level;
                                        Princess_G_Skill_4_Level = Princess_G.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "H":
                                        Princess_H = Princess_;
                                        Princess_H_Skill_0_Level = Princess_H.GetComponent<Princess>().Skill_0_Level;
                                        Princess_H_Skill_1_Level = Princess_H.GetComponent<Princess>().Skill_1_Level;
                                        Princess_H_Skill_2_Level = Princess_H.GetComponent<Princess>().Skill_2_Level;
                                        Princess_H_Skill_3_Level = Princess_H.GetComponent<Princess>().Skill_3_Level;
                                        Princess_H_Skill_4_Level = Princess_H.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "I":
                                        Princess_I = Princess_;
                                        Princess_I_Skill_0_Level = Princess_I.GetComponent<Princess>().Skill_0_Level;
                                        Princess_I_Skill_1_Level = Princess_I.GetComponent<Princess>().Skill_1_Level;
                                        Princess_I_Skill_2_Level = Princess_I.GetComponent<Princess>().Skill_2_Level;
                                        Princess_I_Skill_3_Level = Princess_I.GetComponent<Princess>().Skill_3_Level;
                                        Princess_I_Skill_4_Level = Princess_I.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "J":
                                        Princess_J = Princess_;
                                        Princess_J_Skill_0_Level = Princess_J.GetComponent<Princess>().Skill_0_Level;
                                        Princess_J_Skill_1_Level = Princess_J.GetComponent<Princess>().Skill_1_Level;
                                        Princess_J_Skill_2_Level = Princess_J.GetComponent<Princess>().Skill_2_Level;
                                        Princess_J_Skill_3_Level = Princess_J.GetComponent<Princess>().Skill_3_Level;
                                        Princess_J_Skill_4_Level = Princess_J.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "K":
                                        Princess_K = Princess_;
                                        Princess_K_Skill_0_Level = Princess_K.GetComponent<Princess>().Skill_0_Level;
                                        Princess_K_Skill_1_Level = Princess_K.GetComponent<Princess>().Skill_1_Level;
                                        Princess_K_Skill_2_Level = Princess_K.GetComponent<Princess>().Skill_2_Level;
                                        Princess_K_Skill_3_Level = Princess_K.GetComponent<Princess>().Skill_3_Level;
                                        Princess_K_Skill_4_Level = Princess_K.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                    case "L":
                                        Princess_L = Princess_;
                                        Princess_L_Skill_0_Level = Princess_L.GetComponent<Princess>().Skill_0_Level;
                                        Princess_L_Skill_1_Level = Princess_L.GetComponent<Princess>().Skill_1_Level;
                                        Princess_L_Skill_2_Level = Princess_L.GetComponent<Princess>().Skill_2_Level;
                                        Princess_L_Skill_3_Level = Princess_L.GetComponent<Princess>().Skill_3_Level;
                                        Princess_L_Skill_4_Level = Princess_L.GetComponent<Princess>().Skill_4_Level;
                                        break;
                                }
                            }
                            break;

                        default:

                            break;
                    }
                }
            }
        }

        // Sends CheckPrincessPosition so TCM's Front/Middle/Back fields reflect the spawned team
        // before the gaps are closed.
        TeamControl_Manager.SendMessage("CheckPrincessPosition");

        // Two passes of gap closing. Back moves right into an empty Middle, then Middle into an
        // empty Front. CheckPrincessPosition is sent after each possible move, so the next
        // condition reads the updated TCM fields.
        for (int i = 0; i < 2; i++)
        {          
            if (TCM.MiddlePrincess == null && TCM.BackPrincess != null)
            {
                TCM.BackPrincess.SendMessage("MoveRight");
            }
            TeamControl_Manager.SendMessage("CheckPrincessPosition");
            
            if (TCM.FrontPrincess == null && TCM.MiddlePrincess != null)
            {
                TCM.MiddlePrincess.SendMessage("MoveRight");
            }
            TeamControl_Manager.SendMessage("CheckPrincessPosition");
        }        
    }
    
    /// <summary>
    /// Swaps the Support menu icons for the given type. Each of the five buttons gets the same
    /// sprite on its own Image and on its child "Image". Types other than "C" and "I" leave the
    /// icons as they were.
    /// </summary>
    public void SetSupportPrincessActionMenu(string SupportPrincessType) 
    {
        GameObject SupportMenu = CanvasPad.transform.Find("Support").Find("Menu").gameObject;

        switch (SupportPrincessType)
        {
            case "C":
                
                SupportMenu.transform.Find("Button_Attack").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_154");
                SupportMenu.transform.Find("Button_Attack").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_154");
                SupportMenu.transform.Find("Button_Skill_1").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_020");
                SupportMenu.transform.Find("Button_Skill_1").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_020");
                SupportMenu.transform.Find("Button_Skill_2").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_153");
                SupportMenu.transform.Find("Button_Skill_2").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_153");
                SupportMenu.transform.Find("Button_Skill_3").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_161");
                SupportMenu.transform.Find("Button_Skill_3").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_161");
                SupportMenu.transform.Find("Button_Skill_4").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_029");
                SupportMenu.transform.Find("Button_Skill_4").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_029");
                break;
            case "I":
                
                SupportMenu.transform.Find("Button_Attack").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_048");
                SupportMenu.transform.Find("Button_Attack").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_048");
                SupportMenu.transform.Find("Button_Skill_1").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_097");
                SupportMenu.transform.Find("Button_Skill_1").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_097");
                SupportMenu.transform.Find("Button_Skill_2").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_070");
                SupportMenu.transform.Find("Button_Skill_2").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_070");
                SupportMenu.transform.Find("Button_Skill_3").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_042");
                SupportMenu.transform.Find("Button_Skill_3").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_042");
                SupportMenu.transform.Find("Button_Skill_4").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_018");
                SupportMenu.transform.Find("Button_Skill_4").Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/" + "Skill_018");
                break;
            default:

                break;                
        }
    }

    /// <summary>
    /// Spawns the enemies of the current Wave. Runs TCM.InitAction and sets NextWave_YN to "N"
    /// before building the enemy list.
    /// </summary>
    public void SetBattleEnemy()
    {
        TCM.InitAction();
        NextWave_YN = "N";

        string EnemyTypeLog = string.Empty;
        GameObject Enemy_;
        string temp = string.Empty;

        // Dungeons other than "UNLIMITED" call GetFloorEnemyList Multy_Count times and join the
        // results with '*', with no trailing separator. "UNLIMITED" calls it once. Example:
        // Multy_Count 3 with each result "1:2" gives "1:2*1:2*1:2", which is three waves.
        if (ObscuredPrefs.GetString("DungeonType") != "UNLIMITED")
        {
            for (int MultyCount = 0; MultyCount < ObscuredPrefs.GetInt("Multy_Count"); MultyCount++)
            {
                temp += Enemy_Manager.GetComponent<Enemy_Manager_Cntr>().GetFloorEnemyList();

                if (MultyCount != ObscuredPrefs.GetInt("Multy_Count") - 1)
                {
                    temp += "*";
                }

            }
        }
        else
        {
            temp += Enemy_Manager.GetComponent<Enemy_Manager_Cntr>().GetFloorEnemyList();
        }


        // Every '*' in the joined text starts a new wave, so TotalWaveCount also counts waves
        // contained inside a single returned list. An empty temp splits into one empty wave. Wave
        // is a zero-based index into these and must be below TotalWaveCount.
        string[] Stage = temp.Split('*');
        TotalWaveCount = Stage.Length;
        string WaveList = (string)Stage[Wave];
        // A wave is a ':'-separated list of enemy types; its order gives the enemy slot numbers 1,
        // 2, 3 and so on.
        string[] EnemyList = WaveList.Split(':');


        for (int i = 1; i < EnemyList.Length + 1; i++)
        {
            Enemy_ = GameObject.Instantiate(Resources.Load<GameObject>("Prefab/Enemy/Enemy_" + EnemyList[i - 1])) as GameObject;

            Enemy_.transform.parent = GameObject.Find("EnemyTeam").transform;

            // Enemy_Type is read from the freshly instantiated prefab, since the list's type is
            // assigned to it only further down. Boss_X, Boss_Y and Boss_Z take the single
            // PositionPoint_Dragon point instead of the numbered one.
            EnemyTypeLog = Enemy_.GetComponent<Enemy_Cntr>().Enemy_Type;
            if (EnemyTypeLog.Equals("Boss_X") || EnemyTypeLog.Equals("Boss_Y") || EnemyTypeLog.Equals("Boss_Z"))
            {
                Enemy_.transform.position = GameObject.Find("PositionPoint").transform.Find("PositionPoint_Dragon").transform.localPosition;                
            }
            else
            {
                Enemy_.transform.position = GameObject.Find("PositionPoint").transform.Find("PositionPoint_Enemy_" + i).transform.localPosition;                
            }

            // Slots 1–4 get Front, Middle, Back and Support; a fifth or later enemy gets no
            // position label here.
            switch (i)
            {
                case 1:
                    Enemy_.GetComponent<Enemy_Cntr>().Enemy_Position = "Front";
                    break;

                case 2:
                    Enemy_.GetComponent<Enemy_Cntr>().Enemy_Position = "Middle";
                    break;

                case 3:
                    Enemy_.GetComponent<Enemy_Cntr>().Enemy_Position = "Back";
                    break;

                case 4:
                    Enemy_.GetComponent<Enemy_Cntr>().Enemy_Position = "Support";
                    break;
            }

            Enemy_.name = "Enemy_" + i;
            Enemy_.GetComponent<Enemy_Cntr>().Enemy_Type = EnemyList[i - 1];
            Enemy_.GetComponent<Enemy_Cntr>().Enemy_No = i;

            // Enemy.getStat_Enemy is given the type before the controller's GetBattleStat is
            // called; the calls run in this order for each enemy.
            Enemy_.GetComponent<Enemy>().getStat_Enemy(EnemyList[i - 1]);
            Enemy_.GetComponent<Enemy_Cntr>().GetBattleStat();
        }

        // Lets the enemy team manager see the new enemies and their positions once the whole wave
        // is spawned.
        EnemyTeamControl_Manager.SendMessage("CheckEnemyPosition");
    }

    /// <summary>
    /// Prepares both teams and delays the real start by SlowTime seconds. It runs InitAction on
    /// both team managers and collects all objects tagged "Princess" and "Enemy".
    /// </summary>
    public void BattleStart_Slow(float SlowTime)
    {
        TCM.InitAction();
        ETCM.InitAction();
        
        Princesses = GameObject.FindGameObjectsWithTag("Princess");
        Enemies = GameObject.FindGameObjectsWithTag("Enemy");

        // The array index from FindGameObjectsWithTag, not the princess's slot number, decides
        // which Princess_n_Cntr field it fills. Only the first five are cached, but every entry
        // found gets SliderSetting.
        for (int i = 0; i < Princesses.Length; i++)
        {
            if (Princesses[i] != null)
            {
                switch (i)
                {
                    case 0:
                        Princess_1_Cntr = Princesses[i].GetComponent<Princess_Cntr>();
                        break;
                    case 1:
                        Princess_2_Cntr = Princesses[i].GetComponent<Princess_Cntr>();
                        break;
                    case 2:
                        Princess_3_Cntr = Princesses[i].GetComponent<Princess_Cntr>();
                        break;
                    case 3:
                        Princess_4_Cntr = Princesses[i].GetComponent<Princess_Cntr>();
                        break;
                    case 4:
                        Princess_5_Cntr = Princesses[i].GetComponent<Princess_Cntr>();
                        break;
                }

                Princesses[i].GetComponent<Princess_Cntr>().SliderSetting();                
            }
        }

        // Same caching for enemies; a sixth or later enemy gets SliderSetting but no Enemy_n_Cntr
        // field.
        for (int i = 0; i < Enemies.Length; i++)
        {
            if (Enemies[i] != null)
            {
                switch (i)
                {
                    case 0:
                        Enemy_1_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 1:
                        Enemy_2_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 2:
                        Enemy_3_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 3:
                        Enemy_4_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 4:
                        Enemy_5_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                }
                Enemies[i].GetComponent<Enemy_Cntr>().SliderSetting();
            }
        }

        // CancelInvoke first keeps a second call from adding another repeating
        // StaminaRegen_Princess. The regen ticks every 0.1 s from 0.1 s after this call, so it
        // runs during the SlowTime delay as well.
        CancelInvoke("StaminaRegen_Princess");
        InvokeRepeating("StaminaRegen_Princess", 0.1f, 0.1f);

        Invoke("BattleStart", SlowTime);

        // With KeyOnOff "Y", each call by team A takes one from the saved Key count (example: 5
        // becomes 4). Team B calls leave it unchanged.
        if(Data_Manager_Cntr.KeyOnOff.Equals("Y")&& ObscuredPrefs.GetString("TeamType").Equals("A")==true)
        {
            ObscuredPrefs.SetInt("Key", ObscuredPrefs.GetInt("Key") - 1);           
        }
    }
    
    /// <summary>
    /// Starts the current wave: it refreshes the enemy controller cache, picks boss or dungeon
    /// music, starts the repeating timers and shows the wave banner. The enemy references are
    /// gathered again here because this runs SlowTime after BattleStart_Slow.
    /// </summary>
    public void BattleStart()
    {
        string Boss_YN = "N";

        Enemies = GameObject.FindGameObjectsWithTag("Enemy");

        for (int i = 0; i < Enemies.Length; i++)
        {
            if (Enemies[i] != null)
            {
                switch (i)
                {
                    case 0:
                        Enemy_1_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 1:
                        Enemy_2_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 2:
                        Enemy_3_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 3:
                        Enemy_4_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                    case 4:
                        Enemy_5_Cntr = Enemies[i].GetComponent<Enemy_Cntr>();
                        break;
                }

                Enemies[i].GetComponent<Enemy_Cntr>().SliderSetting();
            }
        }

        // Boss detection only runs on the last wave, when the zero-based Wave equals
        // TotalWaveCount − 1. Example: three waves means the check runs only when Wave is 2.
        if (Wave.Equals(TotalWaveCount - 1))
        {
            for (int i = 0; i < Enemies.Length; i++)
            {
                // Any enemy type containing "Boss" anywhere in its name counts, and the scan stops
                // at the first one found.
                if (Enemies[i].GetComponent<Enemy_Cntr>().Enemy_Type.IndexOf("Boss") != -1)
                {
                    Boss_YN = "Y";
                    break;
                }
            }
            
        }

        if (Boss_YN.Equals("Y"))
        {
            BossAppear();
        }
        else
        {
            // The dungeon track is only requested when Main_Bgm has no clip. A track already
            // loaded is left playing across waves, and the track name is "Dungeon_" plus the
            // DungeonType value.
            if (Main_Bgm.GetComponent<AudioSource>().clip == null)
            {
                Sound_Manager.SendMessage("MainBgmChange", "Dungeon_" + ObscuredPrefs.GetString("DungeonType"));
            }
        }

        CheckEnemyBabyCount();

        // Mode 0 hides the rank panels. Modes 1 and 3 start a 30 s limit and modes 2 and 4 a 60 s
        // limit, each with the total-damage panel. Any other value changes neither panel.
        switch (ObscuredPrefs.GetInt("Rank_Dungeon_Mode"))
        {
            case 0:
                TimeLimit.SetActive(false);
                TotalDamage.SetActive(false);
                break;
            case 1:
                SetTimeLimit(30f);//Rank 실행부분
                SetTotalDamage();
                break;

            case 2:
                SetTimeLimit(60f);//Rank 실행부분
                SetTotalDamage();
                break;
            case 3:
                SetTimeLimit(30f);//Rank 실행부분
                SetTotalDamage();
                break;
            case 4:
                SetTimeLimit(60f);//Rank 실행부분
                SetTotalDamage();
                break;
        }
        
        // Enemy stamina regen starts 1 s after this call and ticks every 0.1 s. CancelInvoke keeps
        // later waves from stacking extra repeats.
        CancelInvoke("StaminaRegen_Enemy");
        InvokeRepeating("StaminaRegen_Enemy", 1f, 0.1f);
        // The per-second key timer runs only when KeyOnOff is "Y" and, unlike the Key decrement,
        // for either team.
        if (Data_Manager_Cntr.KeyOnOff.Equals("Y"))
        {
            CancelInvoke("KeyTimeMinus");
            InvokeRepeating("KeyTimeMinus", 1f, 1f);
        }
        // Potion buff time ticks once per second from 1 s after start, restarted rather than
        // stacked on each wave.
        CancelInvoke("PotionBuffTimeMinus");
        InvokeRepeating("PotionBuffTimeMinus", 1f, 1f);

        // Chapter 0 shows "BATTLE n / total" and other chapters show "TEAM <TeamType> n / total",
        // each for 2 s. Wave is zero-based, so Wave 0 of 3 shows "1 / 3".
        if (ObscuredPrefs.GetInt("DungeonChapter").Equals(0))
        {
            System_Manager.GetComponent<System_Manager_Cntr>().WaveMessage(("BATTLE " + (Wave + 1) +" / "+TotalWaveCount), 2.0f);
        }
        else
        {
            System_Manager.GetComponent<System_Manager_Cntr>().WaveMessage(("TEAM " + ObscuredPrefs.GetString("TeamType")+ " "+ (Wave + 1) + " / " + TotalWaveCount), 2.0f);
        }
        
    }

    /// <summary>
    /// Starts the rank countdown at TimeL seconds and ticks TimeLimitMinus every 0.01 seconds. A
    /// countdown that is already running (BattleStart runs again for every wave) is kept as it is.
    /// </summary>
    public void SetTimeLimit(float TimeL)
    {        
        if (IsInvoking("TimeLimitMinus")) return;
        // LimitTime is the value the repeating TimeLimitMinus counts down from.
        LimitTime = TimeL;
        // The label is filled before the panel is shown, so it first appears with the full
        // starting value, such as 30 or 60.
        TimeLimit.transform.Find("Txt_Value").GetComponent<Text>().text = Common.ChangeFloatTostring2(LimitTime);       
        TimeLimit.gameObject.SetActive(true);
        // TimeLimitMinus first runs 0.01 s after this call and then every 0.01 s.
        InvokeRepeating("TimeLimitMinus", 0.01f, 0.01f);
    }
}

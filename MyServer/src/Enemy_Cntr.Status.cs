/*
 * Handles an enemy's status and combat effects: dying and wave progression, push and pull,
 * stamina, stuns, buffs, healing and building outgoing attacks. Most effects follow one pattern:
 * the shared arr list is cleared, filled with positional arguments, and passed through SendMessage
 * to Damage_Value_Manager, Ani_Manager or Sound_Manager. SendMessage runs the receiver before it
 * returns, so arr can be cleared again right after. State is held as strings ("Die", "Stun",
 * "Angry", "Y"/"N"), and many methods return early on Status "Die". GetBattleStat has to run
 * before combat, because it loads every stat these methods read from EnemyClass.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public partial class Enemy_Cntr : MonoBehaviour
{
    /// <summary>
    /// Runs once per enemy because of the Status guard. It updates the remaining enemies, can
    /// trigger the final slow motion, plays a fade-out that ends in Callback_Die, and counts boss
    /// kills for achievements.
    /// </summary>
    public void Die()
    {
        if (Status != "Die")
        {
            // After the refresh, if exactly one enemy remains, that enemy gets the "Angry"
            // message.
            BMC.CheckEnemyBabyCount();

            if (BMC.EnemyBabyCount.Equals(1))
            {
                BMC.EnemyLastBaby.SendMessage("Angry");
            }

            int I_ALive_Count = 0;
            // Applies only when Wave + 1 equals TotalWaveCount. Every enemy tagged "Enemy" with HP
            // above 0 counts as alive, including this one if its HP has not reached 0 yet.
            if (BMC.TotalWaveCount.Equals(BMC.Wave + 1))
            {
                GameObject[] arrObj = GameObject.FindGameObjectsWithTag("Enemy");
                for (int a = 0; a < arrObj.Length; a++)
                {
                    if (arrObj[a].GetComponent<Enemy_Cntr>().HP > 0)
                    {
                        I_ALive_Count++;
                    }
                }

                if (I_ALive_Count.Equals(0))
                {
                    // Both coroutines are addressed by name string; a coroutine started by string
                    // can only be stopped by the same string.
                    StopCoroutine("IE_StopSecond");
                    StartCoroutine("IE_SlowMotion");
                }
            }

            AnimatorEnemy.SetTrigger("death");
            Status = "Die";
            // Cancels any pending ChangeColorWhite so a delayed reset to white cannot overwrite
            // the black fade that follows.
            CancelInvoke("ChangeColorWhite");

            // The true argument also includes inactive child renderers.
            SpriteRenderer[] arrSR = GetComponentsInChildren<SpriteRenderer>(true);

            // Each renderer goes to black in 0.25 s, then to fully transparent black in another
            // 0.25 s, so the fade lasts 0.5 s. Every renderer's sequence has Callback_Die attached
            // as its completion callback.
            foreach (SpriteRenderer _sr in arrSR)
            {
                Sequence s = DOTween.Sequence();

                s.Append(_sr.DOColor(Color.black, 0.25f).SetEase(Ease.OutSine));
                s.Append(_sr.DOColor(new Color(0, 0, 0, 0f), 0.25f).SetEase(Ease.OutSine));
                s.OnComplete(Callback_Die);

                s.Play();
            }

            CanvasUI.transform.Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(false);

            if (ETCM.EnemyTeamAttack_No.Equals(Enemy_No))
            {
                ETCM.InitAction();
            }

            // IndexOf matches "Boss" anywhere in the type name. The kill counter key is the type
            // plus "_KillCount". Achievement keys drop "Boss_". For example, type "Boss_A" uses
            // "Boss_A_KillCount" and "Achievement_A_Kill_5".
            if (Enemy_Type.IndexOf("Boss") != -1)
            {
                ObscuredPrefs.SetInt(Enemy_Type + "_KillCount", ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") + 1);
                // Thresholds are 1, 5, 10, 20, 30, 40, 50 and 60 kills. This code only reads the
                // "Y" flag, so an achievement is sent again on every later kill at or past its
                // threshold until that key holds "Y".
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 1 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_1") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_1");
                }
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 5 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_5") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_5");
                }
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 10 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_10") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_10");
                }
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 20 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_20") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_20");
                }
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 30 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_30") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_30");
                }
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 40 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_40") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_40");
                }
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 50 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_50") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_50");
                }
                if (ObscuredPrefs.GetInt(Enemy_Type + "_KillCount") >= 60 && ObscuredPrefs.GetString("Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_60") != "Y")
                {
                    GPGS.SendMessage("SendAchievement", "Achievement_" + Enemy_Type.Replace("Boss_", "") + "_Kill_60");
                }
            }
        }
    }
    /// <summary>
    /// Runs when the death fade completes. It shifts this enemy out of its slot, starts the next
    /// wave once no enemy is alive, and destroys the object.
    /// </summary>
    public void Callback_Die()
    {
        int I_ALive_Count = 0;

        // The selection is pointed at this enemy only for the two MoveRight messages, then
        // restored, so whatever selection existed before survives.
        int TMP_Selected_Enemy_No = ETCM.Selected_Enemy_No;
        ETCM.Selected_Enemy_No = this.Enemy_No;

        EnemyTeamControl_Manager.SendMessage("MoveRight");
        EnemyTeamControl_Manager.SendMessage("MoveRight");

        ETCM.Selected_Enemy_No = TMP_Selected_Enemy_No;

        GameObject[] arrObj = GameObject.FindGameObjectsWithTag("Enemy");
        for (int a = 0; a < arrObj.Length; a++)
        {
            // This enemy already has Status "Die", so it is never counted here.
            if (arrObj[a].GetComponent<Enemy_Cntr>().Status != "Die")
            {
                I_ALive_Count++;
            }
        }

        // NextWave_YN is set to "Y" before NextWave is sent. A second callback, from another
        // renderer's sequence or another enemy, then sees "Y" and does not start the wave again.
        if (I_ALive_Count.Equals(0) && Battle_Manager.GetComponent<Battle_Manager_Cntr>().NextWave_YN.Equals("N"))
        {
            Battle_Manager.GetComponent<Battle_Manager_Cntr>().NextWave_YN = "Y";
            Battle_Manager.SendMessage("NextWave");
        }
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Bosses cannot be pushed. Other enemies first drop their current attack, then receive two
    /// MoveRight messages while selected, using the same save-and-restore of Selected_Enemy_No as
    /// Callback_Die.
    /// </summary>
    public void Push()
    {
        if(Enemy_Type.IndexOf("Boss") != -1)
        {
            return;
        }
        CancelAttack();
        int TMP_Selected_Enemy_No = EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>().Selected_Enemy_No;
        EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>().Selected_Enemy_No = this.Enemy_No;

        EnemyTeamControl_Manager.SendMessage("MoveRight");
        EnemyTeamControl_Manager.SendMessage("MoveRight");

        EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>().Selected_Enemy_No = TMP_Selected_Enemy_No;
    }
    /// <summary>
    /// Mirror of Push that sends MoveLeft twice. Unlike Push, it does not call CancelAttack, so an
    /// attack in progress continues.
    /// </summary>
    public void Pull()
    {
        if (Enemy_Type.IndexOf("Boss") != -1)
        {
            return;
        }
        int TMP_Selected_Enemy_No = EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>().Selected_Enemy_No;
        EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>().Selected_Enemy_No = this.Enemy_No;

        EnemyTeamControl_Manager.SendMessage("MoveLeft");
        EnemyTeamControl_Manager.SendMessage("MoveLeft");

        EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>().Selected_Enemy_No = TMP_Selected_Enemy_No;
    }
    public void Talk(string str)
    {
        // Cancelling the pending close means each new line stays on screen for the full 3 seconds,
        // counted from the latest Talk call.
        CancelInvoke("TalkClose");
        Chat.transform.Find("ChatText").GetComponent<Text>().text = str;
        Chat.SetActive(true);
        Invoke("TalkClose", 3);
    }
    public void TalkClose()
    {
        Chat.SetActive(false);
    }
    /// <summary>
    /// Adds ST_Regen to ST on each call unless stunned. Once ST exceeds 1000, one Behavior point is
    /// granted and ST resets to 0, dropping any excess. For example, with ST_Regen 30, the 34th
    /// call reaches 1020 and grants a point. Nothing accumulates once Behavior reaches
    /// Max_Behavior.
    /// </summary>
    public void StaminaRegen()
    {
        if (Behavior < Max_Behavior)
        {
            if (Status != "Stun")
            {
                ST = ST + ST_Regen;
            }
            if (ST > 1000f)
            {
                Behavior = Behavior + 1;
                ST = 0f;
            }
        }
    }
    /// <summary>
    /// Copies the combat stats from EnemyClass and resets the live values: HP full, ST 0 and
    /// Behavior at Start_Behavior. It calls SliderSetting last so the bars are built from the new
    /// values.
    /// </summary>
    public void GetBattleStat()
    {
        Physics_Damage = EnemyClass.Physics_Damage;
        Magic_Damage = EnemyClass.Magic_Damage;
        Critical_Percent = EnemyClass.Critical_Percent;
        Critical_Damage = EnemyClass.Critical_Damage;
        Physics_Defence = EnemyClass.Physics_Defence;
        Magic_Defence = EnemyClass.Magic_Defence;
        Avoid_Percent = EnemyClass.Avoid_Percent;
        HP_Regen = EnemyClass.HP_Regen;

        Stun_Reg = EnemyClass.Stun_Reg;

        HP_MAX = EnemyClass.Max_HP;
        HP = HP_MAX; //체력
        ST_MAX = 100; //기력

        Max_Behavior = EnemyClass.Max_Behavior;
        ST_Regen = EnemyClass.ST_Regen;

        Behavior = EnemyClass.Start_Behavior; //행동력
        ST = 0; //기력

        EXP = EnemyClass.EXP;

        Stun_Percent = EnemyClass.Stun_Percent;

        Attack_BehaviorDrain_Percent = EnemyClass.Attack_BehaviorDrain_Percent;
        Attack_BehaviorDrain_Damage = EnemyClass.Attack_BehaviorDrain_Damage;

        Blood_Percent = EnemyClass.Blood_Percent;
        Blood_Damage = EnemyClass.Blood_Damage;

        Bleeding_Percent = EnemyClass.Bleeding_Percent;
        // The +1 makes Bleeding_Damage at least 1 whenever the class value is non-negative, which
        // satisfies the Bleeding_Damage >= 1 check in getAttackArr.
        Bleeding_Damage = EnemyClass.Bleeding_Damage + 1;

        Direct_Die_Percent = EnemyClass.Direct_Die_Percent;

        Defence_Break_Percent = EnemyClass.Defence_Break_Percent;
        Defence_Break_Damage = EnemyClass.Defence_Break_Damage;

        Mark_Percent = EnemyClass.Mark_Percent;
        Mark_Damage = EnemyClass.Mark_Damage;

        Level = EnemyClass.Level;
        Skill_Level = EnemyClass.Skill_Level;

        SliderSetting();
    }
    /// <summary>
    /// Tints every child sprite red, including inactive ones, except those tagged "NoColorChange".
    /// </summary>
    public void ChangeColorRed()
    {
        SpriteRenderer[] arrSR = GetComponentsInChildren<SpriteRenderer>(true);

        foreach (SpriteRenderer _sr in arrSR)
        {
            if (_sr.gameObject.tag != "NoColorChange")
            {
                _sr.color = Color.red;
            }
        }
    }
    public void ChangeColorBlue()
    {
        SpriteRenderer[] arrSR = GetComponentsInChildren<SpriteRenderer>(true);

        foreach (SpriteRenderer _sr in arrSR)
        {
            if (_sr.gameObject.tag != "NoColorChange")
            {
                _sr.color = Color.blue;
            }
        }
    }
    /// <summary>
    /// Skipped entirely while Status_Angry is "Angry", so the angry look is not cleared by a
    /// hit-flash reset.
    /// </summary>
    public void ChangeColorWhite()
    {
        if (Status_Angry != "Angry")
        {
            SpriteRenderer[] arrSR = GetComponentsInChildren<SpriteRenderer>(true);

            foreach (SpriteRenderer _sr in arrSR)
            {
                if (_sr.gameObject.tag != "NoColorChange")
                {
                    _sr.color = Color.white;
                }
            }
        }
    }
    /// <summary>
    /// Unlike the other tint methods, this one ignores the "NoColorChange" tag and blackens every
    /// sprite.
    /// </summary>
    public void ChangeColorBlack()
    {
        SpriteRenderer[] arrSR = GetComponentsInChildren<SpriteRenderer>(true);

        foreach (SpriteRenderer _sr in arrSR)
        {
            _sr.color = Color.black;
        }
    }
    /// <summary>
    /// Resist roll: RandomRange(1, 101) gives an integer from 1 to 100, and a roll below Stun_Reg
    /// resists. With Stun_Reg 30, rolls 1 to 29 resist (29%), and at 101 or more every roll
    /// resists. An angry enemy always resists this plain stun.
    /// </summary>
    public void Stun()
    {
        if (Status != "Die")
        {
            string _IsStun = "N";
            if (Random.RandomRange(1, 101) < Stun_Reg)
            {
                _IsStun = "N";
            }
            else
            {
                _IsStun = "Y";
            }

            if (Status_Angry.Equals("Angry"))
            {
                _IsStun = "N";
            }

            if (_IsStun.Equals("Y"))
            {
                // A successful stun first calls CancelAttack, which releases the team attack slot
                // if this enemy held it. Only then does Status become "Stun", which also pauses ST
                // gain in StaminaRegen.
                CancelAttack();
                Status = "Stun";
                Stun_Mark.gameObject.SetActive(true);
                Stun_Mark.fillAmount = 1f;
                // Level 0 marks a stun from the plain Stun path; StunSkill stores the caster's
                // skill level instead.
                Stun_Mark_Level = 0;
                CanvasUI.transform.Find("Status_Mark").Find("Ani_Confusion").gameObject.SetActive(true);

                // Arguments for CallDamageValue are positional: label, amount, world position, a
                // number, a null slot and the text style. They must stay in this order.
                arr.Clear();
                arr.Add("Stun");
                arr.Add(0f);
                arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                arr.Add(3);
                arr.Add(null);
                arr.Add("Stun");
                Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                arr.Clear();
                arr.Add("Ani_Stun");
                arr.Add(EnemyPositionPoint.transform.Find("Head").position + new Vector3(0, 1, 0));
                arr.Add(new Vector3(2, 2, 0));
                arr.Add(new Vector3(0, 0, 0));
                arr.Add(this.gameObject);
                Ani_Manager.SendMessage("CallAni", arr);

                arr.Clear();
                arr.Add("Stun");
                Sound_Manager.SendMessage("CallClip", arr);
            }
            else
            {
                arr.Clear();
                arr.Add("Stun_Resist");
                arr.Add(0f);
                arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                arr.Add(3);
                arr.Add(null);
                arr.Add("Resist");
                Damage_Value_Manager.SendMessage("CallDamageValue", arr);
            }
        }
    }
    /// <summary>
    /// Same resist roll as Stun, with two differences. An angry enemy gets a second roll after
    /// Stun_Reg is raised to at least 50, and that raise is permanent. A successful stun also
    /// raises Stun_Reg, so each later stun is harder to land.
    /// </summary>
    public void StunSkill(int SkillLevel)
    {
        if (Status != "Die")
        {
            string _IsStun = "N";
            if (Random.RandomRange(1, 101) < Stun_Reg)
            {
                _IsStun = "N";
            }
            else
            {
                _IsStun = "Y";
            }

            if (Status_Angry.Equals("Angry"))
            {
                if(Stun_Reg < 50)
                {
                    Stun_Reg = 50;
                }

                if (Random.RandomRange(1, 101) < Stun_Reg)
                {
                    _IsStun = "N";
                }
                else
                {
                    _IsStun = "Y";
                }
            }

            if (_IsStun.Equals("Y"))
            {
                CancelAttack();
                Status = "Stun";
                Stun_Mark.gameObject.SetActive(true);
                Stun_Mark.fillAmount = 1f;
                Stun_Mark_Level = SkillLevel;
                CanvasUI.transform.Find("Status_Mark").Find("Ani_Confusion").gameObject.SetActive(true);
                if (SkillLevel >= 0)
                {
                    // The resistance gain is 40 minus the skill level, floored at 10. For example,
                    // SkillLevel 5 adds 35, while SkillLevel 35 gives 5 and is raised to 10. A
                    // negative SkillLevel skips the gain.
                    float BuffValue = 40 - 1 * SkillLevel;
                    if(BuffValue < 10)
                    {
                        BuffValue = 10;
                    }
                    Stun_Reg = Stun_Reg + BuffValue;
                }

                arr.Clear();
                arr.Add("Stun");
                arr.Add(0f);
                arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                arr.Add(3);
                arr.Add(null);
                arr.Add("Stun");
                Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                arr.Clear();
                arr.Add("Ani_Stun");
                arr.Add(EnemyPositionPoint.transform.Find("Head").position + new Vector3(0, 1, 0));
                arr.Add(new Vector3(2, 2, 0));
                arr.Add(new Vector3(0, 0, 0));
                arr.Add(this.gameObject);
                Ani_Manager.SendMessage("CallAni", arr);

                arr.Clear();
                arr.Add("Stun");
                Sound_Manager.SendMessage("CallClip", arr);
            }
            else
            {
                arr.Clear();
                arr.Add("Stun_Resist");
                arr.Add(0f);
                arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
                arr.Add(3);
                arr.Add(null);
                arr.Add("Resist");
                Damage_Value_Manager.SendMessage("CallDamageValue", arr);
            }
        }
    }
    /// <summary>
    /// Plays the removal effect and sound, then zeroes the fill of the positive buff marks. The
    /// marks' active state, which CheckBuff reads, is not changed here.
    /// </summary>
    public void RemoveBuff()
    {
        arr.Clear();
        arr.Add("Ani_RemoveBuff");
        arr.Add(transform.Find("EnemyPositionPoint").Find("Body").position);
        arr.Add(new Vector3(-1, 1, 0));
        arr.Add(new Vector3(0, 0, 0));
        arr.Add(transform.Find("EnemyPositionPoint").gameObject);
        Ani_Manager.SendMessage("CallAni", arr);
        arr.Clear();
        arr.Add("RemoveBuff");
        Sound_Manager.SendMessage("CallClip", arr);

        PhygicsDamageUp_Mark.fillAmount = 0;

        ATKUp_Mark.fillAmount = 0;
        ATKUp2_Mark.fillAmount = 0;
        ATKUp3_Mark.fillAmount = 0;

        CriticalUp_Mark.fillAmount = 0;
        CriticalUp2_Mark.fillAmount = 0;

        PhygicsDefenceUp_Mark.fillAmount = 0;
        DEFUp_Mark.fillAmount = 0;

        Invincible_Mark.fillAmount = 0;

        StaminaRegenUp_Mark.fillAmount = 0;
    }
    /// <summary>
    /// Removes SkillLevel Behavior points, clamped at 0. For example, 2 points minus level 3 leaves
    /// 0. It reuses the "RemoveBuff" sound clip.
    /// </summary>
    public void RemoveBehavior(int SkillLevel)
    {
        arr.Clear();
        arr.Add("Ani_RemoveBehavior");
        arr.Add(transform.Find("EnemyPositionPoint").Find("Body").position);
        arr.Add(new Vector3(-1, 1, 0));
        arr.Add(new Vector3(0, 0, 0));
        arr.Add(transform.Find("EnemyPositionPoint").gameObject);
        Ani_Manager.SendMessage("CallAni", arr);
        arr.Clear();
        arr.Add("RemoveBuff");
        Sound_Manager.SendMessage("CallClip", arr);

        Behavior = Behavior - SkillLevel;
        if(Behavior < 0)
        {
            Behavior = 0;
        }
    }
    /// <summary>
    /// Shows the concentration mark at full fill and stores the skill level. getAttackArr checks
    /// this mark on the target it is given, not on the attacker.
    /// </summary>
    public void Concentration(int SkillLevel)
    {
        if (Status != "Die")
        {
            arr.Clear();
            arr.Add("Concentration");
            Sound_Manager.SendMessage("CallClip", arr);

            Concentration_Mark.gameObject.SetActive(true);
            Concentration_Mark.fillAmount = 1f;
            Concentration_Mark_Level = SkillLevel;

            arr.Clear();
            arr.Add("Ani_Concentration");
            arr.Add(EnemyPositionPoint.transform.Find("Head").position);
            arr.Add(new Vector3(2, 2, 0));
            arr.Add(new Vector3(0, 0, 0));
            arr.Add(this.gameObject);
            Ani_Manager.SendMessage("CallAni", arr);
        }
    }
    public void Poison()
    {
        if (Status != "Die")
        {

        }
    }
    public void Poison(ArrayList arrPoison)
    {
        if (Status != "Die")
        {

        }
    }
    /// <summary>
    /// If this enemy currently holds the team attack slot, the action is reset so the attack is
    /// abandoned. The hit_1 trigger and the Idle guard state are applied in every case.
    /// </summary>
    public void CancelAttack()
    {
        if (ETCM.EnemyTeamAttack_No.Equals(Enemy_No))
        {
            ETCM.InitAction();  
        }
        AnimatorEnemy.SetTrigger("hit_1");
        Status_Guard = "Idle";
    }
    /// <summary>
    /// Plays a click sound and makes this enemy the target of the selection handled by TCM.
    /// </summary>
    public void SelectedByTeam()
    {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        TCM.targetEnemyNo = Enemy_No;
        TCM.SelectTargetEnemy();
    }
    public void SelectedByEnemy()
    {

    }
    /// <summary>
    /// Heals Blood_Damage, capped at HP_MAX. The heal number always shows the full Blood_Damage.
    /// For example, HP 95 of 100 with Blood_Damage 10 ends at 100 but displays 10.
    /// </summary>
    public void SuckBlood()
    {
        arr.Clear();
        arr.Add("Ani_Suck_Blood");
        arr.Add(EnemyPositionPoint.transform.Find("Foot").position);
        arr.Add(new Vector3(-2, 2, 0));
        arr.Add(new Vector3(0, 0, 0));
        arr.Add(this.gameObject);
        Ani_Manager.SendMessage("CallAni", arr);

        HP = HP + Blood_Damage;
        if (HP > HP_MAX)
        {
            HP = HP_MAX;
        }

        arr.Clear();
        arr.Add("Heal");
        arr.Add(Blood_Damage);
        arr.Add(EnemyPositionPoint.transform.Find("DamageValue").position);
        arr.Add(3);
        Damage_Value_Manager.SendMessage("CallDamageValue", arr);
    }
    /// <summary>
    /// Rolls every proc independently with a float from 0 to 100 against its percent: one-kill,
    /// life steal (needs Blood_Damage &gt;= 1), bleeding (needs Bleeding_Damage &gt;= 1), stun and
    /// critical. Returns 11 entries: the nine listed in the trailing comment, then AttackType and
    /// an extra value. An AttackType outside the switch returns an empty list.
    /// </summary>
    public ArrayList getAttackArr(string AttackType, GameObject TargetPrincess, float Power = 1f) //(물리데미지, 마법데미지, 에너미번호, 크리티컬여부, 원킬여부, 흡혈여부, 출혈여부, 출혈수치, 기절여부)
    {
        float _PhyPower = Physics_Damage;
        ArrayList _arr = new ArrayList();

        string _IsOnekill = "N";
        string _IsSuckBlood = "N";
        string _IsBlooding = "N";
        string _IsStun = "N";
        string _IsCritical = "N";

        float _MarkPercent = 0;

        if ((Random.RandomRange(0, 100f)) < Direct_Die_Percent)
        {
            _IsOnekill = "Y";
        }

        if ((Random.RandomRange(0, 100f)) < Blood_Percent && Blood_Damage >= 1)
        {
            _IsSuckBlood = "Y";
        }

        if ((Random.RandomRange(0, 100f)) < Bleeding_Percent && Bleeding_Damage >= 1)
        {
            _IsBlooding = "Y";
        }

        if ((Random.RandomRange(0, 100f)) < Stun_Percent)
        {
            _IsStun = "Y";
        }

        // The target must have a child path CanvasUI/Status_Mark/Concentration_Mark, or Find
        // returns null and this line throws.
        if (TargetPrincess.transform.Find("CanvasUI").Find("Status_Mark").Find("Concentration_Mark").gameObject.activeSelf)
        {
            _MarkPercent = _MarkPercent + Mark_Damage;
        }

        if ((Random.RandomRange(0, 100f)) < Critical_Percent)
        {
            _IsCritical = "Y";
            // _MarkPercent adds the Mark_Damage and Critical_Damage bonuses as percentage points
            // on top of base damage.
            _MarkPercent = _MarkPercent + Critical_Damage;
        }
        else
        {
            _IsCritical = "N";
        }
        // Power scales only physical damage; magic damage uses Magic_Damage unscaled.
        _PhyPower *= Power;
        switch (AttackType)
        {
            case "Normal":
                _arr.Clear();
                // Example: Physics_Damage 50 with Power 2 gives 100. With concentration on the
                // target (Mark_Damage 20) and a critical (Critical_Damage 50), _MarkPercent is 70,
                // so 100 + 70 = 170. Magic_Damage 10 gives 17.
                _arr.Add(_PhyPower + _PhyPower * (_MarkPercent * 0.01f));
                _arr.Add(Magic_Damage + Magic_Damage * (_MarkPercent * 0.01f));
                _arr.Add(Enemy_No);
                _arr.Add(_IsCritical);
                _arr.Add(_IsOnekill);
                _arr.Add(_IsSuckBlood);
                _arr.Add(_IsBlooding);
                _arr.Add(Bleeding_Damage);
                _arr.Add(_IsStun);
                _arr.Add(AttackType);
                _arr.Add(0f);
                break;
            case "Push":
                _arr.Clear();
                _arr.Add(_PhyPower + _PhyPower * (_MarkPercent * 0.01f));
                _arr.Add(Magic_Damage + Magic_Damage * (_MarkPercent * 0.01f));
                _arr.Add(Enemy_No);
                _arr.Add(_IsCritical);
                _arr.Add(_IsOnekill);
                _arr.Add(_IsSuckBlood);
                _arr.Add(_IsBlooding);
                _arr.Add(Bleeding_Damage);
                _arr.Add(_IsStun);
                _arr.Add(AttackType);
                _arr.Add(0f);
                break;
            case "Pull":
                _arr.Clear();
                _arr.Add(_PhyPower + _PhyPower * (_MarkPercent * 0.01f));
                _arr.Add(Magic_Damage + Magic_Damage * (_MarkPercent * 0.01f));
                _arr.Add(Enemy_No);
                _arr.Add(_IsCritical);
                _arr.Add(_IsOnekill);
                _arr.Add(_IsSuckBlood);
                _arr.Add(_IsBlooding);
                _arr.Add(Bleeding_Damage);
                _arr.Add(_IsStun);
                _arr.Add(AttackType);
                _arr.Add(0f);
                break;
            case "Stun":
                _arr.Clear();
                _arr.Add(_PhyPower + _PhyPower * (_MarkPercent * 0.01f));
                _arr.Add(Magic_Damage + Magic_Damage * (_MarkPercent * 0.01f));
                _arr.Add(Enemy_No);
                _arr.Add(_IsCritical);
                _arr.Add(_IsOnekill);
                _arr.Add(_IsSuckBlood);
                _arr.Add(_IsBlooding);
                _arr.Add(Bleeding_Damage);
                _arr.Add(_IsStun);
                _arr.Add(AttackType);
                _arr.Add(0f);
                break;
            case "Poison":
                _arr.Clear();
                _arr.Add(_PhyPower + _PhyPower * (_MarkPercent * 0.01f));
                _arr.Add(Magic_Damage + Magic_Damage * (_MarkPercent * 0.01f));
                _arr.Add(Enemy_No);
                _arr.Add(_IsCritical);
                _arr.Add(_IsOnekill);
                _arr.Add(_IsSuckBlood);
                _arr.Add(_IsBlooding);
                _arr.Add(Bleeding_Damage);
                _arr.Add(_IsStun);
                _arr.Add(AttackType);
                // For Poison only, the last entry is 10% of the Power-scaled physical damage
                // before mark bonuses. Every other type sends 0f there.
                _arr.Add(_PhyPower * 0.1f);
                break;
            case "Bleeding":
                _arr.Clear();
                _arr.Add(_PhyPower + _PhyPower * (_MarkPercent * 0.01f));
                _arr.Add(Magic_Damage + Magic_Damage * (_MarkPercent * 0.01f));
                _arr.Add(Enemy_No);
                _arr.Add(_IsCritical);
                _arr.Add(_IsOnekill);
                _arr.Add(_IsSuckBlood);
                _arr.Add(_IsBlooding);
                _arr.Add(Bleeding_Damage);
                _arr.Add(_IsStun);
                _arr.Add(AttackType);
                _arr.Add(0f);
                break;
        }
        return _arr;
    }
    /// <summary>
    /// Sums the bonuses of the active marks for one stat. ATK and STRegen add 0.3 + 0.01 × level
    /// per active up mark and subtract the same per down mark. DEF uses 0.5 + 0.01 × level.
    /// Critical adds 30 + level percentage points. An unknown BuffType returns 0.
    /// </summary>
    public float CheckBuff(string BuffType)
    {
        float _buff = 0;
        switch (BuffType)
        {
            case "ATK":
                if (PhygicsDamageUp_Mark.gameObject.activeSelf)
                {
                    // Example: PhygicsDamageUp at level 10 plus ATKUp at level 0 gives 0.4 + 0.3 =
                    // 0.7. An active ATKDown at level 0 brings it to 0.4.
                    _buff += (0.3f + 0.01f * PhygicsDamageUp_Mark_Level);
                }

                if (ATKUp_Mark.gameObject.activeSelf)
                {
                    _buff += (0.3f + 0.01f * ATKUp_Mark_Level);
                }
                if (ATKUp2_Mark.gameObject.activeSelf)
                {
                    _buff += (0.3f + 0.01f * ATKUp2_Mark_Level);
                }
                if (ATKUp3_Mark.gameObject.activeSelf)
                {
                    _buff += (0.3f + 0.01f * ATKUp3_Mark_Level);
                }

                if (ATKDown_Mark.gameObject.activeSelf)
                {
                    _buff -= (0.3f + 0.01f * ATKDown_Mark_Level);
                }
                break;

            case "Critical":
                if (CriticalUp_Mark.gameObject.activeSelf)
                {
                    _buff += (30 + 1 * CriticalUp_Mark_Level);
                }
                if (CriticalUp2_Mark.gameObject.activeSelf)
                {
                    _buff += (30 + 1 * CriticalUp2_Mark_Level);
                }

                break;

            case "DEF":
                if (PhygicsDefenceUp_Mark.gameObject.activeSelf)
                {
                    _buff += (0.5f + 0.01f * PhygicsDefenceUp_Mark_Level);
                }

                if (DEFUp_Mark.gameObject.activeSelf)
                {
                    _buff += (0.5f + 0.01f * DEFUp_Mark_Level);
                }
                if (DEFDown_Mark.gameObject.activeSelf)
                {
                    _buff -= (0.5f + 0.01f * DEFDown_Mark_Level);
                }
                if (DEFDown2_Mark.gameObject.activeSelf)
                {
                    _buff -= (0.5f + 0.01f * DEFDown2_Mark_Level);
                }

                break;

            case "STRegen":

                if (StaminaRegenUp_Mark.gameObject.activeSelf)
                {
                    _buff += (0.3f + 0.01f * StaminaRegenUp_Mark_Level);
                }
                if (STRegenDown_Mark.gameObject.activeSelf)
                {
                    _buff -= (0.3f + 0.01f * STRegenDown_Mark_Level);
                }

                break;
        }
        return _buff;
    }

    /// <summary>
    /// Turns on the invincible mark with level 100 and sets Gaurd_Count to 100. The mark starts at
    /// a 0.001 fill rather than 0.
    /// </summary>
    public void FirstBuff()
    {
        Invincible_Mark.fillAmount = 0.001f;
        Invincible_Mark_Level = 100;
        Gaurd_Count = 100;
        // arrMarkPosition must hold a Vector3 at index 0; any other entry type makes this cast
        // throw.
        Invincible_Mark.transform.localPosition = (Vector3)arrMarkPosition[0];
        Invincible_Mark.gameObject.SetActive(true);
    }
}

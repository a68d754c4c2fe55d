using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Princess_Cntr : MonoBehaviour
{
    #region Battle Stat

    /// <summary>
    /// Copies the stats of the Princess component into this heroine for a new fight: HP full,
    /// Behavior at Start_Behavior, ST at zero, no guard. Princess.getAllStat must have run first.
    /// </summary>
    public void GetBattleStat()
    {
        Physics_Damage = PrincessClass.Physics_Damage;
        Critical_Percent = PrincessClass.Critical_Percent;
        Critical_Damage = PrincessClass.Critical_Damage;
        Boss_Add_Damage = PrincessClass.Boss_Add_Damage;
        Physics_Defence = PrincessClass.Physics_Defence;
        Avoid_Percent = PrincessClass.Avoid_Percent;
        HP_Regen = PrincessClass.HP_Regen;

        Stun_Reg = PrincessClass.Stun_Reg;

        HP_MAX = PrincessClass.Max_HP;
        HP = HP_MAX;                // 체력
        // The stamina bar runs from 0 to 1000, and one Behavior point is gained each time it fills.
        ST_MAX = 1000;              // 기력

        Max_Behavior = PrincessClass.Max_Behavior;
        ST_Regen = PrincessClass.ST_Regen;

        Behavior = PrincessClass.Start_Behavior;    // 행동력
        ST = 0;                     // 기력

        EXP_MAX = Common.getExpMaxValue(PrincessClass.LV);
        EXP = PrincessClass.EXP;

        Blood_Percent = PrincessClass.Blood_Percent;
        Blood_Damage = PrincessClass.Blood_Damage;

        Bleeding_Percent = PrincessClass.Bleeding_Percent;
        // As for enemies, bleeding damage is one more than the class value, so 0 still gives 1.
        Bleeding_Damage = PrincessClass.Bleeding_Damage + 1;

        Direct_Die_Percent = PrincessClass.Direct_Die_Percent;

        Status_Guard = "Idle";

        SliderSetting();
    }

    /// <summary>
    /// ST fills by ST_Regen per call; once it passes 1000 it resets to 0 and grants one Behavior
    /// point, up to Max_Behavior. While stunned or down, ST does not fill. On the energy floor a
    /// heroine in the line (Front, Middle, Back) fills 10% + 1% per level of Princess I's skill 2
    /// faster.
    /// </summary>
    public void StaminaRegen()
    {
        if (Behavior < Max_Behavior)
        {
            if (Status != "Stun" && Status != "Die")
            {
                if (BMC.EnergyFloor_YN.Equals("Y") && IsInLine())
                {
                    ST = ST + ST_Regen * (1 + (10 + BMC.Princess_I_Skill_2_Level) * 0.01f);
                }
                else
                {
                    ST = ST + ST_Regen;
                }
            }
            // Any surplus above 1000 is thrown away rather than carried over.
            if (ST > 1000f)
            {
                Behavior = Behavior + 1;
                ST = 0f;
            }
        }
    }

    /// <summary>
    /// Returns the total from active marks: ATK, DEF and STRegen as fractions, Critical in whole
    /// points. Each buff gives what its skill shows (Common.getSkillDesc): attack and stamina buffs
    /// 20% + 1% a level, defence buffs 50% + 1% a level, CriticalUp 20 + 1 a level and CriticalUp2
    /// 30 + 1 a level. The down marks, put on by enemies, subtract as the enemy's own marks do, so
    /// the total can go below zero. An unknown type gives 0.
    /// </summary>
    public float CheckBuff(string BuffType)
    {
        float _buff = 0;
        switch (BuffType)
        {
            case "ATK":
                if (PhygicsDamageUp_Mark.gameObject.activeSelf)
                {
                    _buff += (0.2f + 0.01f * PhygicsDamageUp_Mark_Level);
                }
                if (ATKUp_Mark.gameObject.activeSelf)
                {
                    _buff += (0.2f + 0.01f * ATKUp_Mark_Level);
                }
                if (ATKUp2_Mark.gameObject.activeSelf)
                {
                    _buff += (0.2f + 0.01f * ATKUp2_Mark_Level);
                }
                if (ATKUp3_Mark.gameObject.activeSelf)
                {
                    _buff += (0.2f + 0.01f * ATKUp3_Mark_Level);
                }
                if (ATKDown_Mark.gameObject.activeSelf)
                {
                    _buff -= (0.3f + 0.01f * ATKDown_Mark_Level);
                }
                break;

            case "Critical":
                if (CriticalUp_Mark.gameObject.activeSelf)
                {
                    _buff += (20 + 1 * CriticalUp_Mark_Level);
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
                    _buff += (0.2f + 0.01f * StaminaRegenUp_Mark_Level);
                }
                if (StaminaRegenUp2_Mark.gameObject.activeSelf)
                {
                    _buff += (0.2f + 0.01f * StaminaRegenUp2_Mark_Level);
                }
                if (STRegenDown_Mark.gameObject.activeSelf)
                {
                    _buff -= (0.3f + 0.01f * STRegenDown_Mark_Level);
                }
                break;
        }
        return _buff;
    }
    #endregion

    #region Hurt

    /// <summary>
    /// A hit from an enemy; DamageArr is Enemy_Cntr.getAttackArr's list: [0] float physical
    /// damage, [1] float magic damage, [2] int enemy number, [3] critical, [4] one-kill, [5] life
    /// steal, [6] bleeding ("Y"/"N"), [7] float bleeding damage, [8] stun, [9] attack type
    /// ("Normal", "Push", "Pull", "Stun", "Poison", "Bleeding"), [10] float extra (the poison
    /// amount for "Poison").
    /// </summary>
    public void Hurt(ArrayList DamageArr)     // 물리데미지, 마법데미지, 에너미번호, 크리티컬여부, 원킬여부, 흡혈여부, 출혈여부, 출혈수치, 기절여부, 공격타입, 추가수치
    {
        if (Status != "Die")
        {
            // While invincible, each hit costs one guard charge and deals no damage.
            if (Invincible_Mark.IsActive())     // 무적상태일 때 (Gaurd_Count 횟수만큼 공격 방어 가능)
            {
                CallDamageValue("Invincible", 0f, Battle_Manager_Cntr.DamageValue.Defence.GetHashCode(), "Invincible");

                Gaurd_Count--;

                if (Gaurd_Count <= 0)
                {
                    Invincible_Mark.fillAmount = 0;
                    Invincible_Mark.gameObject.SetActive(false);
                }
                return;
            }

            string Avoid_yn = "N";

            // A stunned heroine never dodges. The smoke floor raises the dodge chance of the line
            // by 5 + 0.5 per level of Princess I's skill 1, as the target floor lowers the
            // enemies'.
            if (Status != "Stun")
            {
                float temp_Avoid_Percent = Avoid_Percent;
                if (BMC.SmokeFloor_YN.Equals("Y") && IsInLine())
                {
                    temp_Avoid_Percent = Avoid_Percent + (5 + BMC.Princess_I_Skill_1_Level * 0.5f);
                }
                if (Random.RandomRange(1, 101) <= temp_Avoid_Percent)
                {
                    Avoid_yn = "Y";
                }
            }

            if (Avoid_yn.Equals("Y"))
            {
                CallDamageValue("Avoid", 0f, Battle_Manager_Cntr.DamageValue.Attack.GetHashCode(), "Avoid");
                return;
            }

            float DamageAmount = (float)DamageArr[0];           // 물리 공격력
            float Magic_DamageAmount = (float)DamageArr[1];     // 마법 공격력
            int EnemyNo = (int)DamageArr[2];                    // 공격자 번호
            string IsCritical = (string)DamageArr[3];           // 크리티컬 유무
            string IsOnekill = (string)DamageArr[4];            // 원킬 유무
            string IsSuckBlood = (string)DamageArr[5];          // 흡혈 유무
            string IsBleeding = (string)DamageArr[6];           // 출혈 유무
            float BleedingDamage = (float)DamageArr[7];         // 출혈 수치
            string IsStun = (string)DamageArr[8];               // 기절 유무
            string AttackType = (string)DamageArr[9];           // 공격 타입
            float ExtraDamage = (float)DamageArr[10];           // 맹독 수치

            // A guard (types G and L) takes 30% + 1% per level of skill 1 off the raw damage,
            // the number that skill shows.
            if (Status_Guard.Equals("Guard"))
            {
                float GuardPercent = (30 + getSkillLevel(1)) * 0.01f;
                if (GuardPercent > 1)
                {
                    GuardPercent = 1;
                }
                DamageAmount = DamageAmount * (1 - GuardPercent);
                Magic_DamageAmount = Magic_DamageAmount * (1 - GuardPercent);

                CallAniAt("Ani_DefenceByShield", getBodyPosition(), new Vector3(2, 2, 0), new Vector3(0, 0, 90f), this.gameObject);
                CallClip("DefenceByShield");
            }

            // The yellow smoke floor takes 10% + 1% per level of Princess I's skill 3 off the hits
            // on the line.
            if (BMC.YellowSmokeFloor_YN.Equals("Y") && IsInLine())
            {
                DamageAmount = DamageAmount * (1 - (10 + BMC.Princess_I_Skill_3_Level) * 0.01f);
                Magic_DamageAmount = Magic_DamageAmount * (1 - (10 + BMC.Princess_I_Skill_3_Level) * 0.01f);
            }

            // Defence takes 11% of Physics_Defence off the physical damage, at most 70% of it, as
            // for enemies; magic damage passes defence. The sum is then scaled by 0.9 to 1.1 and
            // rounded up.
            float temp_DEF = Physics_Defence * 0.11f;       // 방어력 계산
            if (temp_DEF > DamageAmount * 0.7f)             // 데미지의 70% 까지만 방어력을 반영
            {
                temp_DEF = DamageAmount * 0.7f;
            }
            DamageAmount = Mathf.CeilToInt((DamageAmount - temp_DEF + Magic_DamageAmount) * Random.Range(0.9f, 1.1f));    // 공격력, 방어력 오차범위 : ±10%

            if (IsOnekill.Equals("Y"))
            {
                CallDamageValue("Normal", 0f, Battle_Manager_Cntr.DamageValue.Attack.GetHashCode(), "Death");
            }
            else
            {
                if (IsCritical.Equals("Y"))
                {
                    CallDamageValue("Normal", DamageAmount, Battle_Manager_Cntr.DamageValue.Critical.GetHashCode(), null);
                }
                else
                {
                    CallDamageValue("Normal", DamageAmount, Battle_Manager_Cntr.DamageValue.Attack.GetHashCode(), null);
                }
            }

            GameObject Attacker = null;
            if (EnemyTeam.transform.Find("Enemy_" + EnemyNo) != null)
            {
                Attacker = EnemyTeam.transform.Find("Enemy_" + EnemyNo).gameObject;
            }

            // 흡혈: the attacking enemy heals itself.
            if (IsSuckBlood.Equals("Y"))
            {
                CallAniAt("Ani_Blood", getBodyPosition() + new Vector3(1, 0, 0), new Vector3(-2, 2, 0), new Vector3(0, 0, 90), this.gameObject);
                if (Attacker != null)
                {
                    Attacker.SendMessage("SuckBlood");
                }
            }
            else
            {
                arr.Clear();
                arr.Add("Ani_Blood_1");
                arr.Add(getBodyPosition());
                arr.Add(new Vector3(0.5f, 0.5f, 0));
                arr.Add(new Vector3(0, 0, 20));
                Ani_Manager.SendMessage("CallAni", arr);
            }

            // Bleeding and poison stack only in the repeat mode, as for enemies. A bleeding attack
            // always bleeds; any other attack bleeds on its bleeding roll.
            if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0))   // 반복모드
            {
                if ((IsBleeding.Equals("Y") || AttackType.Equals("Bleeding")) && BleedingDamage >= 1)
                {
                    AddBleeding(BleedingDamage + (HP * 0.008f));    // 출혈 수치 + 현재 체력의 0.8%
                }
                if (AttackType.Equals("Poison") && ExtraDamage >= 1)
                {
                    AddPoison(ExtraDamage + (HP * 0.01f));          // 맹독 수치 + 현재 체력의 1%
                }
            }

            if (IsStun.Equals("Y") || AttackType.Equals("Stun"))       // 기절 유무
            {
                Stun();
            }

            switch (AttackType)     // 스킬 효과 적용
            {
                case "Push":        // 물러나게 하는 스킬 효과
                    Push();
                    break;
                case "Pull":        // 끌어당기는 스킬 효과
                    Pull();
                    break;
            }

            HP = HP - DamageAmount;     // 체력에 데미지 량만큼 감소 적용

            if (IsOnekill.Equals("Y"))
            {
                HP = 0;
            }

            AddHurtAmount(DamageAmount);

            // 아군 타격 소리
            CallClip("Sword_Hurt");

            if (HP <= 0)
            {
                Die();      // 사망
            }
            else
            {
                CallClip("Princess_Hurt_" + Princess_Type);

                // Cancelling the pending restore first keeps an earlier hit's timer from
                // whitening this tint early.
                CancelInvoke("ChangeColorWhite");
                ChangeColor(Color.red);
                Invoke("ChangeColorWhite", 0.1f);   // 0.1 초 후 흰색으로 복구
            }

            // The hurt-by floor sends 50% + 1% per level of Princess L's skill 4 of the damage
            // back to the attacker, as a hit from this heroine.
            if (BMC.HurtByFloor_YN.Equals("Y") && IsInLine() && Attacker != null && DamageAmount > 0)
            {
                float ReflectDamage = DamageAmount * (50 + BMC.Princess_L_Skill_4_Level) * 0.01f;

                ArrayList _arr = new ArrayList();
                _arr.Add(ReflectDamage);
                _arr.Add(0f);
                _arr.Add(Princess_No);
                _arr.Add("N");
                _arr.Add("N");
                _arr.Add("N");
                _arr.Add("N");
                _arr.Add(0f);
                _arr.Add("N");
                _arr.Add("Normal");
                _arr.Add(0f);
                AttackEnemy(Attacker, _arr);
            }
        }
    }

    /// <summary>
    /// Stun_Reg is a percent resist, rolled as for enemies. A stun that lands ends this heroine's
    /// running action and guard.
    /// </summary>
    private void Stun()
    {
        if (Random.RandomRange(1, 101) < Stun_Reg)
        {
            CallDamageValue("Stun_Resist", 0f, 3, "Resist");
        }
        else
        {
            CancelAttack();
            DefensiveEnd();
            Status = "Stun";
            Stun_Mark.gameObject.SetActive(true);
            Stun_Mark.fillAmount = 1f;
            Stun_Mark_Level = 0;
            transform.Find("CanvasUI").Find("Status_Mark").Find("Ani_Confusion").gameObject.SetActive(true);

            CallDamageValue("Stun", 0f, 3, "Stun");
            CallAniAt("Ani_Stun", getBodyPosition() + new Vector3(0, 1, 0), new Vector3(2, 2, 0), new Vector3(0, 0, 0), this.gameObject);
            CallClip("Stun");
        }
    }

    /// <summary>
    /// Moves this heroine two places back in the line. The team manager moves whichever heroine is
    /// selected, so the selection is swapped to this one and put back, as Enemy_Cntr.Push does.
    /// </summary>
    private void Push()
    {
        if (IsInLine())
        {
            CancelAttack();
            int TMP_Selected_Princess_No = TCM.Selected_Princess_No;
            TCM.Selected_Princess_No = Princess_No;

            TeamControl_Manager.SendMessage("MoveLeft");
            TeamControl_Manager.SendMessage("MoveLeft");

            TCM.Selected_Princess_No = TMP_Selected_Princess_No;
        }
    }

    /// <summary>
    /// Moves this heroine two places forward in the line the same way.
    /// </summary>
    private void Pull()
    {
        if (IsInLine())
        {
            int TMP_Selected_Princess_No = TCM.Selected_Princess_No;
            TCM.Selected_Princess_No = Princess_No;

            TeamControl_Manager.SendMessage("MoveRight");
            TeamControl_Manager.SendMessage("MoveRight");

            TCM.Selected_Princess_No = TMP_Selected_Princess_No;
        }
    }

    private void CancelAttack()
    {
        if (TCM.TeamAttack_No.Equals(Princess_No))
        {
            TCM.InitAction();
        }
    }

    /// <summary>
    /// Puts this heroine down once: the result screen is told (Princess_n_Die_YN), the line
    /// closes up over her, and when nobody is left in the line the tag partner is called in, or,
    /// with no tag partner left, the battle is lost.
    /// </summary>
    private void Die()
    {
        if (Status != "Die")
        {
            HP = 0;
            Status = "Die";
            Status_Guard = "Idle";

            CallClip("Princess_Die_" + Princess_Type);

            CancelInvoke("ChangeColorWhite");
            ChangeColor(Color.gray);

            // A heroine that is down keeps no marks, so bleeding and poison stop with her.
            ResetStatusMark();
            this.transform.Find("CanvasUI").Find("Menu").gameObject.SetActive(false);

            switch (Princess_No)
            {
                case 1:
                    BMC.Princess_1_Die_YN = "Y";
                    break;
                case 2:
                    BMC.Princess_2_Die_YN = "Y";
                    break;
                case 3:
                    BMC.Princess_3_Die_YN = "Y";
                    break;
                case 4:
                    BMC.Princess_4_Die_YN = "Y";
                    break;
                case 5:
                    BMC.Princess_5_Die_YN = "Y";
                    break;
            }

            // A heroine that goes down during her own action hands the turn back.
            CancelAttack();

            TCM.CheckPrincessPosition();
            TCM.gogoFront();

            int I_Alive_Count = 0;
            GameObject[] arrObj = GameObject.FindGameObjectsWithTag("Princess");
            for (int a = 0; a < arrObj.Length; a++)
            {
                Princess_Cntr _Princess = arrObj[a].GetComponent<Princess_Cntr>();
                if (_Princess.Status != "Die" && _Princess.IsInLine())
                {
                    I_Alive_Count++;
                }
            }

            if (I_Alive_Count.Equals(0))
            {
                if (TCM.TagPrincess != null && TCM.TagPrincess.GetComponent<Princess_Cntr>().Status != "Die")
                {
                    TCM.CallTagPrincess("N");
                }
                else if (BMC.BattleEnd_YN.Equals("N"))
                {
                    // Marked first, so a second heroine going down in the same frame does not end
                    // the battle again.
                    BMC.BattleEnd_YN = "Y";
                    BMC.BattleEnd();
                }
            }
        }
    }

    public void ATKDown(int SkillLevel)
    {
        if (Status != "Die")
        {
            CallClip("ATKDown");
            CallAniAt("Ani_Attack_Down", getBodyPosition() + new Vector3(0, 1, 0), new Vector3(2, 2, 0), new Vector3(0, 0, 0), getPositionPoint());

            ATKDown_Mark.fillAmount = 1;
            ATKDown_Mark_Level = SkillLevel;
        }
    }

    /// <summary>
    /// Life steal on this heroine's hit: heals Blood_Damage, up to HP_MAX.
    /// </summary>
    public void SuckBlood()
    {
        if (Status != "Die")
        {
            CallAniAt("Ani_Suck_Blood", getBodyPosition(), new Vector3(2, 2, 0), new Vector3(0, 0, 0), this.gameObject);

            HP = HP + Blood_Damage;
            if (HP > HP_MAX)
            {
                HP = HP_MAX;
            }

            CallDamageValue("Heal", Blood_Damage, 3, null);
        }
    }

    /// <summary>
    /// Empties every buff mark; the down marks stay.
    /// </summary>
    public void RemoveBuff()
    {
        CallAniAt("Ani_RemoveBuff", getBodyPosition(), new Vector3(1, 1, 0), new Vector3(0, 0, 0), getPositionPoint());
        CallClip("RemoveBuff");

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
        StaminaRegenUp2_Mark.fillAmount = 0;
    }

    /// <summary>
    /// Takes one Behavior point away, never below zero.
    /// </summary>
    public void RemoveBehavior()
    {
        CallAniAt("Ani_RemoveBehavior", getBodyPosition(), new Vector3(1, 1, 0), new Vector3(0, 0, 0), getPositionPoint());
        CallClip("RemoveBuff");

        Behavior = Behavior - 1;
        if (Behavior < 0)
        {
            Behavior = 0;
        }
    }

    /// <summary>
    /// Heals HealPercent percent of HP_MAX, rounded up and capped at HP_MAX, as the heal skills
    /// show it (the heal floor 5% + 0.5% a level, TargetHeal 20% + 1% a level). Effect_YN "Y" also
    /// plays the heal effect and sound; the heal floor's ticks pass "N". A heroine that is down is
    /// not healed.
    /// </summary>
    public void Heal(int HealPercent, string Effect_YN)
    {
        if (Status != "Die")
        {
            if (Effect_YN.Equals("Y"))
            {
                CallClip("Heal");
                CallAniAt("Ani_Treatment", getBodyPosition(), new Vector3(1.5f, 1.5f, 0), new Vector3(0, 0, 0), this.gameObject);
            }

            int HealValue = Mathf.CeilToInt(HP_MAX * HealPercent * 0.01f);

            CallDamageValue("Heal", float.Parse(HealValue.ToString()), Battle_Manager_Cntr.DamageValue.Attack.GetHashCode(), null);

            HP = HP + HealValue;
            if (HP > HP_MAX)
            {
                HP = HP_MAX;
            }
        }
    }

    /// <summary>
    /// TargetRecovery: ends every down mark (stun, bleeding, poison and the debuffs) and heals
    /// HealPercent percent of HP_MAX.
    /// </summary>
    private void Recovery(int HealPercent)
    {
        if (Status != "Die")
        {
            CallClip("Recovery");
            CallAniAt("Ani_Recovery", getBodyPosition(), new Vector3(1.5f, 1.5f, 0), new Vector3(0, 0, 0), this.gameObject);

            // An emptied stun mark ends the stun on the next SliderUpdate.
            Stun_Mark.fillAmount = 0;
            Bleeding_Mark.fillAmount = 0;
            Poison_Mark.fillAmount = 0;
            STRegenDown_Mark.fillAmount = 0;
            DEFDown_Mark.fillAmount = 0;
            DEFDown2_Mark.fillAmount = 0;
            Concentration_Mark.fillAmount = 0;
            Concentration2_Mark.fillAmount = 0;
            ATKDown_Mark.fillAmount = 0;

            Heal(HealPercent, "N");
        }
    }

    /// <summary>
    /// Ends the guard of types G and L and turns the skill 1 button back to DefenceStart. Does
    /// nothing when not guarding.
    /// </summary>
    public void DefensiveEnd()
    {
        if (Status_Guard != null && Status_Guard.Equals("Guard"))
        {
            Status_Guard = "Idle";
            Image_Button_Skill_1.sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
            Image_Button_Skill_1.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
        }
    }

    private void AddBleeding(float Amount)
    {
        if (!HasChild("Ani_Bleeding"))
        {
            CallAniAt("Ani_Bleeding", getBodyPosition(), new Vector3(2, 2, 0), new Vector3(0, 0, 0), this.gameObject);
        }
        Bleeding_Amount = Bleeding_Amount + Amount;
        Bleeding_Mark.gameObject.SetActive(true);
        Bleeding_Mark.fillAmount = 1;
    }

    private void AddPoison(float Amount)
    {
        if (!HasChild("Ani_Poison"))
        {
            CallAniAt("Ani_Poison", getBodyPosition(), new Vector3(1, 1, 0), new Vector3(0, 0, 0), this.gameObject);
        }
        Poison_Amount = Poison_Amount + Amount;
        Poison_Mark.gameObject.SetActive(true);
        Poison_Mark.fillAmount = 1;
    }

    /// <summary>
    /// An effect child of that name is turned back on instead of calling a second one.
    /// </summary>
    private bool HasChild(string ChildName)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).name.Equals(ChildName))
            {
                transform.GetChild(i).gameObject.SetActive(true);
                return true;
            }
        }
        return false;
    }

    private void ChangeColor(Color _color)
    {
        SpriteRenderer[] arrSR = GetComponentsInChildren<SpriteRenderer>(true);

        foreach (SpriteRenderer _sr in arrSR)
        {
            if (_sr.gameObject.tag != "NoColorChange")
            {
                _sr.color = _color;
            }
        }
    }

    public void ChangeColorWhite()
    {
        if (Status != "Die")
        {
            ChangeColor(Color.white);
        }
    }
    #endregion

    #region Exp

    /// <summary>
    /// Experience from a kill (the killer is passed 1.5 times as much), raised by the experience
    /// potion buff. It is stored through the Princess component; a level-up plays its effect,
    /// is counted for the result screen and sends the level achievements. A heroine that is down
    /// gets none.
    /// </summary>
    public void GetExp(float Exp)
    {
        if (Status != "Die")
        {
            float _Exp = Exp * (1 + Common.getPotionBuffNo(ObscuredPrefs.GetString("ExpBuffType")));
            int Before_LV = PrincessClass.LV;

            bool LevelUp_YN = PrincessClass.PlusPrincessExp(_Exp);
            EXP = PrincessClass.EXP;
            EXP_MAX = Common.getExpMaxValue(PrincessClass.LV);

            switch (Princess_No)
            {
                case 1:
                    BMC.Princess_1_ExpAmount += _Exp;
                    break;
                case 2:
                    BMC.Princess_2_ExpAmount += _Exp;
                    break;
                case 3:
                    BMC.Princess_3_ExpAmount += _Exp;
                    break;
                case 4:
                    BMC.Princess_4_ExpAmount += _Exp;
                    break;
                case 5:
                    BMC.Princess_5_ExpAmount += _Exp;
                    break;
            }

            CallDamageValue("Exp", Mathf.CeilToInt(_Exp), 3, null);

            if (LevelUp_YN)
            {
                LevelUp(Before_LV);
            }
        }
    }

    /// <summary>
    /// The practice story's level-up: gives exactly the experience still missing to the next
    /// level.
    /// </summary>
    public void StoryLevelUp()
    {
        int Before_LV = PrincessClass.LV;
        float _Exp = Common.getExpMaxValue(PrincessClass.LV) - PrincessClass.EXP;

        if (PrincessClass.PlusPrincessExp(_Exp))
        {
            EXP = PrincessClass.EXP;
            EXP_MAX = Common.getExpMaxValue(PrincessClass.LV);
            CallDamageValue("Exp", Mathf.CeilToInt(_Exp), 3, null);
            LevelUp(Before_LV);
        }
    }

    /// <summary>
    /// Plays the level-up, counts the levels gained for the result screen and sends every level
    /// achievement (Achievement_&lt;Type&gt;_Level_5 to _60) the new level has reached while its
    /// pref is not "Y", as Enemy_Cntr.Die sends the kill ones.
    /// </summary>
    private void LevelUp(int Before_LV)
    {
        CallClip("LevelUp");
        CallAniAt("Ani_Level_Up", getBodyPosition(), new Vector3(2, 2, 0), new Vector3(0, 0, 0), this.gameObject);

        switch (Princess_No)
        {
            case 1:
                BMC.Princess_1_LevelAmount += PrincessClass.LV - Before_LV;
                break;
            case 2:
                BMC.Princess_2_LevelAmount += PrincessClass.LV - Before_LV;
                break;
            case 3:
                BMC.Princess_3_LevelAmount += PrincessClass.LV - Before_LV;
                break;
            case 4:
                BMC.Princess_4_LevelAmount += PrincessClass.LV - Before_LV;
                break;
            case 5:
                BMC.Princess_5_LevelAmount += PrincessClass.LV - Before_LV;
                break;
        }

        for (int _Level = 5; _Level <= 60; _Level += 5)
        {
            if (PrincessClass.LV >= _Level && ObscuredPrefs.GetString("Achievement_" + Princess_Type + "_Level_" + _Level) != "Y")
            {
                GPGS.SendMessage("SendAchievement", "Achievement_" + Princess_Type + "_Level_" + _Level);
            }
        }
    }
    #endregion

    #region Team Control

    public void Talk(string str)
    {
        // Any close already queued is cancelled, so a new line always stays up for the full 3
        // seconds.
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
    /// Shows the button that cancels a target choice: on the Support panel for member 4, on the
    /// heroine's own CanvasUI for the others.
    /// </summary>
    public void OpenCancelTargetButton()
    {
        Transform Button_CancelTarget = getCancelTargetButton();
        if (Button_CancelTarget != null)
        {
            Button_CancelTarget.gameObject.SetActive(true);
        }
    }

    public void CloseCancelTargetButton()
    {
        Transform Button_CancelTarget = getCancelTargetButton();
        if (Button_CancelTarget != null)
        {
            Button_CancelTarget.gameObject.SetActive(false);
        }
    }

    private Transform getCancelTargetButton()
    {
        if (Princess_No.Equals(4))
        {
            return Support.transform.Find("Button_CancelTarget");
        }
        return transform.Find("CanvasUI").Find("Button_CancelTarget");
    }

    /// <summary>
    /// Drops the chosen action and its target marks while no action is running.
    /// </summary>
    public void CancelTarget()
    {
        TCM.CancelActionProcess();
    }

    /// <summary>
    /// Moves this heroine one place forward through the team manager, which moves the selected
    /// heroine, as Enemy_Cntr.Push does for enemies.
    /// </summary>
    public void MoveRight()
    {
        int TMP_Selected_Princess_No = TCM.Selected_Princess_No;
        TCM.Selected_Princess_No = Princess_No;

        TeamControl_Manager.SendMessage("MoveRight");

        TCM.Selected_Princess_No = TMP_Selected_Princess_No;
    }
    #endregion

    #region Buff

    /// <summary>
    /// Runs a paid skill from Buff. The targets are read at once, because InitAction at the end
    /// clears them. Each skill uses the level of the button it is paid from (its cost index in
    /// Buff) and the numbers Common.getSkillDesc shows for it. The team's turn ends with
    /// TeamControl_Manager_Cntr.InitAction, as the other actions end.
    /// </summary>
    IEnumerator IE_Buff(string BuffType)
    {
        GameObject TargetPrincess = null;
        if (TCM.targetPrincessNo > 0 && Team.transform.Find("Princess_" + TCM.targetPrincessNo) != null)
        {
            TargetPrincess = Team.transform.Find("Princess_" + TCM.targetPrincessNo).gameObject;
        }
        GameObject TargetEnemy = null;
        if (TCM.targetEnemyNo > 0 && EnemyTeam.transform.Find("Enemy_" + TCM.targetEnemyNo) != null)
        {
            TargetEnemy = EnemyTeam.transform.Find("Enemy_" + TCM.targetEnemyNo).gameObject;
        }

        TCM.TeamAttack_No = Princess_No;
        TCM.TeamAttack_Status = "Attacking";

        CallClip("Princess_Buff_Cry_" + Princess_Type);

        switch (BuffType)
        {
            // One heroine chosen with SelectTargetPrincess.
            case "BuffTargetPhygicsDamageUp":
                if (TargetPrincess != null) TargetPrincess.GetComponent<Princess_Cntr>().BuffUp("PhygicsDamageUp", getSkillLevel(1), "ATKUp", "Ani_Attack_Up");
                break;
            case "BuffTargetPhygicsDefenceUp":
                if (TargetPrincess != null) TargetPrincess.GetComponent<Princess_Cntr>().BuffUp("PhygicsDefenceUp", getSkillLevel(1), "DEFUp", "Ani_Damage_Bounce");
                break;
            case "BuffTargetStaminaRegenUp":
                if (TargetPrincess != null) TargetPrincess.GetComponent<Princess_Cntr>().BuffUp("StaminaRegenUp", getSkillLevel(1), "STRegenUp", "Ani_Speed_Up");
                break;
            case "CriticalUp":
                if (TargetPrincess != null) TargetPrincess.GetComponent<Princess_Cntr>().BuffUp("CriticalUp", getSkillLevel(4), "CriticalUp", "Ani_CriticalUp_Blue");
                break;
            case "TargetHeal":          // 최대 체력의 20% + 레벨당 1%
                if (TargetPrincess != null) TargetPrincess.GetComponent<Princess_Cntr>().Heal(20 + getSkillLevel(1), "Y");
                break;
            case "TargetRecovery":      // 상태이상 해제, 최대 체력의 30% + 레벨당 1%
                if (TargetPrincess != null) TargetPrincess.GetComponent<Princess_Cntr>().Recovery(30 + getSkillLevel(2));
                break;

            // The whole team.
            case "ATKUp":
                BuffUpAll("ATKUp", getSkillLevel(3), "ATKUp", "Ani_Attack_Up_Red");
                break;
            case "ATKUp2":
                BuffUpAll("ATKUp2", getSkillLevel(3), "ATKUp", "Ani_Attack_Up_White");
                break;
            case "ATKUp3":
                BuffUpAll("ATKUp3", getSkillLevel(2), "ATKUp", "Ani_Attack_Up_Black");
                break;
            case "CriticalUp2":
                BuffUpAll("CriticalUp2", getSkillLevel(4), "CriticalUp", "Ani_CriticalUp_Black");
                break;
            case "DEFUp":
                BuffUpAll("DEFUp", getSkillLevel(3), "DEFUp", "Ani_Damage_Bounce_Pink");
                break;
            case "StaminaRegenUp2":
                BuffUpAll("StaminaRegenUp2", getSkillLevel(3), "STRegenUp", "Ani_Speed_Up_Pink");
                break;
            case "Invincible":          // 2 + 레벨 회 공격 방어
                BuffUpAll("Invincible", getSkillLevel(3), "Invinsible", "Ani_Invincible");
                break;

            // One enemy chosen with SelectTargetEnemy.
            case "StunTargetEnemy":     // 기절, 성공할 때마다 저항 40% - 레벨
                if (TargetEnemy != null)
                {
                    CallClip("EarthQuake");
                    CallAniAt("Ani_EarthQuake", TargetEnemy.GetComponent<Enemy_Cntr>().EnemyPositionPoint.transform.Find("Body").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), TargetEnemy);
                    yield return new WaitForSeconds(0.3f);
                    if (TargetEnemy != null) TargetEnemy.SendMessage("StunSkill", getSkillLevel(1));
                }
                break;
            case "RemoveBehavior":      // 레벨 + 1 만큼 행동력 제거
                if (TargetEnemy != null) TargetEnemy.SendMessage("RemoveBehavior", getSkillLevel(3) + 1);
                break;
            case "RemoveBuff":
                if (TargetEnemy != null) TargetEnemy.SendMessage("RemoveBuff");
                break;
            case "TargetConcentration": // 집중 표식: 아군 공격 30% + 레벨당 1% 추가
                if (TargetEnemy != null) TargetEnemy.SendMessage("Concentration", getSkillLevel(2));
                break;

            // Floors: Ani_Manager_Cntr raises the floor's flag and gauge when its effect is called.
            case "BloodFloor":
            case "SmokeFloor":
            case "EnergyFloor":
            case "YellowSmokeFloor":
            case "HealFloor":
            case "HurtByFloor":
                CallAniAt("Ani_" + BuffType, PositionPoint.transform.Find("PositionPoint_Princess_Center_Down").position, new Vector3(1, 1, 0), new Vector3(0, 0, 0), PositionPoint.transform.Find("PositionPoint_Princess_Center_Down").gameObject);
                break;
            case "IceFloor":
            case "BlackFloor":
            case "TargetFloor":
                CallAniAt("Ani_" + BuffType, PositionPoint.transform.Find("PositionPoint_Enemy_Center_Down").position, new Vector3(1, 1, 0), new Vector3(0, 0, 0), PositionPoint.transform.Find("PositionPoint_Enemy_Center_Down").gameObject);
                break;

            // Attack skills play through IE_AniEffect, which waits for their hits.
            case "IceSpear":
            case "ShockWave":
            case "Orbital":
            case "Cyclone":
            case "RedFlame":
            case "FlameBall":
            case "PoisonSnake":
                yield return IE_AniEffect(BuffType);
                break;
        }

        yield return new WaitForSeconds(0.5f);

        // Another action may have started after a stun or death handed the turn back; only this
        // heroine's own turn is ended.
        if (TCM.TeamAttack_No.Equals(Princess_No))
        {
            TCM.InitAction();
        }
    }

    /// <summary>
    /// Puts one buff mark on this heroine at full, with the caster's skill level. A heroine that is
    /// down gets nothing.
    /// </summary>
    private void BuffUp(string MarkType, int SkillLevel, string ClipName, string AniName)
    {
        if (Status != "Die")
        {
            CallClip(ClipName);
            CallAniAt(AniName, getBodyPosition() + new Vector3(0, 1, 0), new Vector3(2, 2, 0), new Vector3(0, 0, 0), getPositionPoint());

            switch (MarkType)
            {
                case "PhygicsDamageUp":
                    PhygicsDamageUp_Mark.fillAmount = 1;
                    PhygicsDamageUp_Mark_Level = SkillLevel;
                    break;
                case "ATKUp":
                    ATKUp_Mark.fillAmount = 1;
                    ATKUp_Mark_Level = SkillLevel;
                    break;
                case "ATKUp2":
                    ATKUp2_Mark.fillAmount = 1;
                    ATKUp2_Mark_Level = SkillLevel;
                    break;
                case "ATKUp3":
                    ATKUp3_Mark.fillAmount = 1;
                    ATKUp3_Mark_Level = SkillLevel;
                    break;
                case "CriticalUp":
                    CriticalUp_Mark.fillAmount = 1;
                    CriticalUp_Mark_Level = SkillLevel;
                    break;
                case "CriticalUp2":
                    CriticalUp2_Mark.fillAmount = 1;
                    CriticalUp2_Mark_Level = SkillLevel;
                    break;
                case "PhygicsDefenceUp":
                    PhygicsDefenceUp_Mark.fillAmount = 1;
                    PhygicsDefenceUp_Mark_Level = SkillLevel;
                    break;
                case "DEFUp":
                    DEFUp_Mark.fillAmount = 1;
                    DEFUp_Mark_Level = SkillLevel;
                    break;
                case "StaminaRegenUp":
                    StaminaRegenUp_Mark.fillAmount = 1;
                    StaminaRegenUp_Mark_Level = SkillLevel;
                    break;
                case "StaminaRegenUp2":
                    StaminaRegenUp2_Mark.fillAmount = 1;
                    StaminaRegenUp2_Mark_Level = SkillLevel;
                    break;
                case "Invincible":
                    Invincible_Mark.fillAmount = 1;
                    Invincible_Mark_Level = SkillLevel;
                    Gaurd_Count = 2 + SkillLevel;
                    break;
            }
        }
    }

    private void BuffUpAll(string MarkType, int SkillLevel, string ClipName, string AniName)
    {
        GameObject[] arrObj = GameObject.FindGameObjectsWithTag("Princess");
        for (int i = 0; i < arrObj.Length; i++)
        {
            arrObj[i].GetComponent<Princess_Cntr>().BuffUp(MarkType, SkillLevel, ClipName, AniName);
        }
    }
    #endregion

    #region AniEffect

    // 애니메이션 효과
    /// <summary>
    /// The hits of an attack, started by the animation through AniEffect (and by IE_Buff for the
    /// paid attack skills). Each attack deals what its skill shows in Common.getSkillDesc: a
    /// total of base percent + level × DamageUpBySkillLevel × 100 × hits, spread evenly over its
    /// hits. The turn is handed back by the caller (Update, the attack's Invoke, IE_Buff). An
    /// unknown type does nothing.
    /// </summary>
    IEnumerator IE_AniEffect(string type)
    {
        // The chosen enemy is read at once, because the attack's InitAction clears it.
        GameObject TargetEnemy = getTargetEnemy();

        switch (type)
        {
            // Basic attack (button 0): 100% on the chosen or front enemy; K fires four shots of
            // 20% (80% in all).
            case "Attack":
                if (Princess_Type.Equals("K"))
                {
                    for (int i = 0; i < 4; i++)
                    {
                        AttackEnemy(TargetEnemy, "Normal", getSkillPower(0, 80f, 4), getSkillLevel(0));
                        yield return new WaitForSeconds(0.1f);
                    }
                }
                else
                {
                    AttackEnemy(TargetEnemy, "Normal", getSkillPower(0, 100f, 1), getSkillLevel(0));
                }
                break;

            // A skill 1: a laser through every enemy, 120%.
            case "Laser":
                CallClip("Electronic");
                CallAniAt("Ani_Laser", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                yield return new WaitForSeconds(0.2f);
                AttackAllEnemy("Normal", getSkillPower(2, 120f, 1), getSkillLevel(2));
                break;

            // A skill 2: mines under every enemy, 100%, each with a 50% + 1% a level stun chance.
            case "Mine":
                CallAniAt("Ani_Mine", PositionPoint.transform.Find("PositionPoint_Enemy_Center_Down").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                yield return new WaitForSeconds(0.3f);
                CallClip("Weapon_Bomb");
                GameObject[] arrMine = GameObject.FindGameObjectsWithTag("Enemy");
                for (int i = 0; i < arrMine.Length; i++)
                {
                    if (Random.RandomRange(0, 100f) < 50 + getSkillLevel(3))
                    {
                        AttackEnemy(arrMine[i], "Stun", getSkillPower(3, 100f, 1), getSkillLevel(3));
                    }
                    else
                    {
                        AttackEnemy(arrMine[i], "Normal", getSkillPower(3, 100f, 1), getSkillLevel(3));
                    }
                }
                break;

            // B skill 1: three slashes on the front enemy, 150% in all.
            case "Slash":
                for (int i = 0; i < 3; i++)
                {
                    CallClip("WindSmall");
                    CallAniAt("Ani_Slash", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                    AttackEnemy(TargetEnemy, "Normal", getSkillPower(2, 150f, 3), getSkillLevel(2));
                    yield return new WaitForSeconds(0.15f);
                }
                break;

            // C: three shots on the chosen enemy, 240% in all.
            case "3Shot":
                for (int i = 0; i < 3; i++)
                {
                    CallClip("Shot_" + (i + 1));
                    AttackEnemy(TargetEnemy, "Normal", getSkillPower(3, 240f, 3), getSkillLevel(3));
                    yield return new WaitForSeconds(0.2f);
                }
                break;

            // C: a power shot, 100% on the chosen enemy and 100% on every other one it passes.
            case "PowerShot":
                CallClip("Shot_3");
                CallAniAt("Ani_PowerShot", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                AttackEnemy(TargetEnemy, "Normal", getSkillPower(4, 100f, 1), getSkillLevel(4));
                GameObject[] arrPowerShot = GameObject.FindGameObjectsWithTag("Enemy");
                for (int i = 0; i < arrPowerShot.Length; i++)
                {
                    if (arrPowerShot[i] != TargetEnemy)
                    {
                        AttackEnemy(arrPowerShot[i], "Normal", getSkillPower(4, 100f, 1), getSkillLevel(4));
                    }
                }
                break;

            // D skill 1: one slash on the front enemy, 100%.
            case "Slash_2":
                CallClip("WindSmall");
                CallAniAt("Ani_Slash_2", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                AttackEnemy(TargetEnemy, "Normal", getSkillPower(2, 100f, 1), getSkillLevel(2));
                break;

            // D skill 2: five slashes on the front enemy, 500% in all.
            case "5Slash_2":
                for (int i = 0; i < 5; i++)
                {
                    CallClip("WindSmall");
                    CallAniAt("Ani_Slash_2", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                    AttackEnemy(TargetEnemy, "Normal", getSkillPower(4, 500f, 5), getSkillLevel(4));
                    yield return new WaitForSeconds(0.1f);
                }
                break;

            // E skill 1: an earthquake under every enemy, 150%.
            case "EarthQuake":
                CallClip("EarthQuake");
                CallAniAt("Ani_EarthQuake", PositionPoint.transform.Find("PositionPoint_Enemy_Center_Down").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                yield return new WaitForSeconds(0.3f);
                AttackAllEnemy("Normal", getSkillPower(2, 150f, 1), getSkillLevel(2));
                break;

            // F skill 1: a blue shock on the front enemy, 200%.
            case "Shock_Blue":
                CallClip("Thunder");
                CallAniAt("Ani_Shock_Blue", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                AttackEnemy(TargetEnemy, "Normal", getSkillPower(1, 200f, 1), getSkillLevel(1));
                break;

            // F skill 4: five gusts, 500% in all on the front enemy and 250% on the others.
            case "Cyclone":
                CallClip("WindBig");
                CallAniAt("Ani_Cyclone", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                for (int i = 0; i < 5; i++)
                {
                    AttackFrontAndOthers(TargetEnemy, getSkillPower(4, 500f, 5), getSkillPower(4, 250f, 5), getSkillLevel(4));
                    yield return new WaitForSeconds(0.2f);
                }
                break;

            // G skill 1: two wind strikes on the front enemy, 120% in all.
            case "WindAttack":
                for (int i = 0; i < 2; i++)
                {
                    CallClip("WindSmall");
                    CallAniAt("Ani_WindAttack", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                    AttackEnemy(TargetEnemy, "Normal", getSkillPower(2, 120f, 2), getSkillLevel(2));
                    yield return new WaitForSeconds(0.2f);
                }
                break;

            // G skill 4: seven orbital strikes on every enemy, 420% in all.
            case "Orbital":
                CallAniAt("Ani_Orbital", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                yield return new WaitForSeconds(0.3f);
                for (int i = 0; i < 7; i++)
                {
                    AttackAllEnemy("Normal", getSkillPower(4, 420f, 7), getSkillLevel(4));
                    yield return new WaitForSeconds(0.1f);
                }
                break;

            // H skill 1: a shock on the front enemy, 200%.
            case "Shock":
                CallClip("Thunder");
                CallAniAt("Ani_Shock", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                AttackEnemy(TargetEnemy, "Normal", getSkillPower(1, 200f, 1), getSkillLevel(1));
                break;

            // H skill 2: five poisonous bites on the front enemy, 100% in all; each adds to its
            // poison (level + 1).
            case "PoisonSnake":
                CallClip("PoisonSnake");
                CallAniAt("Ani_PoisonSnake", getEnemyBodyPosition(TargetEnemy), new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                for (int i = 0; i < 5; i++)
                {
                    AttackEnemy(TargetEnemy, "Poison", getSkillPower(2, 100f, 5), getSkillLevel(2) + 1);
                    yield return new WaitForSeconds(0.1f);
                }
                break;

            // H skill 3: five shock waves through every enemy, 150% in all.
            case "ShockWave":
                CallClip("Thunder");
                CallAniAt("Ani_ShockWave", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                for (int i = 0; i < 5; i++)
                {
                    AttackAllEnemy("Normal", getSkillPower(3, 150f, 5), getSkillLevel(3));
                    yield return new WaitForSeconds(0.1f);
                }
                break;

            // J skill 1: ten wind blades through every enemy, 100% in all.
            case "WindBlade":
                CallClip("WindBig");
                CallAniAt("Ani_WindBlade", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                for (int i = 0; i < 10; i++)
                {
                    AttackAllEnemy("Normal", getSkillPower(2, 100f, 10), getSkillLevel(2));
                    yield return new WaitForSeconds(0.05f);
                }
                break;

            // K skill 1: twelve blood shots on the chosen or front enemy, 240% in all; each makes
            // it bleed (level + 1).
            case "BloodShot":
                CallClip("BloodShot");
                for (int i = 0; i < 12; i++)
                {
                    CallAniAt("Ani_BloodShot", getEnemyBodyPosition(TargetEnemy), new Vector3(1, 1, 0), new Vector3(0, 0, 0), null);
                    AttackEnemy(TargetEnemy, "Bleeding", getSkillPower(1, 240f, 12), getSkillLevel(1) + 1);
                    yield return new WaitForSeconds(0.05f);
                }
                break;

            // L skill 1: a cold wind through every enemy in ten blows, 100% in all.
            case "ColdWind":
                CallClip("Ice");
                CallAniAt("Ani_ColdWind", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), PositionPoint.transform.Find("PositionPoint_Enemy_2").gameObject);
                for (int i = 0; i < 10; i++)
                {
                    AttackAllEnemy("Normal", getSkillPower(2, 100f, 10), getSkillLevel(2));
                    yield return new WaitForSeconds(0.05f);
                }
                break;

            // L skill 3: ten ice spears on every enemy, 100% in all.
            case "IceSpear":
                CallClip("Ice");
                CallAniAt("Ani_IceSpear", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                for (int i = 0; i < 10; i++)
                {
                    AttackAllEnemy("Normal", getSkillPower(3, 100f, 10), getSkillLevel(3));
                    yield return new WaitForSeconds(0.05f);
                }
                break;

            // B skill 4: five flames, 400% in all on the front enemy and 200% on the others.
            case "RedFlame":
                CallClip("Flame");
                CallAniAt("Ani_RedFlame", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                for (int i = 0; i < 5; i++)
                {
                    AttackFrontAndOthers(TargetEnemy, getSkillPower(4, 400f, 5), getSkillPower(4, 200f, 5), getSkillLevel(4));
                    yield return new WaitForSeconds(0.1f);
                }
                break;

            // E skill 4: five fire balls on every enemy, 300% in all.
            case "FlameBall":
                CallClip("Fire");
                CallAniAt("Ani_FlameBall", PositionPoint.transform.Find("PositionPoint_Enemy_2").position, new Vector3(2, 2, 0), new Vector3(0, 0, 0), null);
                for (int i = 0; i < 5; i++)
                {
                    CallClip("Weapon_Bomb");
                    AttackAllEnemy("Normal", getSkillPower(4, 300f, 5), getSkillLevel(4));
                    yield return new WaitForSeconds(0.1f);
                }
                break;
        }
    }

    /// <summary>
    /// The enemy chosen with SelectTargetEnemy, or else the front enemy, or else any enemy still
    /// up; null when none is left.
    /// </summary>
    private GameObject getTargetEnemy()
    {
        if (TCM.targetEnemyNo > 0 && EnemyTeam.transform.Find("Enemy_" + TCM.targetEnemyNo) != null)
        {
            return EnemyTeam.transform.Find("Enemy_" + TCM.targetEnemyNo).gameObject;
        }

        GameObject Target = null;
        GameObject[] arrObj = GameObject.FindGameObjectsWithTag("Enemy");
        for (int i = 0; i < arrObj.Length; i++)
        {
            if (arrObj[i].GetComponent<Enemy_Cntr>().Status != "Die")
            {
                if (arrObj[i].GetComponent<Enemy_Cntr>().Enemy_Position == "Front")
                {
                    return arrObj[i];
                }
                if (Target == null)
                {
                    Target = arrObj[i];
                }
            }
        }
        return Target;
    }

    private Vector3 getEnemyBodyPosition(GameObject TargetEnemy)
    {
        if (TargetEnemy == null)
        {
            return PositionPoint.transform.Find("PositionPoint_Enemy_1").position;
        }
        return TargetEnemy.GetComponent<Enemy_Cntr>().EnemyPositionPoint.transform.Find("Body").position;
    }

    /// <summary>
    /// Per-hit power of a skill as a multiple of Physics_Damage: (base percent + level ×
    /// DamageUpBySkillLevel × 100 × hits) / 100 / hits. For example Orbital at level 2 with 0.1 a
    /// level: (420 + 140) / 100 / 7 = 0.8 per hit.
    /// </summary>
    private float getSkillPower(int SkillNo, float BasePercent, int HitCount)
    {
        return (BasePercent + getSkillLevel(SkillNo) * (Data_Manager_Cntr.DamageUpBySkillLevel * 100f) * HitCount) * 0.01f / HitCount;
    }

    private int getSkillLevel(int SkillNo)
    {
        switch (SkillNo)
        {
            case 0:
                return PrincessClass.Skill_0_Level;
            case 1:
                return PrincessClass.Skill_1_Level;
            case 2:
                return PrincessClass.Skill_2_Level;
            case 3:
                return PrincessClass.Skill_3_Level;
            case 4:
                return PrincessClass.Skill_4_Level;
        }
        return 0;
    }

    private void AttackAllEnemy(string AttackType, float Power, float SkillLevel)
    {
        GameObject[] arrObj = GameObject.FindGameObjectsWithTag("Enemy");
        for (int i = 0; i < arrObj.Length; i++)
        {
            AttackEnemy(arrObj[i], AttackType, Power, SkillLevel);
        }
    }

    private void AttackFrontAndOthers(GameObject TargetEnemy, float FrontPower, float OtherPower, float SkillLevel)
    {
        GameObject[] arrObj = GameObject.FindGameObjectsWithTag("Enemy");
        for (int i = 0; i < arrObj.Length; i++)
        {
            if (arrObj[i] == TargetEnemy)
            {
                AttackEnemy(arrObj[i], "Normal", FrontPower, SkillLevel);
            }
            else
            {
                AttackEnemy(arrObj[i], "Normal", OtherPower, SkillLevel);
            }
        }
    }

    private void AttackEnemy(GameObject TargetEnemy, string AttackType, float Power, float SkillLevel)
    {
        if (TargetEnemy != null && TargetEnemy.GetComponent<Enemy_Cntr>().Status != "Die")
        {
            AttackEnemy(TargetEnemy, getAttackArr(AttackType, TargetEnemy, Power, SkillLevel));
        }
    }

    private void AttackEnemy(GameObject TargetEnemy, ArrayList AttackArr)
    {
        if (TargetEnemy != null && TargetEnemy.GetComponent<Enemy_Cntr>().Status != "Die")
        {
            TargetEnemy.SendMessage("Hurt", AttackArr);
        }
    }

    /// <summary>
    /// A hit of this heroine for Enemy_Cntr.Hurt, in the layout of Enemy_Cntr.getAttackArr: [0]
    /// physical damage, [1] magic damage, [2] Princess_No, [3] critical, [4] one-kill, [5] life
    /// steal, [6] bleeding, [7] Bleeding_Damage, [8] stun, [9] AttackType, [10] SkillLevel. Bonus
    /// percents add up: critical (Critical_Damage), boss (Boss_Add_Damage), the enemy's
    /// concentration mark (30% + 1% a level) and the black floor (3% + 0.1% a level of Princess
    /// J's skill 4). The blood floor raises the life steal chance by 10% + 5% a level of Princess
    /// I's skill 0.
    /// </summary>
    private ArrayList getAttackArr(string AttackType, GameObject TargetEnemy, float Power, float SkillLevel)
    {
        Enemy_Cntr _Enemy = TargetEnemy.GetComponent<Enemy_Cntr>();
        float _PhyPower = Physics_Damage * Power;
        float _MagicPower = Magic_Damage * Power;
        ArrayList _arr = new ArrayList();

        string _IsOnekill = "N";
        string _IsSuckBlood = "N";
        string _IsBlooding = "N";
        string _IsStun = "N";
        string _IsCritical = "N";

        float _MarkPercent = 0;

        float _Blood_Percent = Blood_Percent;
        if (BMC.BloodFloor_YN.Equals("Y"))
        {
            _Blood_Percent = Blood_Percent + (10 + BMC.Princess_I_Skill_0_Level * 5);
        }

        if ((Random.RandomRange(0, 100f)) < Direct_Die_Percent)
        {
            _IsOnekill = "Y";
        }
        if ((Random.RandomRange(0, 100f)) < _Blood_Percent && Blood_Damage >= 1)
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

        if (_Enemy.Status_Mark.transform.Find("Concentration_Mark").gameObject.activeSelf)
        {
            _MarkPercent = _MarkPercent + (30 + _Enemy.Concentration_Mark_Level);
        }
        if (_Enemy.Enemy_Type.IndexOf("Boss") != -1)
        {
            _MarkPercent = _MarkPercent + Boss_Add_Damage;
        }
        if (BMC.BlackFloor_YN.Equals("Y"))
        {
            _MarkPercent = _MarkPercent + (3 + BMC.Princess_J_Skill_4_Level * 0.1f);
        }
        if ((Random.RandomRange(0, 100f)) < Critical_Percent)
        {
            _IsCritical = "Y";
            _MarkPercent = _MarkPercent + Critical_Damage;
        }

        _arr.Add(_PhyPower + _PhyPower * (_MarkPercent * 0.01f));
        _arr.Add(_MagicPower + _MagicPower * (_MarkPercent * 0.01f));
        _arr.Add(Princess_No);
        _arr.Add(_IsCritical);
        _arr.Add(_IsOnekill);
        _arr.Add(_IsSuckBlood);
        _arr.Add(_IsBlooding);
        _arr.Add(Bleeding_Damage);
        _arr.Add(_IsStun);
        _arr.Add(AttackType);
        _arr.Add(SkillLevel);
        return _arr;
    }
    #endregion

    #region Common

    /// <summary>
    /// Front, Middle and Back are the line; Support and Tag stand outside it.
    /// </summary>
    private bool IsInLine()
    {
        return Princess_Position == "Front" || Princess_Position == "Middle" || Princess_Position == "Back";
    }

    private GameObject getPositionPoint()
    {
        return transform.Find("PrincessPositionPoint").gameObject;
    }

    private Vector3 getBodyPosition()
    {
        return transform.Find("PrincessPositionPoint").position;
    }

    private void CallClip(string ClipName)
    {
        arr.Clear();
        arr.Add(ClipName);
        Sound_Manager.SendMessage("CallClip", arr);
    }

    /// <summary>
    /// CallAni's list: name, position, scale, angle and, when given, the object to follow.
    /// </summary>
    private void CallAniAt(string AniName, Vector3 Position, Vector3 Scale, Vector3 Angle, GameObject Parent)
    {
        arr.Clear();
        arr.Add(AniName);
        arr.Add(Position);
        arr.Add(Scale);
        arr.Add(Angle);
        if (Parent != null)
        {
            arr.Add(Parent);
        }
        Ani_Manager.SendMessage("CallAni", arr);
    }

    /// <summary>
    /// CallDamageValue's list at this heroine's DamageValue point: type, amount, size and, when
    /// given, the text shown instead of the amount.
    /// </summary>
    private void CallDamageValue(string ValueType, float Value, int Size, string ValueText)
    {
        arr.Clear();
        arr.Add(ValueType);
        arr.Add(Value);
        arr.Add(transform.Find("PrincessPositionPoint").Find("DamageValue").position);
        arr.Add(Size);
        if (ValueText != null)
        {
            arr.Add(null);
            arr.Add(ValueText);
        }
        Damage_Value_Manager.SendMessage("CallDamageValue", arr);
    }

    private void AddHurtAmount(float Amount)
    {
        switch (Princess_No)
        {
            case 1:
                BMC.Princess_1_HurtAmount = BMC.Princess_1_HurtAmount + Amount;
                break;
            case 2:
                BMC.Princess_2_HurtAmount = BMC.Princess_2_HurtAmount + Amount;
                break;
            case 3:
                BMC.Princess_3_HurtAmount = BMC.Princess_3_HurtAmount + Amount;
                break;
            case 4:
                BMC.Princess_4_HurtAmount = BMC.Princess_4_HurtAmount + Amount;
                break;
            case 5:
                BMC.Princess_5_HurtAmount = BMC.Princess_5_HurtAmount + Amount;
                break;
        }
    }
    #endregion
}

/*
 * Refreshes one character's combat HUD and advances its timed effects on each call, with every
 * period counted in calls through TicCount. The bars and the Behavior text are written first from
 * HP, EXP, ST and Behavior. Regeneration and floor healing then change HP, the status marks drain,
 * and the action buttons fill from Behavior and stamina. Each visible mark takes the next free
 * slot of arrMarkPosition, while attack, critical chance, defence and stamina regeneration are
 * rebuilt between those checks from PrincessClass base values plus CheckBuff. Bleeding and poison
 * deal damage, send popups to Damage_Value_Manager through the one shared list arr and add to the
 * BMC hurt totals. When Princess_No is 4 the Support portrait, and when the position is Tag the
 * Tag portrait, copy the bars and mark fills and lay out their own icon rows with their own slot
 * counters.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

#region //--- TinyMessenger
using DarkTonic.MasterAudio;
#endregion //---


public partial class Princess_Cntr : MonoBehaviour
{
    /// <summary>
    /// 공주 슬라이더 업데이트
    /// </summary>
    public void SliderUpdate()
    {
        // All periods in this method count calls to it, not seconds. Regeneration fires every 25
        // calls, the heal floor every 10, and bleeding and poison every 20, starting from the
        // first multiple after TicCount is raised here.
        TicCount++;
        // Both counters start from zero on every call, so they never carry over between calls.
        // After the call, MarkPositionNo holds the number of icons placed in the main row and
        // GoodMarkCount the number of visible marks from the first group.
        MarkPositionNo = 0;
        GoodMarkCount = 0;

        // Every bar here is written before this call's regeneration, healing, bleeding and poison
        // change HP, so those changes only show on the next call. Moving these writes below the
        // damage steps would change what the bars show, not the HP itself.
        Slider_HP.maxValue = HP_MAX;
        // maxValue is written before value because a Unity Slider clamps value into its current
        // range. Suppose HP_MAX rises from 500 to 1000 while HP is 800: writing value first would
        // clamp the bar to 500 until the next call.
        Slider_HP.value = HP;
        // The EXP range follows the current level through Common.getExpMaxValue. It is also set
        // before the value, so a level change does not clamp EXP to the old maximum.
        Slider_EXP.maxValue = Common.getExpMaxValue(PrincessClass.LV);
        Slider_EXP.value = EXP;
        // Only the stamina value is written, and the slider keeps its own maxValue, so ST above
        // that maximum shows as a full bar. The button fills below read this slider back, so they
        // use the clamped value rather than ST itself.
        Slider_ST.value = ST;
        Txt_Behavior.text = Behavior.ToString();

        // A dead character does not regenerate. HP is capped at HP_MAX, so regeneration on a full
        // bar does nothing.
        if ((TicCount % 25).Equals(0) && Status != "Die")
        {
            // HP_Regen is added once per 25 calls and is not scaled by elapsed time. The
            // regeneration rate per second therefore depends on how often SliderUpdate is called.
            HP = HP + HP_Regen;
            // For example, HP 990 with HP_MAX 1000 and HP_Regen 25 first becomes 1015, and this
            // check then sets it to 1000.
            if( HP > HP_MAX)
            {
                HP = HP_MAX;
            }
        }

        // The danger state starts below 30 % of HP_MAX. For example, with HP_MAX 1000 it starts at
        // HP 299.9 and ends again at HP 300.
        if (HP < HP_MAX*0.3f)
        {
            // Danger_YN latches the state, so Play and Stop run only when HP crosses the
            // threshold, not on every call. The portrait blink is started or stopped only for the
            // slot the character holds at that moment.
            if(Danger_YN != "Y")
            {
                Danger_YN = "Y";
                // Each Find returns null when the child is missing, and GetComponent on that null
                // throws. The HP bar must therefore keep a "Fill Area/Fill" child that carries a
                // Twinkle_Cntr.
                Slider_HP.transform.Find("Fill Area").Find("Fill").GetComponent<Twinkle_Cntr>().Play();

                // Characters in Front, Middle or Back blink only their own bar. The Support and
                // Tag portraits each have a separate HP bar that needs its own Play.
                if (Princess_Position.Equals("Support"))
                {
                    // The Support portrait's bar is reached by the path Slider_HP/Fill Area/Fill
                    // under Support, so that hierarchy has to exist whenever a Support character
                    // drops into danger.
                    Support.transform.Find("Slider_HP").Find("Fill Area").Find("Fill").GetComponent<Twinkle_Cntr>().Play();
                }
                if (Princess_Position.Equals("Tag"))
                {
                    Tager.transform.Find("Slider_HP").Find("Fill Area").Find("Fill").GetComponent<Twinkle_Cntr>().Play();
                }
            }
        }
        else
        {
            // Any Danger_YN value other than "N" counts as still in danger here. Once HP is at or
            // above 30 % of HP_MAX, the Stop calls run once and the flag settles on "N".
            if (Danger_YN != "N")
            {
                Danger_YN = "N";
                Slider_HP.transform.Find("Fill Area").Find("Fill").GetComponent<Twinkle_Cntr>().Stop();
                if (Princess_Position.Equals("Support"))
                {
                    Support.transform.Find("Slider_HP").Find("Fill Area").Find("Fill").GetComponent<Twinkle_Cntr>().Stop();
                }
                if (Princess_Position.Equals("Tag"))
                {
                    Tager.transform.Find("Slider_HP").Find("Fill Area").Find("Fill").GetComponent<Twinkle_Cntr>().Stop();
                }
            }
        }

        // HealFloor_YN is compared as a string, so only the exact value "Y" turns the healing
        // floor on. The flag is read on every call, and healing happens at the next multiple of 10
        // after it is turned on.
        if (BMC.HealFloor_YN.Equals("Y"))
        {
            // Calls that are multiples of both 10 and 25, such as 50 and 100, apply regeneration
            // and floor healing on the same call.
            if ((TicCount % 10).Equals(0))
            {
                // The healing floor heals only characters in the Front, Middle or Back positions,
                // every 10 calls. The amount is 5 plus half the skill level rounded up: level 3
                // heals 5 + 2 = 7, and level 0 heals 5.
                if (Princess_Position.Equals("Front") || Princess_Position.Equals("Middle") || Princess_Position.Equals("Back"))
                {
                    // Unlike regeneration, this step does not look at Status. Heal is called for a
                    // character in these positions whatever its Status is.
                    Heal(5 + Mathf.CeilToInt(BMC.Princess_I_Skill_4_Level * 0.5f), "N");
                }
            }
        }

        #region // Status_Mark_1
        //--- 쓰던 거 ---//
        PhygicsDamageUp_Mark.fillAmount -= 0.0033f;
        // Each mark's fillAmount works as its remaining duration, and each call takes a fixed
        // share off it. At 0.0033 a full mark lasts about 303 calls. Image.fillAmount never goes
        // below 0, so an expired mark reads exactly 0 and the "<= 0" checks below catch it.
        ATKUp_Mark.fillAmount -= 0.0033f;
        ATKUp2_Mark.fillAmount -= 0.0033f;
        ATKUp3_Mark.fillAmount -= 0.0033f;
        CriticalUp_Mark.fillAmount -= 0.0033f;
        CriticalUp2_Mark.fillAmount -= 0.0033f;
        PhygicsDefenceUp_Mark.fillAmount -= 0.0033f;
        DEFUp_Mark.fillAmount -= 0.0033f;
        // Invincible empties in about 63 calls (1 / 0.016).
        Invincible_Mark.fillAmount -= 0.016f;

        StaminaRegenUp_Mark.fillAmount -= 0.0033f;
        StaminaRegenUp2_Mark.fillAmount -= 0.0033f;
        // Stun and Poison empty in 50 calls and Bleeding in 100. Bleeding ticks every 20 calls, so
        // a full bleed deals at most 5 hits. How many hits poison deals, 2 or 3, depends on where
        // TicCount stands when it starts.
        Stun_Mark.fillAmount -= 0.02f;
        Bleeding_Mark.fillAmount -= 0.01f;
        Poison_Mark.fillAmount -= 0.02f;

        // STRegenDown, DEFDown and DEFDown2 drain at the same 0.0033 rate as the buffs. The main
        // row below has no check for DEFDown or DEFDown2; their icons are placed only in the
        // Support and Tag portrait rows.
        STRegenDown_Mark.fillAmount -= 0.0033f;
        DEFDown_Mark.fillAmount -= 0.0033f;
        DEFDown2_Mark.fillAmount -= 0.0033f;

        // The Concentration marks drain like the buffs. When they show, they take a slot in the
        // main row but do not add to GoodMarkCount.
        Concentration_Mark.fillAmount -= 0.0033f;
        Concentration2_Mark.fillAmount -= 0.0033f;

        // ATKDown drains here and is the last mark laid out in the main row. The portrait rows
        // neither copy its fill nor place it.
        ATKDown_Mark.fillAmount -= 0.0033f;
        #endregion // Status_Mark_1

        // TCM.TagPrincess decides whether the tag button shows progress at all. TCM.TagTime is
        // read only when a tag partner exists.
        if (TCM.TagPrincess != null)
        {
            // The tag button fills as TagTime counts down from 5. TagTime 5 shows 0, TagTime 3
            // shows 0.4, and TagTime 0 shows a full button. With no tag partner, the button stays
            // empty.
            Image_Button_Tag.fillAmount = (0.2f) * (5 - TCM.TagTime);
        }
        else
        {
            Image_Button_Tag.fillAmount = 0;
        }

        // Each action button fills in proportion to Behavior plus one thousandth of the stamina
        // slider, times a factor from Common.getSkillBehaviorCount for this type and action index.
        // With Behavior 2, a slider value of 500 and a factor of 0.25, the fill is (2 + 0.5) ×
        // 0.25 = 0.625. Image.fillAmount keeps only 0 to 1, so any result above 1 shows a full
        // button.
        Image_Button_Attack.fillAmount =    (Behavior + (Slider_ST.GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 0, "float");
        // Types G and L get a full skill 1 button on every call. Both branches set 1, so
        // Status_Guard does not change what is shown.
        if (Princess_Type.Equals("G") || Princess_Type.Equals("L"))
        {
            if (Status_Guard.Equals("Guard"))
            {
                Image_Button_Skill_1.fillAmount = 1;
            }
            else
            {
                Image_Button_Skill_1.fillAmount = 1;
            }
        }
        else
        {
            // All other types use the attack button's formula with action index 1.
            Image_Button_Skill_1.fillAmount = (Behavior + (Slider_ST.GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 1, "float");
        }
        // Skills 2 to 4 use the same formula with indices 2, 3 and 4 for every type, G and L
        // included.
        Image_Button_Skill_2.fillAmount =   (Behavior + (Slider_ST.GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 2, "float");
        Image_Button_Skill_3.fillAmount =   (Behavior + (Slider_ST.GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 3, "float");
        Image_Button_Skill_4.fillAmount =   (Behavior + (Slider_ST.GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 4, "float");

        #region // Behavior Check
        // The "int" count is the Behavior needed to use the action. Reaching it swaps the cost
        // icon to the filled sprite and tints it blue; below it, the icon goes back to the plain
        // sprite in grey. The sprite is loaded again on every call.
        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 0, "int"))
        {
            // The cost icon sits at NeedBehavior/Img under each button, and a missing child throws
            // here. A missing sprite path makes Resources.Load return null, which leaves the Image
            // with no sprite.
            Image_Button_Attack.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
            // The tint is set together with the sprite: blue (100, 100, 255) when the action is
            // affordable and grey (100, 100, 100) otherwise, both fully opaque.
            Image_Button_Attack.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
        }
        else
        {
            Image_Button_Attack.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Image_Button_Attack.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        }
        // For G and L, the skill 1 button above is always full, but this cost icon still turns
        // grey when Behavior is below that skill's count.
        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
        {
            Image_Button_Skill_1.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
            Image_Button_Skill_1.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
        }
        else
        {
            Image_Button_Skill_1.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Image_Button_Skill_1.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        }
        // Skills 2, 3 and 4 repeat the same threshold test with their own indices.
        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
        {
            Image_Button_Skill_2.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
            Image_Button_Skill_2.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
        }
        else
        {
            Image_Button_Skill_2.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Image_Button_Skill_2.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        }
        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
        {
            Image_Button_Skill_3.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
            Image_Button_Skill_3.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
        }
        else
        {
            Image_Button_Skill_3.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Image_Button_Skill_3.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        }
        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
        {
            Image_Button_Skill_4.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
            Image_Button_Skill_4.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
        }
        else
        {
            Image_Button_Skill_4.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Image_Button_Skill_4.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        }
        #endregion // Behavior Check

        #region // Status_Mark_2
        #region // Status_Mark_3
        // A mark whose fillAmount is 0 is hidden and takes no slot, so every later visible mark
        // moves up one slot. With only ATKUp and Poison active, ATKUp takes slot 0 and Poison
        // takes slot 1.
        if (PhygicsDamageUp_Mark.fillAmount <= 0)
        {
            PhygicsDamageUp_Mark.gameObject.SetActive(false);
        }
        else
        {
            PhygicsDamageUp_Mark.gameObject.SetActive(true);
            // MarkPositionNo is reset to 0 at the start of every call, and each visible mark takes
            // the next slot in arrMarkPosition. The order of these checks is therefore the
            // left-to-right order of the icons. arrMarkPosition must have a slot for every mark
            // that can be visible at once, which is up to 18 in this block; reading an index past
            // its end throws.
            PhygicsDamageUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            // GoodMarkCount counts only the marks from PhygicsDamageUp through StaminaRegenUp2.
            // The later marks take a slot but are not counted here.
            GoodMarkCount++;
        }
        if (ATKUp_Mark.fillAmount <= 0)
        {
            ATKUp_Mark.gameObject.SetActive(false);
        }
        else
        {
            ATKUp_Mark.gameObject.SetActive(true);
            ATKUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }
        if (ATKUp2_Mark.fillAmount <= 0)
        {
            ATKUp2_Mark.gameObject.SetActive(false);
        }
        else
        {
            ATKUp2_Mark.gameObject.SetActive(true);
            ATKUp2_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }
        if (ATKUp3_Mark.fillAmount <= 0)
        {
            ATKUp3_Mark.gameObject.SetActive(false);
        }
        else
        {
            ATKUp3_Mark.gameObject.SetActive(true);
            ATKUp3_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }

        // Attack is rebuilt from the PrincessClass base on every call, so buffs never stack from
        // one call to the next. For example, a base of 100 with a buff of 0.2 gives 120.
        Physics_Damage = PrincessClass.Physics_Damage * (1 + CheckBuff("ATK"));

        if (CriticalUp_Mark.fillAmount <= 0)
        {
            CriticalUp_Mark.gameObject.SetActive(false);
        }
        else
        {
            CriticalUp_Mark.gameObject.SetActive(true);
            CriticalUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }
        if (CriticalUp2_Mark.fillAmount <= 0)
        {
            CriticalUp2_Mark.gameObject.SetActive(false);
        }
        else
        {
            CriticalUp2_Mark.gameObject.SetActive(true);
            CriticalUp2_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }

        // The critical chance buff is added, not multiplied. For example, a base of 5 with a buff
        // of 3 gives 8.
        Critical_Percent = PrincessClass.Critical_Percent + CheckBuff("Critical");

        if (PhygicsDefenceUp_Mark.fillAmount <= 0)
        {
            PhygicsDefenceUp_Mark.gameObject.SetActive(false);
        }
        else
        {
            PhygicsDefenceUp_Mark.gameObject.SetActive(true);
            PhygicsDefenceUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }
        if (DEFUp_Mark.fillAmount <= 0)
        {
            DEFUp_Mark.gameObject.SetActive(false);
        }
        else
        {
            DEFUp_Mark.gameObject.SetActive(true);
            DEFUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }

        // Defence is rebuilt from the base on every call, like attack. A base of 50 with a buff
        // sum of 0.3 gives 65.
        Physics_Defence = PrincessClass.Physics_Defence * (1 + CheckBuff("DEF"));

        // When the defence buff sum is below -1, the product would go negative; it is held at 0
        // instead. For example, a sum of -1.2 on a base of 50 gives -10, which becomes 0.
        if (Physics_Defence < 0)
        {
            Physics_Defence = 0;
        }

        // When Invincible runs out, Gaurd_Count is cleared on every call that the mark stays
        // empty.
        if (Invincible_Mark.fillAmount <= 0)
        {
            Invincible_Mark.gameObject.SetActive(false);
            Gaurd_Count = 0;
        }
        else
        {
            // Invincible adds to GoodMarkCount like the other marks in the first group.
            Invincible_Mark.gameObject.SetActive(true);
            Invincible_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }
        if (StaminaRegenUp_Mark.fillAmount <= 0)
        {
            StaminaRegenUp_Mark.gameObject.SetActive(false);
        }
        else
        {
            StaminaRegenUp_Mark.gameObject.SetActive(true);
            StaminaRegenUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }
        if (StaminaRegenUp2_Mark.fillAmount <= 0)
        {
            StaminaRegenUp2_Mark.gameObject.SetActive(false);
        }
        else
        {
            StaminaRegenUp2_Mark.gameObject.SetActive(true);
            StaminaRegenUp2_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
            GoodMarkCount++;
        }
        
        if (STRegenDown_Mark.fillAmount <= 0)
        {
            STRegenDown_Mark.gameObject.SetActive(false);
        }
        else
        {
            // From STRegenDown onward, visible marks move MarkPositionNo but leave GoodMarkCount
            // unchanged.
            STRegenDown_Mark.gameObject.SetActive(true);
            STRegenDown_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
        }

        // Stamina regeneration adds the potion buff, looked up by the "BehaviorBuffType" key in
        // ObscuredPrefs on every call, to the mark buffs. The result is held at 0 or above, so
        // debuffs cannot drain stamina.
        ST_Regen = PrincessClass.ST_Regen * (1 + CheckBuff("STRegen") + Common.getPotionBuffNo(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("BehaviorBuffType")));

        // Example: a base of 10 with a mark buff of -0.5 and a potion buff of 0.2 gives 10 × 0.7 =
        // 7. A mark buff of -1.5 with a potion buff of 0 gives -5, which is raised to 0 here.
        if (ST_Regen < 0)
        {
            ST_Regen = 0;
        }

        // A stun ends only when its mark has run out and Status is still "Stun". The confusion
        // animation and the mark are hidden together. Status values other than "Stun" are left as
        // they are.
        if (Stun_Mark.fillAmount <= 0 && Status.Equals("Stun"))
        {
            Status = "Idle";
            // The confusion animation is found by the path CanvasUI/Status_Mark/Ani_Confusion
            // under this character. This method only ever switches it off.
            transform.Find("CanvasUI").Find("Status_Mark").Find("Ani_Confusion").gameObject.SetActive(false);
            Stun_Mark.gameObject.SetActive(false);
        }
        // The stun mark takes a slot whenever its GameObject is active, not based on fillAmount,
        // because its visibility is only switched off in the block above.
        if( Stun_Mark.gameObject.activeSelf == true)
        {
            Stun_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
        }
        if (Bleeding_Mark.fillAmount <= 0)
        {
            Bleeding_Mark.gameObject.SetActive(false);
            // Bleeding_Amount is cleared on every call while the mark is empty. A later bleed must
            // set a new amount; until it does, a refilled mark would deal 0.
            Bleeding_Amount = 0;
            // Every child named "Ani_Bleeding" is handed back to Ani_Manager. This runs on every
            // call while the mark is empty, so an animation attached later is also removed.
            for (int i=0; i<transform.childCount; i++)
            {
                // Children are matched by exact name, and every child is checked on every call
                // while the mark stays empty.
                if (transform.GetChild(i).name.Equals("Ani_Bleeding"))
                {
                    // arr is one shared list used by every message in this method. It is cleared
                    // before each use, and SendMessage hands it over during the call itself. Its
                    // layout for CallDamageValue is: kind, the rounded-up amount as a float, world
                    // position, then 2.
                    arr.Clear();
                    arr.Add("Ani_Bleeding");
                    // The child's own GameObject is passed, so Ani_Manager receives the exact
                    // animation instance to take back.
                    arr.Add(transform.GetChild(i).gameObject);
                    // SendMessage calls UncallAni on the components of Ani_Manager's GameObject
                    // and passes arr as the argument. Here the list holds the kind name, then the
                    // GameObject.
                    Ani_Manager.SendMessage("UncallAni", arr);
                }
            }
        }
        else
        {
            Bleeding_Mark.gameObject.SetActive(true);
            // Damage is applied every 20 calls while the mark is visible. A mark that is set again
            // before it expires keeps the current Bleeding_Amount.
            if ((TicCount % 20).Equals(0))
            {
                arr.Clear();
                // The main row sends the kind "Bleeding". The portrait blocks send
                // "Bleeding_Support" and add CanvasPad as a fifth element.
                arr.Add("Bleeding");
                // Mathf.CeilToInt rounds the amount up, and the string round trip turns that int
                // into a float. An amount of 4.2 is therefore sent as 5f.
                arr.Add(float.Parse(Mathf.CeilToInt(Bleeding_Amount).ToString()));
                // The popup is placed at the world position of PrincessPositionPoint/DamageValue,
                // a child of this character.
                arr.Add(transform.Find("PrincessPositionPoint").Find("DamageValue").position);
                arr.Add(2);
                Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                // HP loses the unrounded Bleeding_Amount, while the popup above shows it rounded
                // up. An amount of 4.2 shows 5 but takes 4.2.
                HP = HP - Bleeding_Amount;

                // The hurt amount is tallied only for Princess_No 1 to 4. Other numbers take
                // damage without being counted.
                switch( Princess_No)
                {
                    case 1:
                        BMC.Princess_1_HurtAmount = BMC.Princess_1_HurtAmount + Bleeding_Amount;
                        break;
                    case 2:
                        BMC.Princess_2_HurtAmount = BMC.Princess_2_HurtAmount + Bleeding_Amount;
                        break;
                    case 3:
                        BMC.Princess_3_HurtAmount = BMC.Princess_3_HurtAmount + Bleeding_Amount;
                        break;
                    case 4:
                        BMC.Princess_4_HurtAmount = BMC.Princess_4_HurtAmount + Bleeding_Amount;
                        break;
                }

                // Bleeding never takes HP below 1. When it would, HP is set to 1 and the mark is
                // emptied, so the next call runs the expiry branch and clears Bleeding_Amount. For
                // example, HP 3 with an amount of 5 leaves HP 1 and ends the bleed. The hurt tally
                // above still counts the full 5.
                if (HP <= 1)
                {
                    Bleeding_Mark.fillAmount = 0;
                    HP = 1;
                }
            }
            // The mark keeps its slot even on the call where the HP floor has just emptied it. It
            // is hidden on the next call, when the expiry branch runs.
            Bleeding_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
        }
        if (Poison_Mark.fillAmount <= 0)
        {
            Poison_Mark.gameObject.SetActive(false);
            // Poison_Amount is cleared on every call while the mark is empty, so each new poison
            // needs its amount set again.
            Poison_Amount = 0;
            // Every child named "Ani_Poison" is handed back on every call while the poison mark is
            // empty.
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).name.Equals("Ani_Poison"))
                {
                    arr.Clear();
                    arr.Add("Ani_Poison");
                    arr.Add(transform.GetChild(i).gameObject);
                    // UncallAni receives the same two-element layout as for bleeding, with
                    // "Ani_Poison" as the kind.
                    Ani_Manager.SendMessage("UncallAni", arr);
                }
            }
        }
        else
        {
            Poison_Mark.gameObject.SetActive(true);
            // Poison uses the same 20-call period as bleeding, so both hit on the same calls when
            // both are active.
            if ((TicCount % 20).Equals(0))
            {
                // The poison popup list has the same four-element layout as the bleeding one, with
                // "Poison" as the kind and the amount rounded up the same way.
                arr.Clear();
                arr.Add("Poison");
                arr.Add(float.Parse(Mathf.CeilToInt(Poison_Amount).ToString()));
                arr.Add(transform.Find("PrincessPositionPoint").Find("DamageValue").position);
                arr.Add(2);
                Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                // HP loses the unrounded Poison_Amount, as with bleeding. When both effects land
                // on one call, bleeding is subtracted first. For example, HP 3 with bleed 5 and
                // poison 2: bleeding leaves HP 1 and ends, then poison takes HP to -1, which is
                // raised back to 1, and the poison ends as well.
                HP = HP - Poison_Amount;

                // The hurt totals count the full Poison_Amount, even when the floor below then
                // raises HP back to 1.
                switch (Princess_No)
                {
                    case 1:
                        BMC.Princess_1_HurtAmount = BMC.Princess_1_HurtAmount + Poison_Amount;
                        break;
                    case 2:
                        BMC.Princess_2_HurtAmount = BMC.Princess_2_HurtAmount + Poison_Amount;
                        break;
                    case 3:
                        BMC.Princess_3_HurtAmount = BMC.Princess_3_HurtAmount + Poison_Amount;
                        break;
                    case 4:
                        BMC.Princess_4_HurtAmount = BMC.Princess_4_HurtAmount + Poison_Amount;
                        break;
                }

                // Poison follows the same rule as bleeding: HP stays at 1 at least, the mark is
                // emptied, and the expiry branch resets Poison_Amount on the next call.
                if (HP <= 1)
                {
                    Poison_Mark.fillAmount = 0;
                    HP = 1;
                }
            }
            // As with bleeding, the mark keeps its slot on the call where the floor empties it.
            Poison_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
        }
        if (Concentration_Mark.fillAmount <= 0)
        {
            Concentration_Mark.gameObject.SetActive(false);
        }
        else
        {
            Concentration_Mark.gameObject.SetActive(true);
            Concentration_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
        }
        if (Concentration2_Mark.fillAmount <= 0)
        {
            Concentration2_Mark.gameObject.SetActive(false);
        }
        else
        {
            Concentration2_Mark.gameObject.SetActive(true);
            Concentration2_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
        }

        // ATKDown is the last check, so it always takes the highest slot in use. With all 18 marks
        // visible, it reads index 17.
        if (ATKDown_Mark.fillAmount <= 0)
        {
            ATKDown_Mark.gameObject.SetActive(false);
        }
        else
        {
            ATKDown_Mark.gameObject.SetActive(true);
            ATKDown_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
            MarkPositionNo++;
        }
        #endregion // Status_Mark_3
        #endregion //--- Status_Mark_2 ---//

        #region // Support //--- ---//
        // The Support portrait is updated based on Princess_No 4, not on Princess_Position. Its
        // own slot counter starts from 0 on every call and is kept separate from the main mark
        // row.
        if (Princess_No.Equals(4))
        {
            SupportMarkPositionNo = 0;
            // The components are found by path on every call. Support must have the children
            // Slider_HP, Slider_EXP, Slider_ST and Txt_Behavior, and the last one must carry a
            // legacy Text component.
            Support.transform.Find("Slider_HP").GetComponent<Slider>().maxValue = HP_MAX;
            Support.transform.Find("Slider_HP").GetComponent<Slider>().value = HP;
            Support.transform.Find("Slider_EXP").GetComponent<Slider>().maxValue = Common.getExpMaxValue(PrincessClass.LV);
            Support.transform.Find("Slider_EXP").GetComponent<Slider>().value = EXP;
            Support.transform.Find("Slider_ST").GetComponent<Slider>().value = ST;
            Support.transform.Find("Txt_Behavior").GetComponent<Text>().text = Behavior.ToString();

            // These fills read the Support portrait's own stamina slider, which was just set from
            // ST. They use that slider's clamped value, which differs from the main bar's value
            // when the two maxValues differ.
            Support.transform.Find("Menu").Find("Button_Attack").GetComponent<Image>().fillAmount = (Behavior + (Support.transform.Find("Slider_ST").GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 0, "float");
            // Here skill 1 uses the formula for every type; the full-button rule for G and L
            // applies only to the main row.
            Support.transform.Find("Menu").Find("Button_Skill_1").GetComponent<Image>().fillAmount = (Behavior + (Support.transform.Find("Slider_ST").GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 1, "float");
            Support.transform.Find("Menu").Find("Button_Skill_2").GetComponent<Image>().fillAmount = (Behavior + (Support.transform.Find("Slider_ST").GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 2, "float");
            Support.transform.Find("Menu").Find("Button_Skill_3").GetComponent<Image>().fillAmount = (Behavior + (Support.transform.Find("Slider_ST").GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 3, "float");
            Support.transform.Find("Menu").Find("Button_Skill_4").GetComponent<Image>().fillAmount = (Behavior + (Support.transform.Find("Slider_ST").GetComponent<Slider>().value * 0.001f)) * Common.getSkillBehaviorCount(Princess_Type, 4, "float");

            #region // Behavior Check
            // The thresholds, sprites and tints match the main row. They are applied to the cost
            // icons under the Menu buttons of Support.
            if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 0, "int"))
            {
                Support.transform.Find("Menu").Find("Button_Attack").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
                Support.transform.Find("Menu").Find("Button_Attack").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
            }
            else
            {
                Support.transform.Find("Menu").Find("Button_Attack").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
                Support.transform.Find("Menu").Find("Button_Attack").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            }
            if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
            {
                Support.transform.Find("Menu").Find("Button_Skill_1").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
                Support.transform.Find("Menu").Find("Button_Skill_1").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
            }
            else
            {
                Support.transform.Find("Menu").Find("Button_Skill_1").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
                Support.transform.Find("Menu").Find("Button_Skill_1").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            }
            if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
            {
                Support.transform.Find("Menu").Find("Button_Skill_2").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
                Support.transform.Find("Menu").Find("Button_Skill_2").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
            }
            else
            {
                Support.transform.Find("Menu").Find("Button_Skill_2").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
                Support.transform.Find("Menu").Find("Button_Skill_2").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            }
            if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
            {
                Support.transform.Find("Menu").Find("Button_Skill_3").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
                Support.transform.Find("Menu").Find("Button_Skill_3").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
            }
            else
            {
                Support.transform.Find("Menu").Find("Button_Skill_3").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
                Support.transform.Find("Menu").Find("Button_Skill_3").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            }
            if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
            {
                Support.transform.Find("Menu").Find("Button_Skill_4").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01_Fill");
                Support.transform.Find("Menu").Find("Button_Skill_4").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 255, 255);
            }
            else
            {
                Support.transform.Find("Menu").Find("Button_Skill_4").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
                Support.transform.Find("Menu").Find("Button_Skill_4").gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            }
            #endregion // Behavior Check

            #region // Status_Mark_2
            //--- 쓰던 거 ---//
            Support.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").GetComponent<Image>().fillAmount = PhygicsDamageUp_Mark.fillAmount;
            // Only the main marks drain. The portrait icons copy their fillAmount on every call,
            // so they show the same remaining time and empty on the same call. ATKDown has no copy
            // here.
            Support.transform.Find("Status_Mark").Find("ATKUp_Mark").GetComponent<Image>().fillAmount = ATKUp_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("ATKUp2_Mark").GetComponent<Image>().fillAmount = ATKUp2_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("ATKUp3_Mark").GetComponent<Image>().fillAmount = ATKUp3_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("CriticalUp_Mark").GetComponent<Image>().fillAmount = CriticalUp_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("CriticalUp2_Mark").GetComponent<Image>().fillAmount = CriticalUp2_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").GetComponent<Image>().fillAmount = PhygicsDefenceUp_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("DEFUp_Mark").GetComponent<Image>().fillAmount = DEFUp_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("Invincible_Mark").GetComponent<Image>().fillAmount = Invincible_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").GetComponent<Image>().fillAmount = StaminaRegenUp_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").GetComponent<Image>().fillAmount = StaminaRegenUp2_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("Stun_Mark").GetComponent<Image>().fillAmount = Stun_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("Bleeding_Mark").GetComponent<Image>().fillAmount = Bleeding_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("Poison_Mark").GetComponent<Image>().fillAmount = Poison_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("STRegenDown_Mark").GetComponent<Image>().fillAmount = STRegenDown_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("DEFDown_Mark").GetComponent<Image>().fillAmount = DEFDown_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("DEFDown2_Mark").GetComponent<Image>().fillAmount = DEFDown2_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("Concentration_Mark").GetComponent<Image>().fillAmount = Concentration_Mark.fillAmount;
            Support.transform.Find("Status_Mark").Find("Concentration2_Mark").GetComponent<Image>().fillAmount = Concentration2_Mark.fillAmount;

            // The order of these checks is the slot order on the support portrait.
            // arrSupportMarkPosition needs a slot for every mark checked here that can be visible
            // at once.
            if (PhygicsDamageUp_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").gameObject.SetActive(true);
                // A visible icon moves to the next entry of arrSupportMarkPosition. A hidden icon
                // keeps its old position but is inactive.
                Support.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (ATKUp_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("ATKUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("ATKUp_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("ATKUp_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (ATKUp2_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("ATKUp2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("ATKUp2_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("ATKUp2_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (ATKUp3_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("ATKUp3_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("ATKUp3_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("ATKUp3_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (CriticalUp_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("CriticalUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("CriticalUp_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("CriticalUp_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (CriticalUp2_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("CriticalUp2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("CriticalUp2_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("CriticalUp2_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (PhygicsDefenceUp_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (DEFUp_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("DEFUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("DEFUp_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("DEFUp_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            // In this row, DEFDown and DEFDown2 follow DEFUp and STRegenDown follows
            // StaminaRegenUp2, so the portrait order differs from the main row. Up to 19 icons can
            // be visible at once, so arrSupportMarkPosition needs at least 19 entries.
            if (DEFDown_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("DEFDown_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("DEFDown_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("DEFDown_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (DEFDown2_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("DEFDown2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("DEFDown2_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("DEFDown2_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }

            if (Invincible_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("Invincible_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("Invincible_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("Invincible_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (StaminaRegenUp_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (StaminaRegenUp2_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (STRegenDown_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("STRegenDown_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("STRegenDown_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("STRegenDown_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            // The portrait stun icon follows fillAmount, while the main row uses the icon's active
            // state. If the stun mark runs out while Status is not "Stun", the main icon stays
            // visible but this one is hidden.
            if (Stun_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("Stun_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("Stun_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("Stun_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (Bleeding_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("Bleeding_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("Bleeding_Mark").gameObject.SetActive(true);
                // The portrait popups only show the amount, every 5 calls. They never change HP.
                // The damage itself is applied once per 20 calls in the main bleeding block, so a
                // portrait shows about four popups for each real hit.
                if ((TicCount % 5).Equals(0))
                {
                    arr.Clear();
                    arr.Add("Bleeding_Support");
                    arr.Add(float.Parse(Mathf.CeilToInt(Bleeding_Amount).ToString()));
                    // The popup sits 30 units above the portrait. CanvasPad is passed as a fifth
                    // element, which the main-row messages do not include.
                    arr.Add(Support.transform.Find("Img_Princess_Portrait").position + (new Vector3(0, 30, 0)));
                    arr.Add(2);
                    // CanvasPad is the fifth element, which the main-row messages do not send.
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                }
                Support.transform.Find("Status_Mark").Find("Bleeding_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (Poison_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("Poison_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("Poison_Mark").gameObject.SetActive(true);
                // Portrait poison popups use the same 5-call period as bleeding, so both can fire
                // on the same call.
                if ((TicCount % 5).Equals(0))
                {
                    arr.Clear();
                    arr.Add("Poison_Support");
                    arr.Add(float.Parse(Mathf.CeilToInt(Poison_Amount).ToString()));
                    arr.Add(Support.transform.Find("Img_Princess_Portrait").position + (new Vector3(0, 30, 0)));
                    arr.Add(2);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                }
                Support.transform.Find("Status_Mark").Find("Poison_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }

            // The two Concentration icons take the last slots of this row; ATKDown has no icon
            // here.
            if (Concentration_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("Concentration_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("Concentration_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("Concentration_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            if (Concentration2_Mark.fillAmount <= 0)
            {
                Support.transform.Find("Status_Mark").Find("Concentration2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Support.transform.Find("Status_Mark").Find("Concentration2_Mark").gameObject.SetActive(true);
                Support.transform.Find("Status_Mark").Find("Concentration2_Mark").localPosition = (Vector3)arrSupportMarkPosition[SupportMarkPositionNo];
                SupportMarkPositionNo++;
            }
            #endregion // Status_Mark_2
        }
        #endregion // Support

        #region // Tager //--- ---//
        // The Tag portrait follows Princess_Position, not Princess_No. It mirrors the bars, the
        // Behavior count and the marks, but not the button fills.
        if (Princess_Position.Equals("Tag"))
        {
            // A character with Princess_No 4 in the Tag position updates both the Support and the
            // Tag portrait on the same call. Each portrait bleed or poison popup is then sent
            // twice.
            TagerMarkPositionNo = 0;
            Tager.transform.Find("Slider_HP").GetComponent<Slider>().maxValue = HP_MAX;
            Tager.transform.Find("Slider_HP").GetComponent<Slider>().value = HP;
            Tager.transform.Find("Slider_EXP").GetComponent<Slider>().maxValue = Common.getExpMaxValue(PrincessClass.LV);
            Tager.transform.Find("Slider_EXP").GetComponent<Slider>().value = EXP;
            Tager.transform.Find("Slider_ST").GetComponent<Slider>().value = ST;
            Tager.transform.Find("Txt_Behavior").GetComponent<Text>().text = Behavior.ToString();

            #region // Status_Mark_2
            // The Tag icons copy the main fillAmounts in the same way as the Support icons, and
            // ATKDown is again left out.
            Tager.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").GetComponent<Image>().fillAmount = PhygicsDamageUp_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("ATKUp_Mark").GetComponent<Image>().fillAmount = ATKUp_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("ATKUp2_Mark").GetComponent<Image>().fillAmount = ATKUp2_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("ATKUp3_Mark").GetComponent<Image>().fillAmount = ATKUp3_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("CriticalUp_Mark").GetComponent<Image>().fillAmount = CriticalUp_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("CriticalUp2_Mark").GetComponent<Image>().fillAmount = CriticalUp2_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").GetComponent<Image>().fillAmount = PhygicsDefenceUp_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("DEFUp_Mark").GetComponent<Image>().fillAmount = DEFUp_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("Invincible_Mark").GetComponent<Image>().fillAmount = Invincible_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").GetComponent<Image>().fillAmount = StaminaRegenUp_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").GetComponent<Image>().fillAmount = StaminaRegenUp2_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("Stun_Mark").GetComponent<Image>().fillAmount = Stun_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("Bleeding_Mark").GetComponent<Image>().fillAmount = Bleeding_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("Poison_Mark").GetComponent<Image>().fillAmount = Poison_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("STRegenDown_Mark").GetComponent<Image>().fillAmount = STRegenDown_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("DEFDown_Mark").GetComponent<Image>().fillAmount = DEFDown_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("DEFDown2_Mark").GetComponent<Image>().fillAmount = DEFDown2_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("Concentration_Mark").GetComponent<Image>().fillAmount = Concentration_Mark.fillAmount;
            Tager.transform.Find("Status_Mark").Find("Concentration2_Mark").GetComponent<Image>().fillAmount = Concentration2_Mark.fillAmount;

            // The Tag portrait uses its own slot array and counter, starting from 0 on every call.
            // arrTagerMarkPosition must have enough slots for all marks that can be visible here
            // at once.
            if (PhygicsDamageUp_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").gameObject.SetActive(true);
                // Visible Tag icons fill arrTagerMarkPosition in the same order as the Support
                // row, so up to 19 entries can be used at once.
                Tager.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (ATKUp_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("ATKUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("ATKUp_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("ATKUp_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (ATKUp2_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("ATKUp2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("ATKUp2_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("ATKUp2_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (ATKUp3_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("ATKUp3_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("ATKUp3_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("ATKUp3_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (CriticalUp_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("CriticalUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("CriticalUp_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("CriticalUp_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (CriticalUp2_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("CriticalUp2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("CriticalUp2_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("CriticalUp2_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (PhygicsDefenceUp_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (DEFUp_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("DEFUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("DEFUp_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("DEFUp_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (DEFDown_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("DEFDown_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("DEFDown_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("DEFDown_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (DEFDown2_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("DEFDown2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("DEFDown2_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("DEFDown2_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (Invincible_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("Invincible_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("Invincible_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("Invincible_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (StaminaRegenUp_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (StaminaRegenUp2_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (STRegenDown_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("STRegenDown_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("STRegenDown_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("STRegenDown_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            // As in the Support row, the Tag stun icon follows fillAmount rather than the main
            // icon's active state.
            if (Stun_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("Stun_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("Stun_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("Stun_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (Bleeding_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("Bleeding_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("Bleeding_Mark").gameObject.SetActive(true);
                // As on the support portrait, these popups only show the amount, every 5 calls. HP
                // changes only in the main bleeding and poison blocks.
                if ((TicCount % 5).Equals(0))
                {
                    arr.Clear();
                    // The Tag popups reuse the "Bleeding_Support" kind and the 30-unit offset,
                    // positioned from the Tag portrait's Img_Princess_Portrait.
                    arr.Add("Bleeding_Support");
                    arr.Add(float.Parse(Mathf.CeilToInt(Bleeding_Amount).ToString()));
                    arr.Add(Tager.transform.Find("Img_Princess_Portrait").position + (new Vector3(0, 30, 0)));
                    arr.Add(2);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                }
                Tager.transform.Find("Status_Mark").Find("Bleeding_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (Poison_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("Poison_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("Poison_Mark").gameObject.SetActive(true);
                if ((TicCount % 5).Equals(0))
                {
                    arr.Clear();
                    // Poison on the Tag portrait likewise reuses the "Poison_Support" kind and
                    // passes CanvasPad as the fifth element.
                    arr.Add("Poison_Support");
                    arr.Add(float.Parse(Mathf.CeilToInt(Poison_Amount).ToString()));
                    arr.Add(Tager.transform.Find("Img_Princess_Portrait").position + (new Vector3(0, 30, 0)));
                    arr.Add(2);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);
                }
                Tager.transform.Find("Status_Mark").Find("Poison_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            if (Concentration_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("Concentration_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("Concentration_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("Concentration_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            // Concentration2 is the last Tag check, so it takes the highest Tag slot in use.
            if (Concentration2_Mark.fillAmount <= 0)
            {
                Tager.transform.Find("Status_Mark").Find("Concentration2_Mark").gameObject.SetActive(false);
            }
            else
            {
                Tager.transform.Find("Status_Mark").Find("Concentration2_Mark").gameObject.SetActive(true);
                Tager.transform.Find("Status_Mark").Find("Concentration2_Mark").localPosition = (Vector3)arrTagerMarkPosition[TagerMarkPositionNo];
                TagerMarkPositionNo++;
            }
            #endregion // Status_Mark_2
        }
        #endregion // Tager
    }
}

/*
 * Sets up one princess unit's on-screen status display and, each frame, re-initialises the team's
 * pending action when this unit's team attack has ended. SliderSetting fills the HP, EXP and
 * stamina bars, clears the fill of every skill button, labels each button with its behavior cost
 * and icon, then calls ResetStatusMark to hide and empty all buff and debuff marks. Units numbered
 * 4 and 5 get the same treatment copied onto the extra Support and Tager panels. HP_MAX, EXP, ST,
 * Behavior, Princess_Type and PrincessClass.LV must already hold this unit's values before
 * SliderSetting runs, because they are only read here. Update reads the shared team state on TCM
 * and calls TCM.InitAction once this unit's animator is back in its Standing state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Princess_Cntr : MonoBehaviour
{
    #region LifeCircle

    /// <summary>
    /// Puts this unit's display into its starting state: bars first, then the hidden action menu,
    /// then the status marks via ResetStatusMark, then the Support or Tager copy when Princess_No
    /// is 4 or 5. It does not read the bars' earlier values, so calling it again resets the
    /// display.
    /// </summary>
    public void SliderSetting()
    {
        // HP is shown full, at HP_MAX, whatever HP the unit may have had before.
        Slider_HP.maxValue = HP_MAX;
        Slider_HP.value = HP_MAX;
        // The EXP bar's length depends on level. At a level where Common.getExpMaxValue returns
        // 500 and EXP is 120, the bar shows 120/500, about 24 percent. Unity's Slider clamps value
        // into its range, so EXP above the returned maximum just shows a full bar.
        Slider_EXP.maxValue = Common.getExpMaxValue(PrincessClass.LV);
        Slider_EXP.value = EXP;
        // Stamina uses a fixed range of 0 to 1000. ST is shown as it stands, and anything above
        // 1000 is clamped to a full bar by the Slider.
        Slider_ST.maxValue = 1000;
        Slider_ST.value = ST;
        // Behavior is shown only as its plain ToString text, with no formatting.
        Txt_Behavior.text = Behavior.ToString();



        // Transform.Find searches only direct children and returns null when a name is missing. If
        // CanvasUI or Menu is renamed or moved, this line throws, and everything below it in the
        // method does not run.
        this.transform.Find("CanvasUI").Find("Menu").gameObject.SetActive(false);
        // Setting fillAmount to 0 empties the visible fill of each button image (Attack, four
        // skills and Tag), so the buttons start blank.
        Image_Button_Attack.fillAmount = 0.0f;
        Image_Button_Skill_1.fillAmount = 0.0f;
        Image_Button_Skill_2.fillAmount = 0.0f;
        Image_Button_Skill_3.fillAmount = 0.0f;
        Image_Button_Skill_4.fillAmount = 0.0f;
        Image_Button_Tag.fillAmount = 0.0f;
        // Each label shows the behavior cost from Common.getSkillBehaviorCount for this
        // Princess_Type. Index 0 is the attack and 1 to 4 are the skills, in button order. The Tag
        // button gets no label.
        Image_Button_Attack.gameObject.transform.Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 0, "int")).ToString();
        Image_Button_Skill_1.gameObject.transform.Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 1, "int")).ToString();
        Image_Button_Skill_2.gameObject.transform.Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 2, "int")).ToString();
        Image_Button_Skill_3.gameObject.transform.Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 3, "int")).ToString();
        Image_Button_Skill_4.gameObject.transform.Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 4, "int")).ToString();

        // Every button's cost icon gets the same material sprite, tinted grey (100,100,100) at
        // full opacity. Resources.Load returns null if the asset path is not found, which leaves
        // the icon with no sprite instead of throwing.
        Image_Button_Attack.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
        Image_Button_Attack.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        Image_Button_Skill_1.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
        Image_Button_Skill_1.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        Image_Button_Skill_2.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
        Image_Button_Skill_2.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        Image_Button_Skill_3.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
        Image_Button_Skill_3.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        Image_Button_Skill_4.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
        Image_Button_Skill_4.gameObject.transform.Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);

        // Runs after the menu setup so the marks are cleared once the rest of the display is
        // ready. The call also covers the Support and Tager marks for units 4 and 5.
        ResetStatusMark();

        //Support
        if (Princess_No.Equals(4))
        {
            // For unit 4, the Support panel repeats the main bars. The panels are found by name
            // through Support on each access, so every child name used below must exist under
            // Support or the lookup throws.
            Support.transform.Find("Slider_HP").GetComponent<Slider>().maxValue = HP_MAX;
            Support.transform.Find("Slider_HP").GetComponent<Slider>().value = HP_MAX;
            // Same level-based maximum as the main EXP bar, so both bars show the same fraction of
            // EXP.
            Support.transform.Find("Slider_EXP").GetComponent<Slider>().maxValue = Common.getExpMaxValue(PrincessClass.LV);
            Support.transform.Find("Slider_EXP").GetComponent<Slider>().value = EXP;
            Support.transform.Find("Slider_ST").GetComponent<Slider>().maxValue = 1000;
            // The Support stamina bar starts at 0, unlike the main ST bar, which is given ST.
            Support.transform.Find("Slider_ST").GetComponent<Slider>().value = 0;

            // The Support menu is hidden before its buttons are set. Changes made to an inactive
            // object still apply, so the buttons show these values once the menu is turned on
            // again.
            Support.transform.Find("Menu").gameObject.SetActive(false);
            // Support has only the Attack and four skill buttons, with no Tag button, so five
            // fills are cleared here against six on the main menu.
            Support.transform.Find("Menu").Find("Button_Attack").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Menu").Find("Button_Skill_1").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Menu").Find("Button_Skill_2").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Menu").Find("Button_Skill_3").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Menu").Find("Button_Skill_4").GetComponent<Image>().fillAmount = 0.0f;

            // The labels use the same Princess_Type and indexes 0 to 4 as the main buttons, so the
            // two menus show the same costs.
            Support.transform.Find("Menu").Find("Button_Attack").Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 0, "int")).ToString();
            Support.transform.Find("Menu").Find("Button_Skill_1").Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 1, "int")).ToString();
            Support.transform.Find("Menu").Find("Button_Skill_2").Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 2, "int")).ToString();
            Support.transform.Find("Menu").Find("Button_Skill_3").Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 3, "int")).ToString();
            Support.transform.Find("Menu").Find("Button_Skill_4").Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = (Common.getSkillBehaviorCount(Princess_Type, 4, "int")).ToString();

            // Same icon and grey tint as the main buttons.
            Support.transform.Find("Menu").Find("Button_Attack").Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Support.transform.Find("Menu").Find("Button_Attack").Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            Support.transform.Find("Menu").Find("Button_Skill_1").Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Support.transform.Find("Menu").Find("Button_Skill_1").Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            Support.transform.Find("Menu").Find("Button_Skill_2").Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Support.transform.Find("Menu").Find("Button_Skill_2").Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            Support.transform.Find("Menu").Find("Button_Skill_3").Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Support.transform.Find("Menu").Find("Button_Skill_3").Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
            Support.transform.Find("Menu").Find("Button_Skill_4").Find("NeedBehavior").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/material_01");
            Support.transform.Find("Menu").Find("Button_Skill_4").Find("NeedBehavior").Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
        }

        // For unit 5, only the three bars on Tager are set up. No menu is touched, and its status
        // marks are handled in ResetStatusMark.
        if (Princess_No.Equals(5))
        {
            Tager.transform.Find("Slider_HP").GetComponent<Slider>().maxValue = HP_MAX;
            Tager.transform.Find("Slider_HP").GetComponent<Slider>().value = HP_MAX;
            Tager.transform.Find("Slider_EXP").GetComponent<Slider>().maxValue = Common.getExpMaxValue(PrincessClass.LV);
            Tager.transform.Find("Slider_EXP").GetComponent<Slider>().value = EXP;
            Tager.transform.Find("Slider_ST").GetComponent<Slider>().maxValue = 1000;
            // Like Support, Tager's stamina bar starts empty and is not given ST.
            Tager.transform.Find("Slider_ST").GetComponent<Slider>().value = 0;
        }
    }

    /// <summary>
    /// Hides and empties every status mark for this unit, plus the matching marks on the Support
    /// panel for unit 4 or the Tager panel for unit 5. It changes only visibility and fill, never
    /// any status values.
    /// </summary>
    public void ResetStatusMark()
    {
        // Switches off each direct child of Status_Mark, whatever its name, so marks added later
        // are covered too. With no children the loop does nothing.
        for (int i = 0; i < Status_Mark.transform.childCount; i++)
        {
            Status_Mark.transform.GetChild(i).gameObject.SetActive(false);
        }


        // Turning a mark off does not reset its fill, so each mark image is emptied as well. This
        // way a mark that is shown again starts from 0 and not from its old fill.
        PhygicsDamageUp_Mark.fillAmount = 0.0f;
        ATKUp_Mark.fillAmount = 0.0f;
        ATKUp2_Mark.fillAmount = 0.0f;
        ATKUp3_Mark.fillAmount = 0.0f;
        CriticalUp_Mark.fillAmount = 0.0f;
        CriticalUp2_Mark.fillAmount = 0.0f;
        PhygicsDefenceUp_Mark.fillAmount = 0.0f;
        DEFUp_Mark.fillAmount = 0.0f;
        Invincible_Mark.fillAmount = 0.0f;
        StaminaRegenUp_Mark.fillAmount = 0.0f;
        StaminaRegenUp2_Mark.fillAmount = 0.0f;

        // The second group of eleven marks follows, cleared the same way as the first.
        Stun_Mark.fillAmount = 0.0f;
        Bleeding_Mark.fillAmount = 0.0f;
        Poison_Mark.fillAmount = 0.0f;
        STRegenDown_Mark.fillAmount = 0.0f;
        DEFDown_Mark.fillAmount = 0.0f;
        DEFDown2_Mark.fillAmount = 0.0f;
        Concentration_Mark.fillAmount = 0.0f;
        Concentration2_Mark.fillAmount = 0.0f;
        ATKDown_Mark.fillAmount = 0.0f;



        // Support has no field for each mark, so all twenty marks are found by name under
        // Status_Mark. A mark missing from that panel makes Find return null, and the method
        // throws at that line.
        if (Princess_No.Equals(4))
        {
            Support.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("ATKUp_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("ATKUp2_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("ATKUp3_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("CriticalUp_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("CriticalUp2_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("DEFUp_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("Invincible_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").gameObject.SetActive(false);

            Support.transform.Find("Status_Mark").Find("Stun_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("Bleeding_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("Poison_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("STRegenDown_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("DEFDown_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("DEFDown2_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("Concentration_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("Concentration2_Mark").gameObject.SetActive(false);
            Support.transform.Find("Status_Mark").Find("ATKDown_Mark").gameObject.SetActive(false);

            // Fills are reset after the marks are hidden, in the same order as the hide list
            // above.
            Support.transform.Find("Status_Mark").Find("PhygicsDamageUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("ATKUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("ATKUp2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("ATKUp3_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("CriticalUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("CriticalUp2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("PhygicsDefenceUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("DEFUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("Invincible_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("StaminaRegenUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("StaminaRegenUp2_Mark").GetComponent<Image>().fillAmount = 0.0f;

            Support.transform.Find("Status_Mark").Find("Stun_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("Bleeding_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("Poison_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("STRegenDown_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("DEFDown_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("DEFDown2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("Concentration_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("Concentration2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            Support.transform.Find("Status_Mark").Find("ATKDown_Mark").GetComponent<Image>().fillAmount = 0.0f;
        }

        // Tager's marks are reached through CanvasPad, while SliderSetting uses the Tager field
        // directly. Both paths must point at the same object for the bars and marks to match.
        if (Princess_No.Equals(5))
        {
            // The same twenty mark names as Support, hidden one by one.
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("PhygicsDamageUp_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKUp_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKUp2_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKUp3_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("CriticalUp_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("CriticalUp2_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("PhygicsDefenceUp_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("DEFUp_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Invincible_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("StaminaRegenUp_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("StaminaRegenUp2_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Stun_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Bleeding_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Poison_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("STRegenDown_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("DEFDown_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("DEFDown2_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Concentration_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Concentration2_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKDown_Mark").gameObject.SetActive(false);

            // Then each of those twenty marks is emptied.
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("PhygicsDamageUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKUp2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKUp3_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("CriticalUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("CriticalUp2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("PhygicsDefenceUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("DEFUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Invincible_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("StaminaRegenUp_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("StaminaRegenUp2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Stun_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Bleeding_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Poison_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("STRegenDown_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("DEFDown_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("DEFDown2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Concentration_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Concentration2_Mark").GetComponent<Image>().fillAmount = 0.0f;
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("ATKDown_Mark").GetComponent<Image>().fillAmount = 0.0f;
        }


    }

	// Update is called once per frame
	void Update () {
        // TeamAttack_Status and TeamAttack_No are shared on TCM. Only the unit whose Princess_No
        // matches TeamAttack_No does anything here, and only while the status string is exactly
        // "Attacking".
        if (TCM.TeamAttack_Status.Equals("Attacking") && TCM.TeamAttack_No.Equals(Princess_No))
        {
            // Checks that layer 0 is currently in "Base Layer.Standing" by comparing the full-path
            // hash. During a transition the current state is still the one being left, so this
            // stays false until Standing is actually entered.
            if (AnimatorPrincess.GetCurrentAnimatorStateInfo(0).nameHash.Equals(Animator.StringToHash("Base Layer.Standing")))
            {
                // Only a selected action of "Attack" or the empty string moves on to the reset.
                // Any other selected action is left as it is, even after this unit is Standing
                // again.
                if (TCM.Selected_Princess_Action.Equals("Attack") || TCM.Selected_Princess_Action.Equals(string.Empty))
                {
                    // Nothing here clears the conditions above, so this runs on every frame in
                    // which all three checks are true, unless InitAction itself changes one of
                    // them.
                    TCM.InitAction();
                }
            }
        }
    }
    #endregion
}

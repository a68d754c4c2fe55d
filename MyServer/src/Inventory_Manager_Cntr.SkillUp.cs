/*
 * Runs the skill screens for one princess. OpenSkillWindow fills five skill slots with icons,
 * levels, names, descriptions and required behavior counts, and pauses time in the Battle scene;
 * CloseSkillWindow ends that pause. OpenConfirmSkillUp stores the chosen slot in SelectedSkillNo,
 * previews the next level, and enables the Yes button only when enough class skill books are held
 * and the base level is below the cap. SkillUp repeats both checks, calls PlusPrincessSkill,
 * spends the books kept in ObscuredPrefs and redraws both panels. The ButtonClick_ wrappers play a
 * UI sound through the shared arr collection, which is cleared before each message.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using BackEnd;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{

    /// <summary>
    /// Fills the InvSkill panel for the given princess type and shows it. SkillUp also calls it
    /// after a level-up, so the slots are redrawn from freshly loaded stats.
    /// </summary>
    public void OpenSkillWindow(string Princess_Type)
    {
        // Only the Battle scene freezes time while the window is open. Main and any other scene
        // leave Time.timeScale alone, and CloseSkillWindow uses the same switch to set it back.
        switch (Application.loadedLevelName)
        {
            case "Main":
                break;
            case "Battle":
                Time.timeScale = 0;
                break;
        }

        // Two separate Princess instances are loaded. getStat_Princess fills one, and getAllStat
        // fills the other, whose skill levels the slot labels below display.
        Princess temp_Princess = new Princess();
        temp_Princess.Type = Princess_Type;
        temp_Princess.getStat_Princess();

        Princess temp_Princess_All = new Princess();
        temp_Princess_All.Type = Princess_Type;
        temp_Princess_All.getAllStat(temp_Princess_All.Type);

        // Slot children are found by the names Skill_0 to Skill_4, so the hierarchy must hold
        // these five names. A missing one makes Find return null, and the chained GetComponent
        // call then throws.
        for (int i = 0; i < 5; i++)
        {
            InvSkill.transform.Find("Skill_" + i).Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = Common.getSkillBehaviorCount(Princess_Type, i, "int").ToString();
        }

        int Level_Skill_0 = temp_Princess.Skill_0_Level;
        int Level_Skill_1 = temp_Princess.Skill_1_Level;
        int Level_Skill_2 = temp_Princess.Skill_2_Level;
        int Level_Skill_3 = temp_Princess.Skill_3_Level;
        int Level_Skill_4 = temp_Princess.Skill_4_Level;
        int[] Level_Skill = { Level_Skill_0, Level_Skill_1, Level_Skill_2, Level_Skill_3, Level_Skill_4 };

        // Skill_0_Level to Skill_4_Level are packed into arrays in slot order, so element i of
        // each array matches child Skill_i.
        int Level_SkillAdded_0 = temp_Princess_All.Skill_0_Level;
        int Level_SkillAdded_1 = temp_Princess_All.Skill_1_Level;
        int Level_SkillAdded_2 = temp_Princess_All.Skill_2_Level;
        int Level_SkillAdded_3 = temp_Princess_All.Skill_3_Level;
        int Level_SkillAdded_4 = temp_Princess_All.Skill_4_Level;
        int[] Level_SkillAdded = { Level_SkillAdded_0, Level_SkillAdded_1, Level_SkillAdded_2, Level_SkillAdded_3, Level_SkillAdded_4 };



        // The nested switch picks a fixed icon for each pair of slot index and type letter. A type
        // outside A to L matches no case, and the slot keeps whatever sprite it showed before, for
        // example the one from the previously opened princess.
        for (int i = 0; i < 5; i++)
        {
            switch (i)
            {
                case 0:
                    switch (Princess_Type)
                    {
                        case "A":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "B":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "C":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_154");
                            break;
                        case "D":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "E":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "F":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "G":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "H":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "I":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_048");
                            break;
                        case "J":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                        case "K":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_154");
                            break;
                        case "L":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_164");
                            break;
                    }
                    break;
                case 1:
                    switch (Princess_Type)
                    {
                        case "A":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_162");
                            break;
                        case "B":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_034");
                            break;
                        case "C":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_020");
                            break;
                        case "D":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_140");
                            break;
                        case "E":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_044");
                            break;
                        case "F":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_053");
                            break;
                        case "G":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                            break;
                        case "H":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_053");
                            break;
                        case "I":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_097");
                            break;
                        case "J":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_172");
                            break;
                        case "K":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_092");
                            break;
                        case "L":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                            break;
                    }
                    break;
                case 2:
                    switch (Princess_Type)
                    {
                        case "A":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_104");
                            break;
                        case "B":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_046");
                            break;
                        case "C":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_153");
                            break;
                        case "D":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_049");
                            break;
                        case "E":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_069");
                            break;
                        case "F":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_134");
                            break;
                        case "G":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_096");
                            break;
                        case "H":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_144");
                            break;
                        case "I":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_070");
                            break;
                        case "J":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_155");
                            break;
                        case "K":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_076");
                            break;
                        case "L":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_212");
                            break;
                    }
                    break;
                case 3:
                    switch (Princess_Type)
                    {
                        case "A":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_035");
                            break;
                        case "B":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_156");
                            break;
                        case "C":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_161");
                            break;
                        case "D":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_039");
                            break;
                        case "E":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEFUP");
                            break;
                        case "F":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_165");
                            break;
                        case "G":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_034_2");
                            break;
                        case "H":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_102");
                            break;
                        case "I":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_042");
                            break;
                        case "J":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_045");
                            break;
                        case "K":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_171");
                            break;
                        case "L":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_213");
                            break;
                    }
                    break;
                case 4:
                    switch (Princess_Type)
                    {
                        case "A":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_121");
                            break;
                        case "B":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_085");
                            break;
                        case "C":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_029");
                            break;
                        case "D":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_163");
                            break;
                        case "E":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_081");
                            break;
                        case "F":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_100");
                            break;
                        case "G":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_098");
                            break;
                        case "H":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_126");
                            break;
                        case "I":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_018");
                            break;
                        case "J":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_015");
                            break;
                        case "K":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/Skill_173");
                            break;
                        case "L":
                            InvSkill.transform.Find("Skill_" + i).Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/HurtBy");
                            break;
                    }
                    break;
            }



            // The label adds 1 to the getAllStat level, so a level of 0 reads LV 1 and a level of
            // 4 reads LV 5.
            InvSkill.transform.Find("Skill_" + i).Find("Txt_SkillLevel").GetComponent<Text>().text = "LV " + (Level_SkillAdded[i] + 1);
            InvSkill.transform.Find("Skill_" + i).Find("Txt_SkillName").GetComponent<Text>().text = Common.getSkillName(Princess_Type, i);
            // The last argument is 0 here. The confirmation panel passes 1 for the same slot and
            // shows that text beside its next-level preview.
            InvSkill.transform.Find("Skill_" + i).Find("Txt_SkillDesc").GetComponent<Text>().text = Common.getSkillDesc(Princess_Type, i, 0);
        }



        InvSkill.gameObject.SetActive(true);
    }

    /// <summary>
    /// Plays the close click first, then hides the window through CloseSkillWindow.
    /// </summary>
    public void ButtonClick_CloseSkillWindow()
    {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        CloseSkillWindow();
    }

    /// <summary>
    /// In Battle, sets Time.timeScale back to 1 to undo the 0 set by OpenSkillWindow, then hides
    /// the panel. In other scenes only the panel is hidden.
    /// </summary>
    public void CloseSkillWindow()
    {
        switch (Application.loadedLevelName)
        {
            case "Main":
                break;
            case "Battle":
                Time.timeScale = 1;
                break;
        }

        InvSkill.gameObject.SetActive(false);
    }

    /// <summary>
    /// Button entry point that plays the open click, then builds the confirmation for SkillNo.
    /// SkillNo must be 0 to 4, because it indexes five-element arrays and names a Skill_ child.
    /// </summary>
    public void ButtonClick_OpenConfirmSkillUp(int SkillNo)
    {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        OpenConfirmSkillUp(SkillNo);
    }

    /// <summary>
    /// Builds the confirmation panel for one slot of the current inventory princess, using
    /// InvPrincessType and InvPrincessClass, and shows the InvHave panel with the held book count.
    /// </summary>
    public void OpenConfirmSkillUp(int SkillNo)
    {
        GameObject temp = CanvasInv.transform.Find("Confirm_SkillUp").gameObject;

        // SkillUp reads SelectedSkillNo, so it has to be set here before the Yes button can act on
        // the slot shown.
        SelectedSkillNo = SkillNo;
        temp.transform.Find("SkillInfo").Find("NeedBehavior").Find("Txt").GetComponent<Text>().text = Common.getSkillBehaviorCount(InvPrincessType, SkillNo, "int").ToString();


        // The base levels from InvPrincessClass decide whether the cap is reached. The getAllStat
        // levels loaded below only feed the preview label.
        int Level_Skill_0 = InvPrincessClass.Skill_0_Level;
        int Level_Skill_1 = InvPrincessClass.Skill_1_Level;
        int Level_Skill_2 = InvPrincessClass.Skill_2_Level;
        int Level_Skill_3 = InvPrincessClass.Skill_3_Level;
        int Level_Skill_4 = InvPrincessClass.Skill_4_Level;
        int[] Level_Skill = { Level_Skill_0, Level_Skill_1, Level_Skill_2, Level_Skill_3, Level_Skill_4 };

        Princess temp_Princess_All = new Princess();
        temp_Princess_All.Type = InvPrincessType;
        temp_Princess_All.getAllStat(temp_Princess_All.Type);

        int Level_SkillAdded_0 = temp_Princess_All.Skill_0_Level;
        int Level_SkillAdded_1 = temp_Princess_All.Skill_1_Level;
        int Level_SkillAdded_2 = temp_Princess_All.Skill_2_Level;
        int Level_SkillAdded_3 = temp_Princess_All.Skill_3_Level;
        int Level_SkillAdded_4 = temp_Princess_All.Skill_4_Level;
        int[] Level_SkillAdded = { Level_SkillAdded_0, Level_SkillAdded_1, Level_SkillAdded_2, Level_SkillAdded_3, Level_SkillAdded_4 };



        // The icon is copied from the matching InvSkill slot. OpenSkillWindow must therefore have
        // filled that slot for the same princess first, or an outdated sprite appears.
        temp.transform.Find("SkillInfo").Find("Img_Skill").GetComponent<Image>().sprite = InvSkill.transform.Find("Skill_" + SkillNo).Find("Img_Skill").GetComponent<Image>().sprite;
        // Adding 2 previews the level above the one the window shows. A getAllStat level of 3
        // reads LV 4 in the window and LV 5 here.
        temp.transform.Find("SkillInfo").Find("Txt_SkillLevel").GetComponent<Text>().text = "LV " + (Level_SkillAdded[SkillNo] + 2);
        temp.transform.Find("SkillInfo").Find("Txt_SkillName").GetComponent<Text>().text = Common.getSkillName(InvPrincessType, SkillNo);
        temp.transform.Find("SkillInfo").Find("Txt_SkillDesc").GetComponent<Text>().text = Common.getSkillDesc(InvPrincessType, SkillNo, 1);
        temp.transform.Find("Txt_Confirm").GetComponent<Text>().text = Common.getPrincessClassName(InvPrincessClass.Class) + " " + LC.GetText("CONFIRM_SKILL_UP");
        // Books belong to a princess class: the sprite path and the ObscuredPrefs key are both
        // built from InvPrincessClass.Class. The cost comes from Common.getSkillBookCount for the
        // type and slot.
        temp.transform.Find("SkillBookInfo").Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/SkillBook/SkillBook_" + InvPrincessClass.Class);
        // The child name "Txt_Count " includes a trailing space, and Find matches names exactly.
        temp.transform.Find("SkillBookInfo").Find("Txt_Count ").GetComponent<Text>().text = Common.getSkillBookCount(InvPrincessType, SkillNo).ToString();

        // Yes is enabled only when both checks pass: held books are at least the cost, and the
        // base level is below MaxSkillLevel - 1. With a cap of 10, a base level of 8 leaves Yes
        // enabled, and a level of 9 or more disables it.
        if (ObscuredPrefs.GetInt("SkillBook_Count_" + InvPrincessClass.Class) < Common.getSkillBookCount(InvPrincessType, SkillNo))
        {
            temp.transform.Find("Button_Yes").GetComponent<Button>().interactable = false;
        }
        else
        {
            if (Level_Skill[SkillNo] >= Data_Manager_Cntr.MaxSkillLevel - 1)
            {
                temp.transform.Find("Button_Yes").GetComponent<Button>().interactable = false;
            }
            else
            {
                temp.transform.Find("Button_Yes").GetComponent<Button>().interactable = true;
            }

        }





        temp.SetActive(true);

        // InvHave shows how many books of this class are held, next to the cost on the
        // confirmation, so both numbers are visible together.
        InvHave.transform.Find("Info").Find("Txt_Name").GetComponent<Text>().text = LC.GetText("HOLDING") + " " + Common.getPrincessClassName(InvPrincessClass.Class) + " " + LC.GetText("SKILL_BOOK");
        InvHave.transform.Find("Info").Find("Img_Skill").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/SkillBook/SkillBook_" + InvPrincessClass.Class);
        InvHave.transform.Find("Info").Find("Txt_Count ").GetComponent<Text>().text = ObscuredPrefs.GetInt("SkillBook_Count_" + InvPrincessClass.Class).ToString();

        InvHave.SetActive(true);
    }

    /// <summary>
    /// Hides both the confirmation panel and the InvHave panel, which OpenConfirmSkillUp opens
    /// together.
    /// </summary>
    public void CloseConfirmSkillUp()
    {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        GameObject temp = CanvasInv.transform.Find("Confirm_SkillUp").gameObject;
        temp.SetActive(false);
        InvHave.SetActive(false);
    }

    /// <summary>
    /// Spends skill books on the skill in SelectedSkillNo, which OpenConfirmSkillUp must have set.
    /// Every check runs before any state changes, so a failed check leaves both the level and the
    /// book count as they were.
    /// </summary>
    public void SkillUp()
    {
        int Level_Skill_0 = InvPrincessClass.Skill_0_Level;
        int Level_Skill_1 = InvPrincessClass.Skill_1_Level;
        int Level_Skill_2 = InvPrincessClass.Skill_2_Level;
        int Level_Skill_3 = InvPrincessClass.Skill_3_Level;
        int Level_Skill_4 = InvPrincessClass.Skill_4_Level;
        int[] Level_Skill = { Level_Skill_0, Level_Skill_1, Level_Skill_2, Level_Skill_3, Level_Skill_4 };


        // Repeats the two conditions that set the Yes button, so a direct call is held to the same
        // rules. Each failure sends one line to Chat_Manager and returns before anything is spent.
        if (ObscuredPrefs.GetInt("SkillBook_Count_" + InvPrincessClass.Class) < Common.getSkillBookCount(InvPrincessType, SelectedSkillNo))
        {
            arr.Clear();
            // The chat message is a single string of pipe-separated Key:Value fields: the princess
            // to show, the face, the text color and the localized text.
            arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_SKILL_BOOK"));
            Chat_Manager.SendMessage("Say", arr);
            return;
        }
        else
        {
            if (Level_Skill[SelectedSkillNo] >= Data_Manager_Cntr.MaxSkillLevel - 1)
            {
                arr.Clear();
                arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Color:White|Text:" + LC.GetText("MASTER_SKILL"));
                Chat_Manager.SendMessage("Say", arr);
                return;
            }
            else
            {
                // The success branch only plays the skill-book sound. The level change and the
                // book deduction follow after the if/else.
                arr.Clear();
                arr.Add("SkillBook");
                UI_Sound_Manager.SendMessage("CallClip", arr);
            }
        }


        // The skill is increased first, and then the cost is subtracted from the stored count. For
        // example, holding 5 books with a cost of 3 leaves 2.
        InvPrincessClass.PlusPrincessSkill(SelectedSkillNo);
        ObscuredPrefs.SetInt("SkillBook_Count_" + InvPrincessClass.Class,
        ObscuredPrefs.GetInt("SkillBook_Count_" + InvPrincessClass.Class) - Common.getSkillBookCount(InvPrincessType, SelectedSkillNo));

        // Reopens both panels so the labels, counts and Yes button show the new level and book
        // total. In Battle this sets Time.timeScale to 0 again, which matches the pause already in
        // effect while the window is open.
        OpenSkillWindow(InvPrincessType);
        OpenConfirmSkillUp(SelectedSkillNo);
    }

    /// <summary>
    /// Plays the open click, then calls OpenConfirmUpgrade.
    /// </summary>
    public void ButtonClick_OpenConfirmUpgrade()
    {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        OpenConfirmUpgrade();
    }




    /// <summary>
    /// Plays the open click, then calls OpenConfirmUpgrade_Princess.
    /// </summary>
    public void ButtonClick_OpenConfirmUpgrade_Princess()
    {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        OpenConfirmUpgrade_Princess();
    }
}

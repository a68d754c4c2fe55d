/*
 * Drives the lobby's dungeon selection map: it opens and closes a blurred map overlay, draws each
 * chapter's dungeon markers from saved progress, and records the player's choice of dungeon,
 * difficulty, ranked mode and reward multiplier. ObscuredPrefs is the shared state. Keys such as
 * DungeonType, DungeonChapter, Rank_Dungeon_Mode and Multy_Count are written by one method and
 * read back by others, so deleting DungeonType in OpenDungeon is what makes later calls treat
 * nothing as selected. A typical path starts with OpenDungeon, then ClickDungeon or
 * ClickDungeon_Chapter_2 on a marker. Difficulty or multiplier changes may follow, and they
 * rebuild the reward preview through RewardSetting and Multy. A confirm window comes last; its Yes
 * runs SelectDungeon, which hands off to the inventory manager's batch screen. Other managers are
 * found by name in Awake and are reached mostly through SendMessage, with the shared arr list as
 * payload.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityStandardAssets.ImageEffects;

public partial class Select_Manager_Cntr : MonoBehaviour {
    /// <summary>
    /// Camera whose Blur image effect is switched on while the map overlay is open and off when it
    /// closes or a dungeon is entered.
    /// </summary>
    GameObject MainCamera;

    /// <summary>
    /// Manager objects looked up by name in Awake; most are only reached through SendMessage, so a
    /// renamed target method fails silently rather than at compile time.
    /// </summary>
    GameObject Sound_Manager;
    GameObject UI_Sound_Manager;
    GameObject Item_Manager;
    GameObject Chat_Manager;
    GameObject Title_Manager;
    GameObject Option_Manager;
    GameObject Inventory_Manager;
    GameObject System_Manager;
    /// <summary>
    /// Cached component of System_Manager, used directly for the red BattleMessage banners and
    /// CloseMessage.
    /// </summary>
    System_Manager_Cntr SMC;
    GameObject Lang_Manager;
    /// <summary>
    /// Cached language component; every player-facing text on the map and confirm window comes from
    /// LC.GetText keys.
    /// </summary>
    Lang_Manager_Cntr LC;

    /// <summary>
    /// CanvasSelect holds both the Confirm window and the SelectMap overlay; every map lookup below
    /// goes through SelectMap's transform.
    /// </summary>
    GameObject CanvasSelect;
    GameObject CanvasOption;

    GameObject SelectMap;

    /// <summary>
    /// Single reusable payload for SendMessage calls such as CallClip and Say; each use clears it
    /// before adding, so its content only lives until the next call.
    /// </summary>
    ArrayList arr = new ArrayList();
    /// <summary>
    /// Static, so one dictionary is shared by every instance of this class.
    /// </summary>
    static Dictionary<string, int> aln = new Dictionary<string, int>();

    /// <summary>
    /// Cleared by ConfirmNo when the "SelectStartPrincess" confirm is declined.
    /// </summary>
    string SelectedPrincessType = string.Empty;
    /// <summary>
    /// Remembers which confirm window is open so ConfirmYes and ConfirmNo can branch on it after
    /// the button press.
    /// </summary>
    string OpenedWindowType = string.Empty;
    /// <summary>
    /// Holds the dungeon chosen in ResetDungeon_Step_1 until ResetDungeon_Step_2 runs, since the
    /// common confirm window passes no type back.
    /// </summary>
    string ResetDungeonType = string.Empty;

    /// <summary>
    /// GameObject.Find only returns active objects, so every named manager and canvas must be
    /// active in the scene when Awake runs, or the later GetComponent and transform calls throw.
    /// </summary>
    void Awake() {
        MainCamera = GameObject.Find("MainCamera");

        Sound_Manager = GameObject.Find("Sound_Manager");
        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
        Item_Manager = GameObject.Find("Item_Manager");
        Chat_Manager = GameObject.Find("Chat_Manager");
        Title_Manager = GameObject.Find("Title_Manager");
        Option_Manager = GameObject.Find("Option_Manager");
        Inventory_Manager = GameObject.Find("Inventory_Manager");
        System_Manager = GameObject.Find("System_Manager");
        SMC = System_Manager.GetComponent<System_Manager_Cntr>();
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();

        CanvasSelect = GameObject.Find("CanvasSelect");
        CanvasOption = GameObject.Find("CanvasOption");

        // Transform.Find also reaches inactive children, so SelectMap can start hidden and still
        // be cached here.
        SelectMap = CanvasSelect.transform.Find("SelectMap").gameObject;
    }

    /// <summary>
    /// Stores the window type first so the Yes/No handlers know which flow is open; the prompt text
    /// is only rewritten for "SelectDungeon", any other type keeps whatever text the window already
    /// showed.
    /// </summary>
    public void OpenConfirmWindow(string Type) {
        OpenedWindowType = Type;
        switch (OpenedWindowType) {
            case "SelectDungeon":
                CanvasSelect.transform.Find("Confirm").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_SELECT");
                break;
        }
        CanvasSelect.transform.Find("Confirm").gameObject.SetActive(true);
    }

    /// <summary>
    /// Plays the click clip and then runs the shared Yes logic, so code can call ConfirmYes
    /// directly without a sound.
    /// </summary>
    public void ButtonClick_ConfirmYes() {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        ConfirmYes();
    }

    /// <summary>
    /// Yes on the dungeon confirm closes it and runs SelectDungeon, whose key and space checks come
    /// before the batch screen.
    /// </summary>
    public void ConfirmYes() {
        switch (OpenedWindowType) {
            case "SelectStartPrincess":
                StartWithSelectedPrincess();
                break;
            case "SelectDungeon":
                CanvasSelect.transform.Find("Confirm").gameObject.SetActive(false);
                SelectDungeon();
                break;
        }
    }

    public void ButtonClick_ConfirmNo() {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        ConfirmNo();
    }

    /// <summary>
    /// Declining a dungeon confirm does not simply close the window: it calls OpenDungeon, which
    /// clears the saved DungeonType and rebuilds the map with no selection.
    /// </summary>
    public void ConfirmNo() {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        // The "SelectStartPrincess" branch drops the pending choice so a later Yes cannot start
        // with a stale princess.
        switch (OpenedWindowType) {
            case "SelectStartPrincess":
                CanvasSelect.transform.Find("Confirm").gameObject.SetActive(false);
                SelectedPrincessType = string.Empty;
                break;
            case "SelectDungeon":
                CanvasSelect.transform.Find("Confirm").gameObject.SetActive(false);
                OpenDungeon();
                break;
        }
    }

    /// <summary>
    /// Asks the title manager to fade to black, waits three seconds in total, then starts the lobby
    /// story for the saved Day value.
    /// </summary>
    IEnumerator IE_StoryStart() {
        Title_Manager.SendMessage("ShowBlack", 4.0f);
        yield return new WaitForSeconds(2.0f);

        yield return new WaitForSeconds(1.0f);
        Chat_Manager.GetComponent<Chat_Manager_Cntr>().Story(ObscuredPrefs.GetInt("Day").ToString(), "Lobby");
    }

    /// <summary>
    /// Resets the map to a clean state and shows it; ConfirmNo and ResetDungeon_Step_2 also call it
    /// to rebuild the overlay after their changes.
    /// </summary>
    public void OpenDungeon() {
        // Deleting these keys means DungeonType reads as empty and Rank_Dungeon_Mode as 0, so the
        // unlimited marker starts in its normal stage-progress mode.
        ObscuredPrefs.DeleteKey("DungeonType");
        ObscuredPrefs.DeleteKey("Rank_Dungeon_Mode");
        MainCamera.GetComponent<Blur>().enabled = true;
        // The multiplier button stays disabled until a marker click decides whether multipliers
        // are allowed for that dungeon.
        SelectMap.transform.Find("MapInfo").Find("Button_Multy").GetComponent<Button>().interactable = false;

        // ShowChapterDungeon can write DungeonType again by auto-selecting A or J when the next
        // dungeon is still locked, so a selection may exist again after this call.
        ShowChapterDungeon();

        // With no argument this only redraws the unlimited marker for the current mode; it also
        // plays the click clip.
        GameModeChange();

        SelectMap.SetActive(true);

        // The reward preview built by any auto-selection above is destroyed here; Multy("N")
        // rebuilds it through RewardSetting only if DungeonType is set.
        Singleton<MemoryManager>.Instance.OnMemoryClear();
        RemoveReward();

        // Shows the saved multiplier (a fresh save's 0 as 1). Multy("N") then does nothing useful because "DungeonType"
        // was just deleted and is empty.
        SelectMap.transform.Find("MapInfo").Find("Button_Multy").Find("Txt_Multy").GetComponent<Text>().text = "X" + Mathf.Max(1, ObscuredPrefs.GetInt("Multy_Count")).ToString();
        Multy("N");
    }

    /// <summary>
    /// Advances the saved chapter by one and redraws, never past the last index TotalChapterCount -
    /// 1; with two chapters, Next from 0 gives 1 and a second Next does nothing.
    /// </summary>
    public void NextChapter() {
        if (ObscuredPrefs.GetInt("SelectedChapter") < Data_Manager_Cntr.TotalChapterCount - 1) {
            ObscuredPrefs.SetInt("SelectedChapter", ObscuredPrefs.GetInt("SelectedChapter") + 1);

            ShowChapterDungeon();
        }
    }

    /// <summary>
    /// Mirror of NextChapter: steps the saved chapter down by one and stops at 0.
    /// </summary>
    public void PrevChapter() {
        if (ObscuredPrefs.GetInt("SelectedChapter") > 0) {
            ObscuredPrefs.SetInt("SelectedChapter", ObscuredPrefs.GetInt("SelectedChapter") - 1);

            ShowChapterDungeon();
        }
    }

    /// <summary>
    /// Redraws every marker of the chapter in SelectedChapter from saved progress and resets the
    /// reward panel and Select button, so no dungeon looks chosen until a click or an
    /// auto-selection.
    /// </summary>
    public void ShowChapterDungeon() {
        // Both arrows start hidden; they only appear once the Chapter key is above 0, and then
        // just the one that points away from the current end.
        SelectMap.transform.Find("Button_Prev_Chapter").gameObject.SetActive(false);
        SelectMap.transform.Find("Button_Next_Chapter").gameObject.SetActive(false);
        // Only two positions get an arrow: index 0 gets Next and the last index gets Prev, so a
        // chapter strictly in between would show neither.
        if (ObscuredPrefs.GetInt("Chapter") > 0) {
            if (ObscuredPrefs.GetInt("SelectedChapter").Equals(0)) {
                SelectMap.transform.Find("Button_Next_Chapter").gameObject.SetActive(true);
            }
            else if (ObscuredPrefs.GetInt("SelectedChapter").Equals(Data_Manager_Cntr.TotalChapterCount - 1)) {
                SelectMap.transform.Find("Button_Prev_Chapter").gameObject.SetActive(true);
            }
        }

        // RemoveReward destroys the old preview objects; the border colours are reset again on the
        // following lines.
        RemoveReward();
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardItem_1").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardItem_2").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_1").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_2").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_3").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_4").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");

        // Select stays disabled until ClickDungeon or ClickDungeon_Chapter_2 finds an opened
        // dungeon.
        SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Button>().interactable = false;

        // Only chapter indexes 0 and 1 are drawn; any other SelectedChapter value leaves the
        // markers as they were.
        switch (ObscuredPrefs.GetInt("SelectedChapter")) {
            case 0:
                // The other chapter's markers are hidden first so only one chapter's set is
                // visible at a time.
                for (int i = 0; i < Data_Manager_Cntr.BossTypes_Chapter_2.Length; i++) {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).gameObject.SetActive(false);
                }
                for (int i = 0; i < Data_Manager_Cntr.BossTypes.Length; i++) {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).gameObject.SetActive(true);
                }
                SelectMap.transform.Find("BG_Map").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/BG/DungeonMap_1_Dot");
                for (int i = 0; i < Data_Manager_Cntr.BossTypes.Length; i++) {
                    // Every marker starts with its dark "_Black" sprite and a grey tint; the
                    // getDungeonOpenYN checks below swap in the coloured sprite for opened
                    // dungeons only.
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).transform.Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_" + Data_Manager_Cntr.BossTypes[i] + "_Black");
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).transform.Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
                    // A zero-duration tween sets the unselected size of 0.4 at once; the selected
                    // marker is later tweened to 0.5.
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).DOScale(0.4f, 0.0f).SetEase(Ease.InExpo);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).Find("Difficulty").gameObject.SetActive(false);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).Find("Button_Reset").gameObject.SetActive(false);
                    // The slider runs from 0 to maxStage - 1, which matches the 0-based clear
                    // counts stored per dungeon.
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).Find("Slider_Stage").GetComponent<Slider>().maxValue = Common.getMaxStage(Data_Manager_Cntr.BossTypes[i]) - 1;
                    // In this chapter the slider reads the best count stored under the "_Max" key,
                    // while the text below uses the current count; with _Max 10, current 4 and 30
                    // stages the slider sits at 10 of 29 and the text reads "5 / 30".
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).Find("Slider_Stage").GetComponent<Slider>().value = ObscuredPrefs.GetInt("DungeonClearCount_" + Data_Manager_Cntr.BossTypes[i] + "_Max");
                    // Shows the next stage to play, the clear count plus one, over the stage
                    // total.
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).Find("Txt_Progress_Value").GetComponent<Text>().text = (ObscuredPrefs.GetInt("DungeonClearCount_" + Data_Manager_Cntr.BossTypes[i]) + 1).ToString() + " / " + Common.getMaxStage(Data_Manager_Cntr.BossTypes[i]).ToString();
                }
                // Each opened dungeon gets its full-colour sprite and white tint; locked ones keep
                // the grey dark version set in the loop above.
                if (Common.getDungeonOpenYN("A")) {
                    SelectMap.transform.Find("Map_A").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_A");
                    SelectMap.transform.Find("Map_A").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("B")) {
                    SelectMap.transform.Find("Map_B").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_B");
                    SelectMap.transform.Find("Map_B").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("C")) {
                    SelectMap.transform.Find("Map_C").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_C");
                    SelectMap.transform.Find("Map_C").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("D")) {
                    SelectMap.transform.Find("Map_D").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_D");
                    SelectMap.transform.Find("Map_D").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("E")) {
                    SelectMap.transform.Find("Map_E").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_E");
                    SelectMap.transform.Find("Map_E").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("F")) {
                    SelectMap.transform.Find("Map_F").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_F");
                    SelectMap.transform.Find("Map_F").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("G")) {
                    SelectMap.transform.Find("Map_G").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_G");
                    SelectMap.transform.Find("Map_G").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("H")) {
                    SelectMap.transform.Find("Map_H").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_H");
                    SelectMap.transform.Find("Map_H").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("I")) {
                    SelectMap.transform.Find("Map_I").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_I");
                    SelectMap.transform.Find("Map_I").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("Z")) {
                    SelectMap.transform.Find("Map_Z").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_Z");
                    SelectMap.transform.Find("Map_Z").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("UNLIMITED")) {
                    SelectMap.transform.Find("Map_UNLIMITED").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_UNLIMITED");
                    SelectMap.transform.Find("Map_UNLIMITED").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                // While B is still locked, marker A is selected automatically, which also writes
                // DungeonType "A", builds the reward preview and plays A's boss cry.
                if (!Common.getDungeonOpenYN("B")) {
                    ClickDungeon("A");
                }
                break;
            // Same drawing as chapter 0 for the second chapter's boss list and background.
            case 1:
                for (int i = 0; i < Data_Manager_Cntr.BossTypes.Length; i++) {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i]).gameObject.SetActive(false);
                }
                for (int i = 0; i < Data_Manager_Cntr.BossTypes_Chapter_2.Length; i++) {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).gameObject.SetActive(true);
                }
                SelectMap.transform.Find("BG_Map").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/BG/DungeonMap_2_Dot");
                for (int i = 0; i < Data_Manager_Cntr.BossTypes_Chapter_2.Length; i++) {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).transform.Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i] + "_Black");
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).transform.Find("Img").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).DOScale(0.4f, 0.0f).SetEase(Ease.InExpo);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).Find("Difficulty").gameObject.SetActive(false);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).Find("Button_Reset").gameObject.SetActive(false);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).Find("Slider_Stage").GetComponent<Slider>().maxValue = Common.getMaxStage(Data_Manager_Cntr.BossTypes_Chapter_2[i]) - 1;
                    // Here both the slider and the progress text read the plain clear count, not
                    // the "_Max" key.
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).Find("Slider_Stage").GetComponent<Slider>().value = ObscuredPrefs.GetInt("DungeonClearCount_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]).Find("Txt_Progress_Value").GetComponent<Text>().text = (ObscuredPrefs.GetInt("DungeonClearCount_" + Data_Manager_Cntr.BossTypes_Chapter_2[i]) + 1).ToString() + " / " + Common.getMaxStage(Data_Manager_Cntr.BossTypes_Chapter_2[i]).ToString();
                }
                if (Common.getDungeonOpenYN("J")) {
                    SelectMap.transform.Find("Map_J").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_J");
                    SelectMap.transform.Find("Map_J").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("K")) {
                    SelectMap.transform.Find("Map_K").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_K");
                    SelectMap.transform.Find("Map_K").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("L")) {
                    SelectMap.transform.Find("Map_L").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_L");
                    SelectMap.transform.Find("Map_L").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("M")) {
                    SelectMap.transform.Find("Map_M").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_M");
                    SelectMap.transform.Find("Map_M").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("N")) {
                    SelectMap.transform.Find("Map_N").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_N");
                    SelectMap.transform.Find("Map_N").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("O")) {
                    SelectMap.transform.Find("Map_O").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_O");
                    SelectMap.transform.Find("Map_O").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("P")) {
                    SelectMap.transform.Find("Map_P").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_P");
                    SelectMap.transform.Find("Map_P").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("Q")) {
                    SelectMap.transform.Find("Map_Q").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_Q");
                    SelectMap.transform.Find("Map_Q").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("R")) {
                    SelectMap.transform.Find("Map_R").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_R");
                    SelectMap.transform.Find("Map_R").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                if (Common.getDungeonOpenYN("S")) {
                    SelectMap.transform.Find("Map_S").Find("Img").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/UI/Map/Map_S");
                    SelectMap.transform.Find("Map_S").Find("Img").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }
                // While K is still locked, J is selected automatically through the chapter-2 click
                // handler.
                if (!Common.getDungeonOpenYN("K")) {
                    ClickDungeon_Chapter_2("J");
                }
                break;
        }
    }

    /// <summary>
    /// Plays the close clip and then hides the overlay.
    /// </summary>
    public void ButtonClick_CloseDungeon() {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        CloseDungeon();
    }

    /// <summary>
    /// Turns the blur off and hides the map; the saved DungeonType is left as it was.
    /// </summary>
    public void CloseDungeon() {
        MainCamera.GetComponent<Blur>().enabled = false;
        SelectMap.SetActive(false);

        SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Handles a click on a first-chapter marker: it saves the choice, sets up the reward preview
    /// and multiplier button, enlarges the chosen marker, and enables Select only if that dungeon
    /// is opened.
    /// </summary>
    public void ClickDungeon(string Type) {

        // An empty type skips all selection work, but the Multy("N") call at the end still runs.
        if (Type != string.Empty) {
            ObscuredPrefs.SetString("DungeonType", Type);
            // DungeonChapter 0 marks a first-chapter dungeon; ClickDungeon_Chapter_2 writes 1.
            ObscuredPrefs.SetInt("DungeonChapter", 0);
            if (Type != "UNLIMITED") {
                // Leaving the unlimited dungeon drops any ranked mode, so it reads as 0 again next
                // time.
                ObscuredPrefs.DeleteKey("Rank_Dungeon_Mode");
                RewardSetting();
                // Multipliers are locked while the Chapter key is 0 and Day is below 100, the same
                // rule ButtonClick_Multy enforces with a message.
                if (ObscuredPrefs.GetInt("Chapter").Equals(0) && ObscuredPrefs.GetInt("Day") < 100) {
                    SelectMap.transform.Find("MapInfo").Find("Button_Multy").GetComponent<Button>().interactable = false;
                }
                else {
                    SelectMap.transform.Find("MapInfo").Find("Button_Multy").GetComponent<Button>().interactable = true;
                }
            }
            else {
                // The unlimited dungeon has no reward preview or multiplier; its marker text is
                // refreshed for the current ranked mode instead.
                GameModeChange();
                RemoveReward();
                SelectMap.transform.Find("MapInfo").Find("Button_Multy").GetComponent<Button>().interactable = false;
            }

            // Walks all first-chapter markers so that exactly the clicked one is enlarged and
            // shows its difficulty, and every other one shrinks back and hides its controls.
            for (int i = 0; i < Data_Manager_Cntr.BossTypes.Length; i++) {
                if (Type.Equals(Data_Manager_Cntr.BossTypes[i].ToString())) {
                    // The selected marker grows to 0.5 over 0.1 s while the others return to 0.4.
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).DOScale(0.5f, 0.1f).SetEase(Ease.InExpo);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Difficulty").gameObject.SetActive(true);
                    // The reset button only appears when there is progress to reset: a clear count
                    // above 0 for normal dungeons.
                    if (Type != "UNLIMITED") {
                        if (ObscuredPrefs.GetInt("DungeonClearCount_" + Type) > 0) {
                            SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Button_Reset").gameObject.SetActive(true);
                        }
                        else {
                            SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Button_Reset").gameObject.SetActive(false);
                        }
                    }
                    else {
                        // The unlimited marker tracks the "_Max" count and only offers a reset in
                        // mode 0; the damage modes never show it.
                        if (ObscuredPrefs.GetInt("DungeonClearCount_" + Type + "_Max") > 0) {
                            if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0)) {
                                 SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Button_Reset").gameObject.SetActive(true);
                            }
                            else {
                                 SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Button_Reset").gameObject.SetActive(false);
                            }
                        }
                        else {
                             SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Button_Reset").gameObject.SetActive(false);
                        }
                    }
                }
                else {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).DOScale(0.4f, 0.1f).SetEase(Ease.InExpo);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Difficulty").gameObject.SetActive(false);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes[i].ToString()).Find("Button_Reset").gameObject.SetActive(false);
                }
            }

            // All six skull icons, Skull_0 to Skull_5, are hidden before the current difficulty is
            // drawn.
            for (int i = 0; i < 6; i++) {
                SelectMap.transform.Find("Map_" + Type).transform.Find("Difficulty").Find("Skull_" + i).gameObject.SetActive(false);
            }

            if (Type != "UNLIMITED") {
                // Difficulty d shows d + 1 skulls; for example difficulty 2 lights Skull_0 to
                // Skull_2. The unlimited dungeon shows none.
                for (int i = 0; i < ObscuredPrefs.GetInt("DungeonDifficulty_" + Type) + 1; i++) {
                    SelectMap.transform.Find("Map_" + Type).transform.Find("Difficulty").Find("Skull_" + i).gameObject.SetActive(true);
                }
            }

            // Plays the selected boss's cry clip, whose name is built from the dungeon type.
            arr.Clear();
            arr.Add("Enemy_Attack_Cry_Boss_" + Type);
            Sound_Manager.SendMessage("CallClip", arr);

            // An opened dungeon enables Select and clears any banner; a locked one disables the
            // button, stops it catching clicks, and shows the dungeon's opening condition in red
            // for 2 s.
            if (Common.getDungeonOpenYN(Type)) {
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Button>().interactable = true;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Image>().raycastTarget = true;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").Find("Text").GetComponent<Text>().text = LC.GetText("GOTO_DUNGEON");
                SMC.CloseMessage();
            }
            else {
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Button>().interactable = false;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Image>().raycastTarget = false;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").Find("Text").GetComponent<Text>().text = LC.GetText("CANT_GOTO_DUNGEON");
                SMC.BattleMessage(Common.getOpenDungeonCondition(Type), 2.0f, "Red");
            }
        }
        // The unlimited dungeon skips Multy; for the others the saved multiplier is applied to the
        // new reward preview without stepping it.
        if (Type != "UNLIMITED") {
            Multy("N");
        }
    }

    /// <summary>
    /// "Prev" and "Next" step Rank_Dungeon_Mode through 0..Max_Rank_Dungeon_Mode with wrap-around;
    /// any other argument, including the default, only redraws the marker for the current mode.
    /// </summary>
    public void GameModeChange(string PrevOrNext = "") {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        GameObject BossInfo = SelectMap.transform.Find("Map_UNLIMITED").gameObject;
        // With a maximum of 4, Next from 4 gives 0 and Prev from 0 gives 4.
        switch (PrevOrNext) {
            case "Prev":
                if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0)) {
                    ObscuredPrefs.SetInt("Rank_Dungeon_Mode", Data_Manager_Cntr.Max_Rank_Dungeon_Mode);
                }
                else {
                    ObscuredPrefs.SetInt("Rank_Dungeon_Mode", ObscuredPrefs.GetInt("Rank_Dungeon_Mode") - 1);
                }
                break;
            case "Next":
                if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(Data_Manager_Cntr.Max_Rank_Dungeon_Mode)) {
                    ObscuredPrefs.SetInt("Rank_Dungeon_Mode", 0);
                }
                else {
                    ObscuredPrefs.SetInt("Rank_Dungeon_Mode", ObscuredPrefs.GetInt("Rank_Dungeon_Mode") + 1);
                }
                break;
        }

        // Mode 0 is the stage-progress view; modes 1 to 4 show a saved best damage value,
        // formatted by ChangeToMoney, and hide the slider.
        switch (ObscuredPrefs.GetInt("Rank_Dungeon_Mode")) {
            case 0:
                BossInfo.transform.Find("Txt_Progress_Title").GetComponent<Text>().text = "UNLIMITED DUNGEON";
                // Unlike the chapter markers, this text shows the best count itself, not count
                // plus one.
                BossInfo.transform.Find("Txt_Progress_Value").GetComponent<Text>().text = ObscuredPrefs.GetInt("DungeonClearCount_UNLIMITED_Max").ToString() + " / " + Common.getMaxStage("UNLIMITED").ToString();
                SelectMap.transform.Find("Map_UNLIMITED").Find("Slider_Stage").gameObject.SetActive(true);
                SelectMap.transform.Find("Map_UNLIMITED").Find("Slider_Stage").GetComponent<Slider>().maxValue = Data_Manager_Cntr.UNLIMITEDStage - 1;
                SelectMap.transform.Find("Map_UNLIMITED").Find("Slider_Stage").GetComponent<Slider>().value = ObscuredPrefs.GetInt("DungeonClearCount_UNLIMITED_Max");
                break;
            case 1:
                BossInfo.transform.Find("Txt_Progress_Title").GetComponent<Text>().text = "SINGLE ENEMY DAMAGE - 30s";
                BossInfo.transform.Find("Txt_Progress_Value").GetComponent<Text>().text = Common.ChangeToMoney((ObscuredPrefs.GetInt("Max_Damage_Mode_1")));
                SelectMap.transform.Find("Map_UNLIMITED").Find("Slider_Stage").gameObject.SetActive(false);
                break;
            case 2:
                BossInfo.transform.Find("Txt_Progress_Title").GetComponent<Text>().text = "SINGLE ENEMY DAMAGE - 60s";
                BossInfo.transform.Find("Txt_Progress_Value").GetComponent<Text>().text = Common.ChangeToMoney((ObscuredPrefs.GetInt("Max_Damage_Mode_2")));
                SelectMap.transform.Find("Map_UNLIMITED").Find("Slider_Stage").gameObject.SetActive(false);
                break;
            case 3:
                BossInfo.transform.Find("Txt_Progress_Title").GetComponent<Text>().text = "MULTY ENEMY DAMAGE - 30s";
                BossInfo.transform.Find("Txt_Progress_Value").GetComponent<Text>().text = Common.ChangeToMoney((ObscuredPrefs.GetInt("Max_Damage_Mode_3")));
                SelectMap.transform.Find("Map_UNLIMITED").Find("Slider_Stage").gameObject.SetActive(false);
                break;
            case 4:
                BossInfo.transform.Find("Txt_Progress_Title").GetComponent<Text>().text = "MULTY ENEMY DAMAGE - 60s";
                BossInfo.transform.Find("Txt_Progress_Value").GetComponent<Text>().text = Common.ChangeToMoney((ObscuredPrefs.GetInt("Max_Damage_Mode_4")));
                SelectMap.transform.Find("Map_UNLIMITED").Find("Slider_Stage").gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Second-chapter counterpart of ClickDungeon: it saves the type with DungeonChapter 1 and has
    /// no unlimited or ranked-mode branch.
    /// </summary>
    public void ClickDungeon_Chapter_2(string Type) {
        if (Type != string.Empty) {
            ObscuredPrefs.SetString("DungeonType", Type);
            ObscuredPrefs.SetInt("DungeonChapter", 1);

            RewardSetting();
            // Unlike the first chapter, the multiplier button here is always enabled, without the
            // Chapter/Day check.
            SelectMap.transform.Find("MapInfo").Find("Button_Multy").GetComponent<Button>().interactable = true;

            for (int i = 0; i < Data_Manager_Cntr.BossTypes_Chapter_2.Length; i++) {
                if (Type.Equals(Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString())) {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString()).DOScale(0.5f, 0.1f).SetEase(Ease.InExpo);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString()).Find("Difficulty").gameObject.SetActive(true);
                    if (ObscuredPrefs.GetInt("DungeonClearCount_" + Type) > 0) {
                        SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString()).Find("Button_Reset").gameObject.SetActive(true);
                    }
                    else {
                        SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString()).Find("Button_Reset").gameObject.SetActive(false);
                    }
                }
                else {
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString()).DOScale(0.4f, 0.1f).SetEase(Ease.InExpo);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString()).Find("Difficulty").gameObject.SetActive(false);
                    SelectMap.transform.Find("Map_" + Data_Manager_Cntr.BossTypes_Chapter_2[i].ToString()).Find("Button_Reset").gameObject.SetActive(false);
                }
            }

            for (int i = 0; i < 6; i++) {
                SelectMap.transform.Find("Map_" + Type).transform.Find("Difficulty").Find("Skull_" + i).gameObject.SetActive(false);
            }

            // Same skull rule as the first chapter: difficulty d lights d + 1 skulls.
            for (int i = 0; i < ObscuredPrefs.GetInt("DungeonDifficulty_" + Type) + 1; i++) {
                SelectMap.transform.Find("Map_" + Type).transform.Find("Difficulty").Find("Skull_" + i).gameObject.SetActive(true);
            }

            // Each second-chapter type maps to a fixed voice clip; a type not listed leaves arr
            // empty, so CallClip receives an empty list.
            arr.Clear();
            switch (Type) {
                case "J":
                    arr.Add("Princess_Smile_A");
                    break;
                case "K":
                    arr.Add("Princess_Smile_B");
                    break;
                case "L":
                    arr.Add("Princess_Smile_C");
                    break;
                case "M":
                    arr.Add("Princess_Smile_D");
                    break;
                case "N":
                    arr.Add("Princess_Smile_E");
                    break;
                case "O":
                    arr.Add("Princess_Smile_F");
                    break;
                case "P":
                    arr.Add("Princess_Smile_G");
                    break;
                case "Q":
                    arr.Add("Princess_Smile_H");
                    break;
                case "R":
                    arr.Add("Princess_Smile_K");
                    break;
                case "S":
                    arr.Add("Princess_Smile_J");
                    break;
            }
            Sound_Manager.SendMessage("CallClip", arr);

            if (Common.getDungeonOpenYN(Type)) {
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Button>().interactable = true;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Image>().raycastTarget = true;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").Find("Text").GetComponent<Text>().text = LC.GetText("GOTO_DUNGEON");
                SMC.CloseMessage();
            }
            else {
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Button>().interactable = false;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Image>().raycastTarget = false;
                SelectMap.transform.Find("MapInfo").Find("Button_Select").Find("Text").GetComponent<Text>().text = LC.GetText("CANT_GOTO_DUNGEON");
                SMC.BattleMessage(Common.getOpenDungeonCondition(Type), 2.0f, "Red");
            }
        }
        // Runs even for an empty type, re-applying the saved multiplier to whatever dungeon is
        // still stored.
        Multy("N");
    }

    /// <summary>
    /// Does nothing unless a dungeon is stored. Otherwise it checks for a key and for two free
    /// inventory slots, in that order, and only then closes the map and opens the batch screen.
    /// </summary>
    public void SelectDungeon() {
        if (ObscuredPrefs.GetString("DungeonType") != string.Empty) {
            int InvCnt = 0;
            // Counts empty common slots Inv_1 to Inv_InvCommonSize and stops at the second; for
            // example, if only slots 3 and 7 are empty, the loop breaks at slot 7 with InvCnt 2.
            for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++) {
                if (ObscuredPrefs.GetString("Inv_" + i).Equals(string.Empty)) {
                    InvCnt++;
                    if (InvCnt.Equals(2)) {
                        break;
                    }
                }
            }
            // Keys are only required when KeyOnOff is "Y"; a missing key stops the flow here,
            // before the free-space check.
            if (Data_Manager_Cntr.KeyOnOff.Equals("Y") && ObscuredPrefs.GetInt("Key") < 1) {
                arr.Clear();
                arr.Add("Character:Princess_A|Face:Basic|Text:" + LC.GetText("THERE_IS_NO_KEY"));
                Chat_Manager.SendMessage("Say", arr);
                return;
            }
            // Fewer than two free slots has the princess say two lines and leaves the map open.
            if (InvCnt < 2) {
                arr.Clear();
                arr.Add("Character:Princess_A|Face:Basic|Text:" + LC.GetText("THERE_IS_NO_EMPTY_1"));
                arr.Add("Character:Princess_A|Face:Basic|Text:" + LC.GetText("THERE_IS_NO_EMPTY_2"));
                Chat_Manager.SendMessage("Say", arr);
                return;
            }

            // The map, its blur and the confirm window are all closed before the batch screen
            // opens, so no overlay is left behind it.
            MainCamera.GetComponent<Blur>().enabled = false;
            SelectMap.SetActive(false);

            SelectMap.transform.Find("MapInfo").Find("Button_Select").GetComponent<Button>().interactable = false;
            CanvasSelect.transform.Find("Confirm").gameObject.SetActive(false);
            Inventory_Manager.SendMessage("OpenBatch");

            Singleton<MemoryManager>.Instance.OnMemoryClear();
        }
    }

    /// <summary>
    /// Moves the stored dungeon's difficulty up or down by one, kept within 0 to 5, then redraws
    /// the skulls, the reward preview and the multiplier.
    /// </summary>
    public void DungeonDifficultyChange(string Type) {
        // The target dungeon is read from prefs, so a marker must have been clicked first; with no
        // stored type the skull lookups below look for a marker named "Map_".
        string DungeonType = ObscuredPrefs.GetString("DungeonType");

        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        switch (Type) {
            case "Up":
                ObscuredPrefs.SetInt("DungeonDifficulty_" + DungeonType, ObscuredPrefs.GetInt("DungeonDifficulty_" + DungeonType) + 1);
                // Clamping after writing means a press at the limit writes 6 or -1 and then
                // immediately 5 or 0.
                if (ObscuredPrefs.GetInt("DungeonDifficulty_" + DungeonType) > 5) {
                    ObscuredPrefs.SetInt("DungeonDifficulty_" + DungeonType, 5);
                }
                break;
            case "Down":
                ObscuredPrefs.SetInt("DungeonDifficulty_" + DungeonType, ObscuredPrefs.GetInt("DungeonDifficulty_" + DungeonType) - 1);
                if (ObscuredPrefs.GetInt("DungeonDifficulty_" + DungeonType) < 0) {
                    ObscuredPrefs.SetInt("DungeonDifficulty_" + DungeonType, 0);
                }
                break;
        }

        for (int i = 0; i < 6; i++) {
            SelectMap.transform.Find("Map_" + DungeonType).transform.Find("Difficulty").Find("Skull_" + i).gameObject.SetActive(false);
        }

        // Difficulty d again lights d + 1 skulls, at most six at difficulty 5.
        for (int i = 0; i < ObscuredPrefs.GetInt("DungeonDifficulty_" + DungeonType) + 1; i++) {
            SelectMap.transform.Find("Map_" + DungeonType).transform.Find("Difficulty").Find("Skull_" + i).gameObject.SetActive(true);
        }

        // Rewards depend on the changed difficulty, so the preview is rebuilt and the saved
        // multiplier is reapplied to the new material counts.
        RewardSetting();
        Multy("N");
    }

    /// <summary>
    /// Rebuilds the reward preview: it destroys every object tagged "Reward", then asks the
    /// inventory manager to fill the two item slots and the four material slots.
    /// </summary>
    public void RewardSetting() {
        GameObject[] RewardObj = GameObject.FindGameObjectsWithTag("Reward");
        for (int i = 0; i < RewardObj.Length; i++) {
            Destroy(RewardObj[i]);
        }
        // The item slots are filled through SendMessage, while the material slots call
        // Inventory_Manager_Cntr directly.
        Inventory_Manager.SendMessage("SetRewardItem", "InvRewardItem_1");
        Inventory_Manager.SendMessage("SetRewardItem", "InvRewardItem_2");
        Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().SetRewardMaterial("InvRewardMeterial_1");
        Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().SetRewardMaterial("InvRewardMeterial_2");
        Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().SetRewardMaterial("InvRewardMeterial_3");
        Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().SetRewardMaterial("InvRewardMeterial_4");
    }

    /// <summary>
    /// Sets each princess's Online_YN flag to match her Have_YN flag: "Y" when owned, "N" in every
    /// other case, including a missing value.
    /// </summary>
    public void UnConnectSetting() {
        for (int i = 0; i < Data_Manager_Cntr.PrincessTypes.Length; i++) {
            if (ObscuredPrefs.GetString("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString() + "_Have_YN").Equals("Y")) {
                ObscuredPrefs.SetString("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString() + "_Online_YN", "Y");
            }
            else {
                ObscuredPrefs.SetString("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString() + "_Online_YN", "N");
            }
        }
    }

    /// <summary>
    /// First step of a progress reset: it stores the dungeon type and opens the system manager's
    /// common confirm window with the "ResetDungeon" type.
    /// </summary>
    public void ResetDungeon_Step_1(string DungeonType) {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        ResetDungeonType = DungeonType;
        System_Manager.SendMessage("OpenConfirmCommon", "ResetDungeon");
    }

    /// <summary>
    /// Uses the type stored by ResetDungeon_Step_1; the unlimited dungeon clears its "_Max" count,
    /// every other dungeon its plain clear count.
    /// </summary>
    public void ResetDungeon_Step_2() {
        if (ResetDungeonType.Equals("UNLIMITED")) {
            ObscuredPrefs.SetInt("DungeonClearCount_" + ResetDungeonType + "_Max", 0);
        }
        else {
            ObscuredPrefs.SetInt("DungeonClearCount_" + ResetDungeonType, 0);
        }

        // Reopening the map redraws the sliders and progress texts from the zeroed count and
        // clears the current selection.
        OpenDungeon();
    }

    /// <summary>
    /// Rejects the multiplier with a 3 s red message during the early game or for the unlimited
    /// dungeon; the click clip only plays once both checks pass.
    /// </summary>
    public void ButtonClick_Multy() {
        if (ObscuredPrefs.GetInt("Chapter").Equals(0) && ObscuredPrefs.GetInt("Day") < 100) {
            SMC.BattleMessage(LC.GetText("MULTYCAN"), 3.0f, "Red");
            return;
        }
        if ( ObscuredPrefs.GetString("DungeonType").Equals("UNLIMITED")) {
            SMC.BattleMessage(LC.GetText("UNLIMITED_CANT_USE"), 3.0f, "Red");
            return;
        }
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        // Called without "N", so the multiplier steps up by one.
        Multy();
    }

    /// <summary>
    /// With "N" this only reapplies the saved multiplier; otherwise it steps the multiplier up,
    /// wrapping past Max_Multy_Count back to 1. For example, with a maximum of 3 the sequence is 1,
    /// 2, 3, 1. A fresh save's 0 becomes 1. Nothing happens when no dungeon or "UNLIMITED" is selected.
    /// </summary>
    public void Multy(string Plus_YN = "Y") {
        if (ObscuredPrefs.GetString("DungeonType") != string.Empty && ObscuredPrefs.GetString("DungeonType") != "UNLIMITED") {
            // The count is read before RewardSetting, which rebuilds the preview at base amounts
            // before the multiplier is applied.
            int Cnt = ObscuredPrefs.GetInt("Multy_Count");
            RewardSetting();
            if (Plus_YN != "N") {
                Cnt = ObscuredPrefs.GetInt("Multy_Count") + 1;
            }
            if (Cnt > Data_Manager_Cntr.Max_Multy_Count || Cnt < 1) {
                Cnt = 1;
            }
            ObscuredPrefs.SetInt("Multy_Count", Cnt);
            SelectMap.transform.Find("MapInfo").Find("Button_Multy").Find("Txt_Multy").GetComponent<Text>().text = "X" + Cnt.ToString();
            if (Plus_YN != "N") {
                SMC.BattleMessage(LC.GetText("MULTY_1") + " " + Cnt.ToString() + " " + LC.GetText("MULTYPLE") + " " + LC.GetText("MULTY_2"), 3.0f, "Red");
            }

            // Only material slots, whose SlotName contains "InvRewardMeterial", are scaled; the
            // two item slots keep their counts.
            GameObject[] RewardObj = GameObject.FindGameObjectsWithTag("Reward");
            for (int i = 0; i < RewardObj.Length; i++) {
                if (RewardObj[i].GetComponent<Item_Cntr>().SlotName.IndexOf("InvRewardMeterial") != -1) {
                    // The shown count is parsed as an int and multiplied by the saved multiplier;
                    // for example "3" at X2 becomes "6".
                    RewardObj[i].transform.Find("Txt_Count").GetComponent<Text>().text = (int.Parse(RewardObj[i].transform.Find("Txt_Count").GetComponent<Text>().text) * ObscuredPrefs.GetInt("Multy_Count")).ToString();
                }
            }
        }
    }

    /// <summary>
    /// Resets the six reward slot borders to the "Normal" class colour and destroys every object
    /// tagged "Reward", leaving an empty preview.
    /// </summary>
    public void RemoveReward() {
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardItem_1").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardItem_2").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_1").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_2").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_3").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");
        SelectMap.transform.Find("MapInfo").Find("Reward").Find("InvRewardMeterial_4").Find("Img_Slot").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder("Normal");

        GameObject[] RewardObj = GameObject.FindGameObjectsWithTag("Reward");
        for (int i = 0; i < RewardObj.Length; i++) {
            Destroy(RewardObj[i]);
        }
    }
}

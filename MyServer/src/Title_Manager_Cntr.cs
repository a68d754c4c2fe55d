/*
 * Drives the title screen and the lobby around it: setting up the display and cheat detection,
 * playing the door-and-zoom transition into the lobby, and refreshing the gold, key, day and buff
 * HUD from ObscuredPrefs. Awake caches scene objects by name, and every later method uses those
 * references. Start records the original buff icon positions, applies the market layout, and can
 * jump straight to the lobby through IE_ChangeScene. Otherwise GameStart starts the camera zoom
 * and IE_TitleToLobby, which either opens princess selection or builds the lobby. In the lobby,
 * KeyTimeMinus ticks once a second to refill keys, and purchase callbacks update the stored
 * currencies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.Common;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.Storage;
using UnityEngine.EventSystems;

/// <summary>
/// Hooked into the scene as a MonoBehaviour; most of its public methods are reached from other
/// managers or UI by name (SendMessage, Invoke), so renaming them can silently break callers.
/// </summary>
public class Title_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Scene objects cached once in Awake with GameObject.Find; if a name is missing the field
    /// stays null and the first use of it throws.
    /// </summary>
    GameObject Sound_Manager;

    GameObject UI_Sound_Manager;

    GameObject Inventory_Manager;

    GameObject Chat_Manager;

    GameObject Select_Manager;

    GameObject MainCamera;

    GameObject Team;

    GameObject PositionPoint;

    GameObject FirstLoad;

    /// <summary>
    /// Reused payload for camera messages; it is cleared before each use so keys from an earlier
    /// call cannot collide on Add.
    /// </summary>
    Hashtable ht = new Hashtable();

    /// <summary>
    /// Reused payload for sound messages. It can be cleared and refilled between two SendMessage
    /// calls because SendMessage runs the receiver before returning.
    /// </summary>
    ArrayList arr = new ArrayList();

    /// <summary>
    /// "N" until the lobby dungeon door has played its opening animation once; only OpenBattleDoor
    /// reads or changes it, and it never goes back to "N".
    /// </summary>
    string InDoor_Opened_YN = "N";

    string SmartPass_OK = "N";

    /// <summary>
    /// Holds two local positions captured in Start: slot 0 is where ExpBuff sits and slot 1 is
    /// where BehaviorBuff sits. CheckPotionBuff indexes into it, so Start must have run first.
    /// </summary>
    private ArrayList arrPotionBuffPosition = new ArrayList();

    private void Awake()
    {
        Sound_Manager = GameObject.Find("Sound_Manager");

        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");

        Inventory_Manager = GameObject.Find("Inventory_Manager");

        Chat_Manager = GameObject.Find("Chat_Manager");

        Select_Manager = GameObject.Find("Select_Manager");

        MainCamera = GameObject.Find("MainCamera");

        Team = GameObject.Find("Team");

        PositionPoint = GameObject.Find("PositionPoint");

        // Global runtime settings: cap at 60 fps, keep the screen awake, accept only single
        // touches, and keep running when the app loses focus.
        Application.targetFrameRate = 60;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Input.multiTouchEnabled = false;

        Application.runInBackground = true;

        // A broken sandbox quits the app at once, before cheat detection is even started.
        if (Application.sandboxType == ApplicationSandboxType.SandboxBroken)
        {
            GetOut();
        }

        // GetOut is the detection callback, so a detected tamper of obscured values also ends the
        // app.
        ObscuredCheatingDetector.StartDetection(GetOut);
    }

    private void GetOut()
    {
        Application.Quit();
    }

    private void Start()
    {
        // Resets TeamType to "A" on every start, overwriting any saved value.
        ObscuredPrefs.SetString("TeamType", "A");

        arr.Clear();

        arr.Add("First_Load");

        Sound_Manager.SendMessage("CallClip", arr);

        arr.Clear();

        arr.Add("First_Load");

        UI_Sound_Manager.SendMessage("CallClip", arr);

        // Turns on the system black overlay and fades its alpha to 0 over one second, revealing
        // the title screen.
        GameObject.Find("CanvasSystem").transform.Find("Black").gameObject.SetActive(true);

        GameObject.Find("CanvasSystem").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 0), 1f).SetEase(Ease.OutExpo);

        GameObject.Find("CanvasBack").transform.Find("CameraMove").gameObject.SetActive(false);

        GameObject.Find("CanvasMain").transform.Find("Global").gameObject.SetActive(true);

        GameObject.Find("CanvasInv").transform.Find("Gold").gameObject.SetActive(false);

        GameObject.Find("CanvasInv").transform.Find("Key").gameObject.SetActive(false);

        GameObject.Find("CanvasInv").transform.Find("Day").gameObject.SetActive(false);

        // Captures the buff icons' layout positions before they are hidden; CheckPotionBuff later
        // reuses these slots to pack visible buffs left.
        arrPotionBuffPosition.Add(GameObject.Find("CanvasInv").transform.Find("Buff").Find("ExpBuff").localPosition);

        arrPotionBuffPosition.Add(GameObject.Find("CanvasInv").transform.Find("Buff").Find("BehaviorBuff").localPosition);

        GameObject.Find("CanvasInv").transform.Find("Key").gameObject.SetActive(false);

        GameObject.Find("CanvasInv").transform.Find("Buff").Find("ExpBuff").gameObject.SetActive(false);

        GameObject.Find("CanvasInv").transform.Find("Buff").Find("BehaviorBuff").gameObject.SetActive(false);

        // Applies the lobby skin once for every princess type in Data_Manager_Cntr.PrincessTypes.
        for (int i = 0; i < Data_Manager_Cntr.PrincessTypes.Length; i++)
        {
            Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().ChangeLobbySkin(Data_Manager_Cntr.PrincessTypes[i].ToString());
        }

        // Market layout must be applied before the optional lobby jump below, because that path
        // hides some of the menu buttons MarketSetting may have enabled.
        MarketSetting(Data_Manager_Cntr.Market);

        // A TargetScene of "Main" skips the title and goes straight to the lobby; the key is
        // cleared first so the jump happens only once per request.
        if (ObscuredPrefs.GetString("TargetScene").Equals("Main"))
        {
            ObscuredPrefs.SetString("TargetScene", string.Empty);

            StartCoroutine("IE_ChangeScene", "Lobby");
        }
    }

    /// <summary>
    /// Credits a completed purchase by product id. A null or unknown id changes nothing except
    /// refreshing the gold label. For example "gold_55" with 100 stored gold saves 155 and shows
    /// "155".
    /// </summary>
    public void PurchaseSuccess (string Type)
    {
        if (Type != null)
        {
            switch (Type)
            {
                case "gold_10":
                    ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 10);
                    break;
                case "gold_55":
                    ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 55);
                    break;
                case "gold_115":
                    ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 115);
                    break;
                case "gold_235":
                    ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 235);
                    break;
                case "gold_355":
                    ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 355);
                    break;
                // This product grants 50 gold, sets the RemoveAD flag, and switches the shop to
                // the ETC tab after one second through ChangeShopTab_Slow.
                case "no_ad":
                    ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 50);
                    ObscuredPrefs.SetString("RemoveAD", "Y");
                    Invoke("ChangeShopTab_Slow", 1f);
                    break;
                case "behavior_1":
                    ObscuredPrefs.SetString("AllBehavior", "Y");
                    Invoke("ChangeShopTab_Slow", 1f);
                    break;
                // Key packs update the key label right away, because that label is not part of the
                // shared gold refresh at the end.
                case "key_10":
                    ObscuredPrefs.SetInt("Key", ObscuredPrefs.GetInt("Key") + 10);
                    GameObject.Find("CanvasInv").transform.Find("Key").Find("Txt_Key").GetComponent<Text>().text = ObscuredPrefs.GetInt("Key").ToString();
                    break;
                case "key_20":
                    ObscuredPrefs.SetInt("Key", ObscuredPrefs.GetInt("Key") + 20);
                    GameObject.Find("CanvasInv").transform.Find("Key").Find("Txt_Key").GetComponent<Text>().text = ObscuredPrefs.GetInt("Key").ToString();
                    break;
                case "key_30":
                    ObscuredPrefs.SetInt("Key", ObscuredPrefs.GetInt("Key") + 30);
                    GameObject.Find("CanvasInv").transform.Find("Key").Find("Txt_Key").GetComponent<Text>().text = ObscuredPrefs.GetInt("Key").ToString();
                    break;
            }
        }

        // Always runs, even when Type is null, so the gold label matches storage after any call.
        GameObject.Find("CanvasInv").transform.Find("Gold").Find("Txt_Gold").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gold").ToString();
    }

    public void ChangeShopTab_Slow ()
    {
        Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().ChangeShopTab("ETC");
    }

    /// <summary>
    /// Started by GameStart. It swaps the title for the lobby behind an opaque overlay, then either
    /// opens princess selection or builds the lobby HUD, and finally fades the overlay out.
    /// </summary>
    private IEnumerator IE_TitleToLobby()
    {
        // Raycast blocking on the black image stops UI clicks during the transition; it is
        // released after the one-second wait below.
        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().raycastTarget = true;

        // Five seconds equals the InTime that GameStart passes to LongZoom, so changing one
        // without the other shifts when the title is swapped relative to the zoom.
        yield return new WaitForSeconds(5f);

        Singleton<MemoryManager>.Instance.OnMemoryClear();

        GameObject.Find("BG").transform.Find("Title").gameObject.SetActive(false);

        GameObject.Find("BG").transform.Find("Lobby").gameObject.SetActive(true);

        GameObject.Find("Menu").transform.Find("MenuObject").gameObject.SetActive(true);

        // Overlay forced fully opaque before the pause so the lobby swap and the HUD setup below
        // are not seen.
        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().color = new Color32(25, 20, 23, 255);

        yield return new WaitForSeconds(1f);

        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().raycastTarget = false;

        // Set to "Y" if any princess type has its Princess_<type>_Have_YN key set to "Y"; the loop
        // does not stop at the first match, but the result is the same.
        string StartPrincessHave_YN = "N";

        for (int i = 0; i < Data_Manager_Cntr.PrincessTypes.Length; i++)
        {
            if (ObscuredPrefs.GetString("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString() + "_Have_YN").Equals("Y"))
            {
                StartPrincessHave_YN = "Y";
            }
        }

        // With no owned princess, only the selection screen opens; the HUD, key timer, tutorial
        // hints, story and lobby positions are all skipped.
        if (StartPrincessHave_YN.Equals("N"))
        {
            Select_Manager.SendMessage("OpenSelectPrincess");
        }
        else
        {
            GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Option").gameObject.SetActive(true);
            // Gold HUD is never shown for market "S"; MarketSetting treats that market differently
            // in the same way.
            if (!Data_Manager_Cntr.Market.Equals("S"))
            {
                GameObject.Find("CanvasInv").transform.Find("Gold").gameObject.SetActive(true);
                GameObject.Find("CanvasInv").transform.Find("Gold").Find("Txt_Gold").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gold").ToString();
            }
            GameObject.Find("CanvasInv").transform.Find("Day").gameObject.SetActive(true);
            GameObject.Find("CanvasInv").transform.Find("Day").Find("Txt_Day").GetComponent<Text>().text = "Day " + ObscuredPrefs.GetInt("Day").ToString();
            // CancelInvoke before InvokeRepeating keeps a single key timer running; without it, a
            // second timer would subtract two seconds per real second.
            if (Data_Manager_Cntr.KeyOnOff.Equals("Y"))
            {
                CancelInvoke("KeyTimeMinus");
                InvokeRepeating("KeyTimeMinus", 0f, 1f);
            }
            CheckPotionBuff();
            GameObject.Find("CanvasBack").transform.Find("CameraMove").gameObject.SetActive(true);
            // These menu buttons are hidden in the lobby whatever MarketSetting enabled for the
            // market.
            GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_SmartPass").gameObject.SetActive(false);
            GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_LearderBoard").gameObject.SetActive(false);
            GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Achievement").gameObject.SetActive(false);
            GameObject.Find("CanvasMain").transform.Find("Global").gameObject.SetActive(false);

            LobbyPositionSetting();

            // Click hints on the dungeon door and on Princess_A appear only when Day is 1 and
            // Chapter is 0, and are hidden in every other state.
            if (ObscuredPrefs.GetInt("Day").Equals(1) && ObscuredPrefs.GetInt("Chapter").Equals(0))
            {
                GameObject.Find("Menu").transform.Find("MenuObject").Find("DungeonDoor").Find("Canvas").Find("Txt_Click").gameObject.SetActive(true);
                Team.transform.Find("Princess_A").Find("Canvas").Find("Txt_Click").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Menu").transform.Find("MenuObject").Find("DungeonDoor").Find("Canvas").Find("Txt_Click").gameObject.SetActive(false);
                Team.transform.Find("Princess_A").Find("Canvas").Find("Txt_Click").gameObject.SetActive(false);
            }

            Chat_Manager.GetComponent<Chat_Manager_Cntr>().Story(ObscuredPrefs.GetInt("Day").ToString(), "Lobby");
        }

        // Fades the overlay out over 0.5 seconds on both branches, including the
        // princess-selection one.
        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 0), 0.5f).SetEase(Ease.InExpo);

        // The GPGS login is skipped for market "S", matching the hidden gold and option buttons.
        if (!Data_Manager_Cntr.Market.Equals("S"))
        {
            GameObject.Find("GPGS").GetComponent<GPGS>().LogIn();
        }
    }

    /// <summary>
    /// Only "Lobby" is handled; any other Type finishes without changes. The lobby setup matches
    /// IE_TitleToLobby but has no princess ownership check, no tutorial hints and no login, and it
    /// also hides the CanvasMain title.
    /// </summary>
    private IEnumerator IE_ChangeScene(string Type)
    {
        switch (Type)
        {
            case "Lobby":

                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Option").gameObject.SetActive(true);
                if (!Data_Manager_Cntr.Market.Equals("S"))
                {
                    GameObject.Find("CanvasInv").transform.Find("Gold").gameObject.SetActive(true);
                    GameObject.Find("CanvasInv").transform.Find("Gold").Find("Txt_Gold").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gold").ToString();
                }
                GameObject.Find("CanvasInv").transform.Find("Day").gameObject.SetActive(true);
                // This label uses "DAY " while IE_TitleToLobby writes "Day ", so the text depends
                // on which path reached the lobby.
                GameObject.Find("CanvasInv").transform.Find("Day").Find("Txt_Day").GetComponent<Text>().text = "DAY " + ObscuredPrefs.GetInt("Day").ToString();
                if (Data_Manager_Cntr.KeyOnOff.Equals("Y"))
                {
                    CancelInvoke("KeyTimeMinus");
                    InvokeRepeating("KeyTimeMinus", 0f, 1f);
                }
                CheckPotionBuff();
                GameObject.Find("CanvasBack").transform.Find("CameraMove").gameObject.SetActive(true);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_SmartPass").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_LearderBoard").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Achievement").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("Global").gameObject.SetActive(false);

                LobbyPositionSetting();

                GameObject.Find("BG").transform.Find("Title").gameObject.SetActive(false);

                GameObject.Find("CanvasMain").transform.Find("Title").gameObject.SetActive(false);

                GameObject.Find("BG").transform.Find("Lobby").gameObject.SetActive(true);

                GameObject.Find("Menu").transform.Find("MenuObject").gameObject.SetActive(true);

                // Overlay set opaque and faded straight out over 0.5 seconds, with no waiting
                // period before it.
                GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().color = new Color32(25, 20, 23, 255);

                GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 0), 0.5f).SetEase(Ease.InExpo);

                Chat_Manager.GetComponent<Chat_Manager_Cntr>().Story(ObscuredPrefs.GetInt("Day").ToString(), "Lobby");
                break;
        }

        // A zero-second wait so the method still has a yield and compiles as a coroutine; all its
        // work happens before that yield.
        yield return new WaitForSeconds(0f);
    }

        /// <summary>
        /// The first call plays the door animation and sound, then opens the dungeon 1.5 seconds
        /// later through Invoke_OpenMapSlow. Every later call opens the dungeon immediately.
        /// </summary>
        public void OpenBattleDoor()
    {
        if (InDoor_Opened_YN.Equals("N"))
        {
            InDoor_Opened_YN = "Y";

            GameObject.Find("Menu").transform.Find("MenuObject").Find("DungeonDoor").Find("InDoor").GetComponent<Animator>().SetTrigger("Open");

            arr.Clear();

            arr.Add("InDoor_Open");

            Sound_Manager.SendMessage("CallClip", arr);

            // The delayed call is made by name, so Invoke_OpenMapSlow must stay public and keep
            // its exact name.
            Invoke("Invoke_OpenMapSlow", 1.5f);
        }
        else
        {
            Select_Manager.SendMessage("OpenDungeon");
        }
    }

    public void Invoke_OpenBatchSlow ()
    {
        Inventory_Manager.SendMessage("OpenBatch");
    }

    public void Invoke_OpenMapSlow ()
    {
        Select_Manager.SendMessage("OpenDungeon");
    }

    /// <summary>
    /// Starts IE_ShowBlack by name; a second call while one is running starts an overlapping fade.
    /// </summary>
    public void ShowBlack(float ShowTime)
    {
        StartCoroutine("IE_ShowBlack", ShowTime);
    }

    /// <summary>
    /// Fades the overlay from clear to opaque over half of ShowTime, then back to clear over the
    /// other half. For example, ShowTime 2 gives one second in and one second out.
    /// </summary>
    private IEnumerator IE_ShowBlack(float ShowTime)
    {                        
        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().color = new Color32(25, 20, 23, 0);
        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 255), ShowTime * 0.5f).SetEase(Ease.OutExpo);

        yield return new WaitForSeconds(ShowTime * 0.5f);

        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 0), ShowTime * 0.5f).SetEase(Ease.OutExpo);

        yield return new WaitForSeconds(ShowTime * 0.5f);
    }

    /// <summary>
    /// Shows each Team child named Princess_&lt;type&gt; whose Have_YN is "Y" and hides the rest;
    /// unlike LobbyPositionSetting it ignores the Online_YN flag.
    /// </summary>
    public void CheckHavePrincess()
    {
        for (int i = 0; i < Data_Manager_Cntr.PrincessTypes.Length; i++)
        {
            if (ObscuredPrefs.GetString("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString() + "_Have_YN").Equals("Y"))
            {
                GameObject.Find("Team").transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Team").transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Lays out the lobby team. Each princess that is both owned and online takes the next
    /// PositionPoint slot, starting at PrincessPosition_1, and all others are hidden. A princess
    /// that fails either check does not use up a slot.
    /// </summary>
    public void LobbyPositionSetting()
    {
        Select_Manager.GetComponent<Select_Manager_Cntr>().UnConnectSetting();

        // Lobby camera zoom is fixed at an orthographic size of 6.5 whenever the lobby is laid
        // out.
        MainCamera.GetComponent<Camera>().orthographicSize = 6.5f;

        int NowIndex = 1;

        for (int i = 0; i < Data_Manager_Cntr.PrincessTypes.Length; i++)
        {
            if (ObscuredPrefs.GetString("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString() + "_Have_YN").Equals("Y")
                && ObscuredPrefs.GetString("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString() + "_Online_YN").Equals("Y"))
            {
                Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).position = PositionPoint.transform.Find("PrincessPosition_" + NowIndex).position;
                Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).localScale = new Vector3(1f, 1f, 1f);
                // Sorting order depends on the slot, not the princess. Slots 3, 6 and 8 get the
                // highest values (60 to 62) and slots 9 and 11 the lowest (49). Past slot 12 the
                // sorting order is left unchanged.
                switch (NowIndex)
                {
                    case 1:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 50;
                        break;
                    case 2:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 40;
                        break;
                    case 3:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 60;
                        break;
                    case 4:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 51;
                        break;
                    case 5:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 41;
                        break;
                    case 6:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 61;
                        break;
                    case 7:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 52;
                        break;
                    case 8:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 62;
                        break;
                    case 9:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 49;
                        break;
                    case 10:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 50;
                        break;
                    case 11:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 49;
                        break;
                    case 12:
                        Team.transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 51;
                        break;
                }
                NowIndex++;
                GameObject.Find("Team").transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Team").transform.Find("Princess_" + Data_Manager_Cntr.PrincessTypes[i].ToString()).gameObject.SetActive(false);
            }
        }
    }

    public void CancelInvokeKeyTimeMinus()
    {
        CancelInvoke("KeyTimeMinus");
    }

    /// <summary>
    /// Called once a second while keys are on. At or above KeyMax the timer is frozen. Otherwise it
    /// counts down, and at 0 it adds one key and resets to Data_Manager_Cntr.KeyTime. Example: Key
    /// 3, KeyTime 0, KeyMax 5 gives Key 4 and a full timer.
    /// </summary>
    public void KeyTimeMinus ()
    {
        if (ObscuredPrefs.GetInt("Key") >= Data_Manager_Cntr.KeyMax)
        {

        }
        else if (ObscuredPrefs.GetInt("KeyTime") > 0)
        {
            ObscuredPrefs.SetInt("KeyTime", ObscuredPrefs.GetInt("KeyTime") - 1);
        }
        else
        {
            ObscuredPrefs.SetInt("KeyTime", Data_Manager_Cntr.KeyTime);
            ObscuredPrefs.SetInt("Key", ObscuredPrefs.GetInt("Key") + 1);
        }

        // Refreshes the key HUD on every tick, including ticks where nothing changed.
        CheckKeyTime();
    }

    /// <summary>
    /// Shows the key count and the countdown, hiding the countdown at or above KeyMax. When
    /// KeyOnOff is not "Y", the whole key panel is hidden.
    /// </summary>
    public void CheckKeyTime ()
    {
        if (Data_Manager_Cntr.KeyOnOff.Equals("Y"))
        {
            if (ObscuredPrefs.GetInt("Key") >= Data_Manager_Cntr.KeyMax)
            {
                GameObject.Find("CanvasInv").transform.Find("Key").Find("Txt_Time").gameObject.SetActive(false);
            }
            else
            {
                // Minutes and seconds come from integer division and remainder without zero
                // padding, so 125 seconds shows as "2 : 5".
                GameObject.Find("CanvasInv").transform.Find("Key").Find("Txt_Time").GetComponent<Text>().text = Mathf.FloorToInt(ObscuredPrefs.GetInt("KeyTime") / 60).ToString() + " : " + Mathf.FloorToInt(ObscuredPrefs.GetInt("KeyTime") % 60).ToString();
                GameObject.Find("CanvasInv").transform.Find("Key").Find("Txt_Time").gameObject.SetActive(true);
            }

            GameObject.Find("CanvasInv").transform.Find("Key").Find("Txt_Key").GetComponent<Text>().text = ObscuredPrefs.GetInt("Key").ToString();
            GameObject.Find("CanvasInv").transform.Find("Key").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("CanvasInv").transform.Find("Key").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows a buff icon for each buff with time left and packs them into the saved slots. ExpBuff
    /// always keeps its own position, while BehaviorBuff moves to slot 0 when ExpBuff is hidden and
    /// to slot 1 when it is shown.
    /// </summary>
    public void CheckPotionBuff ()
    {
        int NowIndex = 0;

        if (ObscuredPrefs.GetInt("ExpBuffTime") > 0)
        {
            // The icon sprite is loaded from Resources/Sprite/Item/Potion by the stored
            // ExpBuffType name; a missing name leaves the sprite null.
            GameObject.Find("CanvasInv").transform.Find("Buff").Find("ExpBuff").Find("Img_BuffType").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Potion/" + ObscuredPrefs.GetString("ExpBuffType"));

            GameObject.Find("CanvasInv").transform.Find("Buff").Find("ExpBuff").Find("Txt_Time").GetComponent<Text>().text = Mathf.FloorToInt(ObscuredPrefs.GetInt("ExpBuffTime") / 60).ToString() + " : " + Mathf.FloorToInt(ObscuredPrefs.GetInt("ExpBuffTime") % 60).ToString();

            GameObject.Find("CanvasInv").transform.Find("Buff").Find("ExpBuff").gameObject.SetActive(true);

            NowIndex ++;
        }
        else
        {
            GameObject.Find("CanvasInv").transform.Find("Buff").Find("ExpBuff").gameObject.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("BehaviorBuffTime") > 0)
        {
            GameObject.Find("CanvasInv").transform.Find("Buff").Find("BehaviorBuff").Find("Img_BuffType").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Potion/" + ObscuredPrefs.GetString("BehaviorBuffType"));

            GameObject.Find("CanvasInv").transform.Find("Buff").Find("BehaviorBuff").Find("Txt_Time").GetComponent<Text>().text = Mathf.FloorToInt(ObscuredPrefs.GetInt("BehaviorBuffTime") / 60).ToString() + " : " + Mathf.FloorToInt(ObscuredPrefs.GetInt("BehaviorBuffTime") % 60).ToString();

            // NowIndex is 0 or 1 here, matching the two positions stored in Start.
            GameObject.Find("CanvasInv").transform.Find("Buff").Find("BehaviorBuff").localPosition = (Vector3)arrPotionBuffPosition[NowIndex];

            GameObject.Find("CanvasInv").transform.Find("Buff").Find("BehaviorBuff").gameObject.SetActive(true);

            NowIndex++;
        }
        else
        {
            GameObject.Find("CanvasInv").transform.Find("Buff").Find("BehaviorBuff").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles menu, option and shop elements for the given market code. "S" hides the merchant,
    /// save/load, login, help and language controls and shows SmartPass. "G" shows the leaderboard
    /// and achievements. "I" hides save/load and sets shop price labels. Any other code skips the
    /// switch.
    /// </summary>
    public void MarketSetting (string MarketType)
    {
        switch (MarketType)
        {
            case "S":
                GameObject.Find("Menu").transform.Find("MenuObject").Find("Merchant").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_SmartPass").gameObject.SetActive(true);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_LearderBoard").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Achievement").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Txt_SaveLoad").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Save").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Load").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Txt_GPGS").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_LearderBoard").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Achievement").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Help").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Lang_1").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("Global").Find("Button_Lang_Open").gameObject.SetActive(false);
                break;
            case "G":
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_SmartPass").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_LearderBoard").gameObject.SetActive(true);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Achievement").gameObject.SetActive(true);
                break;
            case "I":
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_SmartPass").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_LearderBoard").gameObject.SetActive(false);
                GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Achievement").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Txt_SaveLoad").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Save").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Load").gameObject.SetActive(false);
                GameObject.Find("CanvasOption").transform.Find("Option").Find("Button_Achievement").gameObject.SetActive(false);

                GameObject NowProduct = GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Product").gameObject;

                // Price labels are chosen by the saved Lang value: "KO" and "JP" have their own
                // texts and every other value, including empty, uses the default set.
                switch (ObscuredPrefs.GetString("Lang"))
                {
                    case "KO":
                        NowProduct.transform.Find("Product_11").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "1,200 원";
                        NowProduct.transform.Find("Product_12").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "5,900 원";
                        NowProduct.transform.Find("Product_13").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "11,000 원";
                        NowProduct.transform.Find("Product_14").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "22,000 원";
                        NowProduct.transform.Find("Product_15").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "32,000 원";
                        GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_301").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "3,900 원";
                        GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_302").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "3,900 원";
                        break;
                    case "JP":
                        NowProduct.transform.Find("Product_11").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "120 ¥";
                        NowProduct.transform.Find("Product_12").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "600 ¥";
                        NowProduct.transform.Find("Product_13").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "1,080 ¥";
                        NowProduct.transform.Find("Product_14").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "2,200 ¥";
                        NowProduct.transform.Find("Product_15").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "3,100 ¥";
                        GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_301").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "360 ¥";
                        GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_302").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "360 ¥";
                        break;
                    default:
                        NowProduct.transform.Find("Product_11").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "0.99 USD";
                        NowProduct.transform.Find("Product_12").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "4.99 USD";
                        NowProduct.transform.Find("Product_13").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "8.99 USD";
                        NowProduct.transform.Find("Product_14").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "17.99 USD";
                        NowProduct.transform.Find("Product_15").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "25.99 USD";
                        GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_301").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "2.99 USD";
                        GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_302").Find("Button").Find("Txt_Price").GetComponent<Text>().text = "2.99 USD";
                        break;
                }
                break;
        }

        // Regardless of market, Product_301 is hidden unless Data_Manager_Cntr.Free is "Y".
        if (!Data_Manager_Cntr.Free.Equals("Y"))
        {
            GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("ETC").Find("Product_301").gameObject.SetActive(false);
        }


        // KeyOnOff "N" removes the key tab button and the key product list; any other value leaves
        // them as they are.
        if (Data_Manager_Cntr.KeyOnOff.Equals("N"))
        {
            GameObject.Find("CanvasShop").transform.Find("Shop").Find("Button_Key").gameObject.SetActive(false);
            GameObject.Find("CanvasShop").transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content").Find("Key").gameObject.SetActive(false);
        }
        else
        {

        }
    }

    /// <summary>
    /// Entry from the title screen: opens the gate animation with a sound, hides the title UI, asks
    /// the camera to zoom with the ht parameters, and starts IE_TitleToLobby.
    /// </summary>
    public void GameStart ()
    {
        GameObject.Find("BG").transform.Find("Title").Find("Gate").Find("InDoor").GetComponent<Animator>().SetTrigger("Open");

        arr.Clear();

        arr.Add("Door_Open");

        Sound_Manager.SendMessage("CallClip", arr);

        GameObject.Find("CanvasMain").transform.Find("Title").gameObject.SetActive(false);

        ht.Clear();

        // LongZoom receives the target Position, InSize 0.5, a 5-second InTime and a 1-second
        // OutTime. The InTime must stay in step with the first wait in IE_TitleToLobby.
        ht.Add("Position", new Vector3(0f, 0f, -1000f));

        ht.Add("InSize", 0.5f);

        ht.Add("InTime", 5f);

        ht.Add("OutTime", 1f);

        MainCamera.SendMessage("LongZoom", ht);

        StartCoroutine("IE_TitleToLobby");
    }
}

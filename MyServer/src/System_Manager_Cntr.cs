/*
 * Runs the game's system overlay on the "CanvasSystem" canvas: the exit prompt, timed battle and
 * wave messages, and one shared yes/no confirmation dialog. Awake caches scene objects by name,
 * and the other methods find canvas children by path each time they run. OpenConfirmCommon records
 * a type string, and ConfirmCommon later reads it to choose which manager gets a "_Step_2"
 * SendMessage, so the second call depends on the first. Each button response first sends a
 * click-sound name to the sound manager through one reused list. Opening the exit prompt sets
 * Time.timeScale to zero, and closing it sets it back to one.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class System_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// These scene references are resolved once in Awake and are then used only as SendMessage
    /// targets.
    /// </summary>
    private GameObject Inventory_Manager;
    private GameObject Select_Manager;
    private GameObject UI_Sound_Manager;
    private GameObject Lang_Manager;
    /// <summary>
    /// Localised text source: OpenConfirmCommon passes it a key for each confirmation type and
    /// shows the returned string.
    /// </summary>
    private Lang_Manager_Cntr LC;


    /// <summary>
    /// Root of every UI panel this class toggles; children such as "Confirm_Exit", "Message" and
    /// "Confirm_Common" are looked up under it on each use.
    /// </summary>
    private GameObject CanvasSystem;
    /// <summary>
    /// Single argument list for "CallClip" messages, shared by every sound call; it is cleared
    /// before each use so the receiver gets exactly one clip name.
    /// </summary>
    private ArrayList arr = new ArrayList();

    /// <summary>
    /// Set by OpenConfirmCommon and cleared by CloseConfirmCommon; ConfirmCommon branches on it, so
    /// an empty or unmatched value makes a confirm do nothing but close the dialog.
    /// </summary>
    [HideInInspector]
    public string ConfirmCommonType;

    /// <summary>
    /// Each lookup is by exact object name, and GameObject.Find only returns active objects, so
    /// every manager and the canvas must be active in the scene when this runs.
    /// </summary>
    void Awake()
    {
        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
        Inventory_Manager = GameObject.Find("Inventory_Manager");
        Select_Manager = GameObject.Find("Select_Manager");
        // Lang_Manager is dereferenced at once, so this line throws if that object is absent,
        // while the other lookups just leave a null field.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
        CanvasSystem = GameObject.Find("CanvasSystem");
    }
         
    /// <summary>
    /// Escape toggles the exit prompt: it closes the prompt if it is showing and opens it
    /// otherwise, and that also resumes or pauses time.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (CanvasSystem.transform.Find("Confirm_Exit").gameObject.activeSelf)
            {
                CloseExitConfirmWindow();
            }
            else
            {
                OpenExitConfirmWindow();
            }
        }
    }
    /// <summary>
    /// UI entry point for quitting: it plays the confirm click clip and then quits without asking
    /// again.
    /// </summary>
    public void ButtonClick_ExitGame()
    {
        arr.Clear();
        arr.Add("ButtonClick_1");
        // SendMessage calls CallClip on every script attached to the sound manager object, passing
        // the list as its single argument.
        UI_Sound_Manager.SendMessage("CallClip", arr);
        ExitGame();
    }

    /// <summary>
    /// Application.Quit has no effect when running inside the Unity editor, only in a built player.
    /// </summary>
    public void ExitGame()
    {
        Application.Quit();
    }

    //종료 창
    public void OpenExitConfirmWindow()
    {
        // A timeScale of zero freezes scaled time, so Invoke timers such as the message auto-close
        // also stop until CloseExitConfirmWindow sets it back to 1.
        Time.timeScale = 0;
        CanvasSystem.transform.Find("Confirm_Exit").gameObject.SetActive(true);
    }

    /// <summary>
    /// Cancel button handler: it plays the second click clip, then does the same close that Escape
    /// does.
    /// </summary>
    public void ButtonClick_CloseExitConfirmWindow()
    {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        CloseExitConfirmWindow();
    }

    /// <summary>
    /// Sets timeScale back to 1 without restoring any earlier value, so any other slow-motion or
    /// pause state is also cleared.
    /// </summary>
    public void CloseExitConfirmWindow()
    {
        Time.timeScale = 1;
        CanvasSystem.transform.Find("Confirm_Exit").gameObject.SetActive(false);
    }

    //전투 메세지 창들
    public void BattleMessage(string Message, float Duration, string TextColor = "White")
    {
        // Cancels every pending CloseMessage call, including one scheduled by WaveMessage, so a
        // new battle message restarts its timer instead of being hidden early by an old one.
        CancelInvoke("CloseMessage");
        CanvasSystem.transform.Find("Message").Find("Txt_Message").GetComponent<Text>().text = Message;

        // Only these four names change the colour; any other string leaves the colour from the
        // previous message in place.
        switch (TextColor)
        {
            case ("White"):
                CanvasSystem.transform.Find("Message").Find("Txt_Message").GetComponent<Text>().color = Color.white;
                break;
            case ("Black"):
                CanvasSystem.transform.Find("Message").Find("Txt_Message").GetComponent<Text>().color = Color.black;
                break;
            case ("Yellow"):
                CanvasSystem.transform.Find("Message").Find("Txt_Message").GetComponent<Text>().color = Color.yellow;
                break;
            case ("Red"):
                CanvasSystem.transform.Find("Message").Find("Txt_Message").GetComponent<Text>().color = Color.red;  //커스텀 색상을 쓰려면 http://answers.unity3d.com/questions/1130829/hexadecimal-colors-in-c-script-unity-reload-able.html참조.
                break;

        }
        CanvasSystem.transform.Find("Message").gameObject.SetActive(true);
        // Duration is in scaled seconds; for example, BattleMessage("Hit", 2f) hides the panel two
        // seconds later unless another BattleMessage call cancels that timer first.
        Invoke("CloseMessage", Duration);
    }

    /// <summary>
    /// Shows the wave banner with no colour option, and it does not cancel earlier timers, so a
    /// CloseMessage that is already pending can hide it before Duration ends.
    /// </summary>
    public void WaveMessage(string Message, float Duration)
    {
        CanvasSystem.transform.Find("Message_Wave").Find("Txt_Message").GetComponent<Text>().text = Message;
        CanvasSystem.transform.Find("Message_Wave").gameObject.SetActive(true);
        Invoke("CloseMessage", Duration);
    }

    /// <summary>
    /// Hides both message panels together, whichever one the timer was set for, so the first timer
    /// to fire clears the battle message and the wave banner.
    /// </summary>
    public void CloseMessage()
    {
        CanvasSystem.transform.Find("Message").gameObject.SetActive(false);
        // The wave panel is checked for null before use, but "Message" is not, so only the wave
        // panel may be absent from the canvas.
        if (CanvasSystem.transform.Find("Message_Wave") != null)
        {
            CanvasSystem.transform.Find("Message_Wave").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the shared confirmation dialog; several types share a localisation key, for example
    /// ExpPotion and BehaviorPotion both use "CONFIRM_BUY".
    /// </summary>
    public void OpenConfirmCommon(string Type)
    {
        // The type must be stored before the dialog is shown, because ConfirmCommon reads this
        // field when the player answers.
        ConfirmCommonType = Type;
        switch (ConfirmCommonType)
        {
            case ("ExpPotion"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_BUY");
                break;

            case ("BehaviorPotion"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_BUY");
                break;

            case ("Skin"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_BUY_SHORT");
                break;

            case ("ThrowItem"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_THROW");
                break;

            case ("ThrowItem_Reward"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_THROW");
                break;

            case ("ThrowItem_Princess"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_THROW");
                break;

            case ("ThrowAll"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_THROW_ALL");
                break;

            case ("StatReset"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_STAT_RESET");
                break;

            case ("ResetDungeon"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_DUNGEON_RESET");
                break;

            case ("LoadFromCloud"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_DATA_LOAD");
                break;

            case ("SaveToCloud"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("CONFIRM_DATA_SAVE");
                break;
            case ("SaveToServer"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("SAVINGTOSERVER");
                break;
            case ("LoadFromServer"):
                CanvasSystem.transform.Find("Confirm_Common").Find("Txt_Confirm").GetComponent<Text>().text = LC.GetText("LOADINGFROMSERVER");
                break;

        }
        // The dialog is shown even for an unknown type, and the label then keeps whatever text it
        // had before.
        CanvasSystem.transform.Find("Confirm_Common").gameObject.SetActive(true);
    }

    /// <summary>
    /// Clearing the type means a second answer after closing matches no case and triggers nothing.
    /// </summary>
    public void CloseConfirmCommon()
    {
        ConfirmCommonType = string.Empty;
        CanvasSystem.transform.Find("Confirm_Common").gameObject.SetActive(false);
    }

    /// <summary>
    /// YN must be exactly "Y" (case-sensitive) to go ahead; any other value, including "y", counts
    /// as No and only plays the cancel click.
    /// </summary>
    public void ConfirmCommon(string YN)
    {        
        // Each confirmed type is routed to its owner: inventory actions go to Inventory_Manager,
        // the dungeon reset goes to Select_Manager, and cloud and server save or load go to
        // objects found by name at the time of the call.
        switch (ConfirmCommonType)
        {
            case ("ExpPotion"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    // Purchase types share one follow-up message, so the inventory side must
                    // already know which product is pending.
                    Inventory_Manager.SendMessage("BuyProduct_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("BehaviorPotion"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Inventory_Manager.SendMessage("BuyProduct_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("Skin"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Inventory_Manager.SendMessage("BuyProduct_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("ThrowItem"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Inventory_Manager.SendMessage("ThrowItem_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("ThrowItem_Reward"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Inventory_Manager.SendMessage("ThrowItem_Reward_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("ThrowItem_Princess"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Inventory_Manager.SendMessage("ThrowItem_Princess_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("ThrowAll"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Inventory_Manager.SendMessage("ThrowAll_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("StatReset"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Inventory_Manager.SendMessage("StatReset_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("ResetDungeon"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    Select_Manager.SendMessage("ResetDungeon_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("LoadFromCloud"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    // "GPGS" is looked up at confirm time rather than cached, so it only has to
                    // exist and be active when the player confirms.
                    GameObject.Find("GPGS").SendMessage("LoadFromCloud_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;

            case ("SaveToCloud"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    GameObject.Find("GPGS").SendMessage("SaveToCloud_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;
            case ("SaveToServer"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    // Server_Manager is also found at call time; if it is missing or inactive,
                    // Find returns null and this call throws before the dialog closes.
                    GameObject.Find("Server_Manager").SendMessage("SaveGameToMyServer_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;
            case ("LoadFromServer"):
                if (YN.Equals("Y"))
                {
                    arr.Clear();
                    arr.Add("ButtonClick_1");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                    GameObject.Find("Server_Manager").SendMessage("LoadGameFromMyServer_Step_2");
                }
                else
                {
                    arr.Clear();
                    arr.Add("ButtonClick_2");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
                break;
                
        }

        // Runs for every type and answer, so the dialog closes and ConfirmCommonType is reset once
        // the action message has been sent.
        CloseConfirmCommon();
    }


}

using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Select_Manager_Cntr : MonoBehaviour {
    /// <summary>
    /// The heroines a new game starts with. No story grants them through GetPrincess, and the talks
    /// and battles of the first day already field both, so both are granted; the one chosen leads
    /// and speaks the hints (Start_Princess).
    /// </summary>
    static string[] StartPrincessTypes = { "A", "C" };

    /// <summary>
    /// Sent by Title_Manager_Cntr when no heroine is owned yet. Shows the start-heroine choice,
    /// CanvasSelect/SelectPrincess, whose heroine buttons call ClickStartPrincess.
    /// </summary>
    public void OpenSelectPrincess() {
        SelectedPrincessType = string.Empty;
        CanvasSelect.transform.Find("SelectPrincess").gameObject.SetActive(true);
    }

    /// <summary>
    /// A heroine button of the choice, with her letter. Yes on the confirm runs
    /// StartWithSelectedPrincess; No closes the confirm and leaves the choice open.
    /// </summary>
    public void ClickStartPrincess(string Type) {
        arr.Clear();
        arr.Add("Princess_Click_" + Type);
        Sound_Manager.SendMessage("CallClip", arr);

        SelectedPrincessType = Type;
        OpenConfirmWindow("SelectStartPrincess");
        CanvasSelect.transform.Find("Confirm").Find("Txt_Confirm").GetComponent<Text>().text = Common.getPrincessName(Type) + " - " + LC.GetText("CONFIRM_START_PRINCESS");
    }

    /// <summary>
    /// Starts the new game with the chosen heroine: she becomes Start_Princess and is granted
    /// first, so she takes the first roster slot, then the other start heroines; the game starts
    /// on day 1. IE_StoryStart darkens the screen for 4 s and starts the day's lobby story at 3 s;
    /// the lobby is set up at 2 s, while the screen is dark.
    /// </summary>
    void StartWithSelectedPrincess() {
        CanvasSelect.transform.Find("Confirm").gameObject.SetActive(false);
        CanvasSelect.transform.Find("SelectPrincess").gameObject.SetActive(false);

        ObscuredPrefs.SetString("Start_Princess", SelectedPrincessType);
        Item_Manager.SendMessage("GetPrincess", SelectedPrincessType);
        for (int i = 0; i < StartPrincessTypes.Length; i++) {
            if (!StartPrincessTypes[i].Equals(SelectedPrincessType)) {
                Item_Manager.SendMessage("GetPrincess", StartPrincessTypes[i]);
            }
        }
        if (ObscuredPrefs.GetInt("Day") < 1) {
            ObscuredPrefs.SetInt("Day", 1);
        }

        StartCoroutine("IE_StoryStart");
        Invoke("OpenLobby", 2.0f);
    }

    /// <summary>
    /// The lobby a returning player gets from Title_Manager_Cntr.IE_TitleToLobby, without its story
    /// call: HUD (gold, day, key timer, potion buffs), menu buttons, line-up and the first-day hints.
    /// </summary>
    void OpenLobby() {
        Title_Manager_Cntr TMC = Title_Manager.GetComponent<Title_Manager_Cntr>();

        GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Option").gameObject.SetActive(true);
        if (!Data_Manager_Cntr.Market.Equals("S")) {
            GameObject.Find("CanvasInv").transform.Find("Gold").gameObject.SetActive(true);
            GameObject.Find("CanvasInv").transform.Find("Gold").Find("Txt_Gold").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gold").ToString();
        }
        GameObject.Find("CanvasInv").transform.Find("Day").gameObject.SetActive(true);
        GameObject.Find("CanvasInv").transform.Find("Day").Find("Txt_Day").GetComponent<Text>().text = "Day " + ObscuredPrefs.GetInt("Day").ToString();
        if (Data_Manager_Cntr.KeyOnOff.Equals("Y")) {
            TMC.CancelInvoke("KeyTimeMinus");
            TMC.InvokeRepeating("KeyTimeMinus", 0f, 1f);
        }
        TMC.CheckPotionBuff();
        GameObject.Find("CanvasBack").transform.Find("CameraMove").gameObject.SetActive(true);
        GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_SmartPass").gameObject.SetActive(false);
        GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_LearderBoard").gameObject.SetActive(false);
        GameObject.Find("CanvasMain").transform.Find("MenuObject").Find("Button_Achievement").gameObject.SetActive(false);
        GameObject.Find("CanvasMain").transform.Find("Global").gameObject.SetActive(false);

        TMC.LobbyPositionSetting();

        bool FirstDay = ObscuredPrefs.GetInt("Day").Equals(1) && ObscuredPrefs.GetInt("Chapter").Equals(0);
        GameObject.Find("Menu").transform.Find("MenuObject").Find("DungeonDoor").Find("Canvas").Find("Txt_Click").gameObject.SetActive(FirstDay);
        GameObject.Find("Team").transform.Find("Princess_A").Find("Canvas").Find("Txt_Click").gameObject.SetActive(FirstDay);
    }
}

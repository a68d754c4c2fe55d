/*
 * Loads a word table from the XML/Lang resource into a hashtable keyed by ID during Awake, and
 * GetText returns an entry's string for the language saved under the "Lang" pref. The menu methods
 * show or hide a language button panel and play a click clip by sending a one-item list to
 * UI_Sound_Manager. ChangeLang only saves the pref, while ChangeLang2 also sets the I2
 * localization code and reloads the Main scene.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;

using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
public class Lang_Manager_Cntr : MonoBehaviour
{
    GameObject UI_Sound_Manager;
    List<GameWord> LangList = new List<GameWord>();
    /// <summary>
    /// Maps each word ID string to its GameWord; GetText reads only from here.
    /// </summary>
    Hashtable HS_Word = new Hashtable();

    /// <summary>
    /// Reused as the SendMessage argument and cleared first each time, so it holds exactly one clip
    /// name per call.
    /// </summary>
    ArrayList arr = new ArrayList();
    public void Awake()
    {
        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
        LoadXML();
    }
    void Start()
    {
    }

    public void LoadXML()
    {
        TextAsset MapAsset = (TextAsset)Resources.Load("XML/Lang", typeof(TextAsset));
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, external DTDs and entities in the resource are not fetched.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(MapAsset.text);

        XmlElement root = xmlDoc["WordList"];

        // The cast to XmlElement throws if a comment or text node sits directly under WordList.
        foreach (XmlElement e1 in root.ChildNodes)
        {
            GameWord Item = new GameWord();
            Item.ID = e1.GetAttribute("ID");
            Item.KO = e1.GetAttribute("KO");
            Item.EN = e1.GetAttribute("EN");
            Item.JP = e1.GetAttribute("JP");
            Item.CH1 = e1.GetAttribute("CH1");
            Item.CH2 = e1.GetAttribute("CH2");
            // Hashtable.Add throws on a repeated ID, which stops the load and leaves later words
            // out.
            HS_Word.Add(Item.ID, Item);
        }
    }
    /// <summary>
    /// Type is a word ID. A missing attribute comes back as an empty string from GetAttribute.
    /// </summary>
    public string GetText(string Type)
    {
        string Str = string.Empty;
        // An unknown ID yields a null GameWord, and the NullReferenceException is swallowed below,
        // so the result stays string.Empty.
        try
        {
            //xml node를 이용하여 현언어에 해당되는 텍스트 출력
            switch (ObscuredPrefs.GetString("Lang"))
            {
                case "KO":
                    Str = ((GameWord)HS_Word[Type]).KO.Replace("[nextline]", "\n").ToString();
                    break;
                case "EN":
                    Str = ((GameWord)HS_Word[Type]).EN.Replace("[nextline]", "\n").ToString();
                    break;
                case "JP":
                    Str = ((GameWord)HS_Word[Type]).JP.Replace("[nextline]", "\n").ToString();
                    break;
                case "CH1":
                    Str = ((GameWord)HS_Word[Type]).CH1.Replace("[nextline]", "\n").ToString();
                    break;
                case "CH2":
                    Str = ((GameWord)HS_Word[Type]).CH2.Replace("[nextline]", "\n").ToString();
                    break;
                // An unset or unrecognised pref falls back to English.
                default:
                    Str = ((GameWord)HS_Word[Type]).EN.Replace("[nextline]", "\n").ToString();
                    break;
            }
        }
        catch { }

        return Str;
    }

    public void OpenLangMenu()
    {
        // Plays ButtonClick_2 when closing an open panel and ButtonClick_1 when opening it.
        if (GameObject.Find("CanvasMain").transform.Find("Global").Find("Buttons_Lang").gameObject.activeSelf) {
            arr.Clear();
            arr.Add("ButtonClick_2");
            UI_Sound_Manager.SendMessage("CallClip", arr);

            GameObject.Find("CanvasMain").transform.Find("Global").Find("Buttons_Lang").gameObject.SetActive(false);
        }
        else {
            arr.Clear();
            arr.Add("ButtonClick_1");
            UI_Sound_Manager.SendMessage("CallClip", arr);

            GameObject.Find("CanvasMain").transform.Find("Global").Find("Buttons_Lang").gameObject.SetActive(true);
        }
    }

    public void OpenLangMenu_2()
    {
        if (GameObject.Find("CanvasOption").transform.Find("Option").Find("Buttons_Lang_2").gameObject.activeSelf)
        {
            arr.Clear();
            arr.Add("ButtonClick_2");
            UI_Sound_Manager.SendMessage("CallClip", arr);

            GameObject.Find("CanvasOption").transform.Find("Option").Find("Buttons_Lang_2").gameObject.SetActive(false);
        }
        else
        {
            arr.Clear();
            arr.Add("ButtonClick_1");
            UI_Sound_Manager.SendMessage("CallClip", arr);
            GameObject.Find("CanvasOption").transform.Find("Option").Find("Buttons_Lang_2").gameObject.SetActive(true);
        }
    }

    public void ChangeLang(string LangType)
    {

        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        // Text already on screen is not refreshed; only later GetText calls see the new language.
        ObscuredPrefs.SetString("Lang", LangType);
    }

    public void ChangeLang2(string LangType)
    {

        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // An unlisted LangType leaves the I2 code unchanged but is still saved, and the scene
        // still reloads.
        switch (LangType)
        {
            case "KO":
                I2.Loc.LocalizationManager.CurrentLanguageCode = "ko";
                break;
            case "EN":
                I2.Loc.LocalizationManager.CurrentLanguageCode = "en_US";
                break;
            case "JP":
                I2.Loc.LocalizationManager.CurrentLanguageCode = "ja";
                break;
            case "CH1":
                I2.Loc.LocalizationManager.CurrentLanguageCode = "zh-CN";
                break;
            case "CH2":
                I2.Loc.LocalizationManager.CurrentLanguageCode = "zh-TW";
                break;
        }
        ObscuredPrefs.SetString("Lang", LangType);
        // Reloading Main rebuilds the scene so its texts are fetched again in the new language.
        SceneManager.LoadScene("Main");
    }
}

/*
 * Shows a loading screen, then switches scenes. Awake finds the main canvas and the language
 * manager. Start relies on it to fill 28 localized tips, shows one random tip and one random
 * portrait, and then starts a coroutine that loads the scene whose name is stored under the
 * obscured preference "TargetScene".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class Loading_Manager_Cntr : MonoBehaviour
{
    GameObject CanvasMain;
    GameObject Lang_Manager = null;
    Lang_Manager_Cntr LC;

    /// <summary>
    /// Size matches the loop in Start, which reads keys LOADING_TIP_0 through LOADING_TIP_27.
    /// </summary>
    string[] TipList = new string[28];
    void Awake()
    {
        CanvasMain = GameObject.Find("CanvasMain");
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
    }
    void Start()
    {
        for (int i = 0; i < 28; i++)
        {
            TipList[i] = LC.GetText("LOADING_TIP_" + i); //팁 인덱스 저장
        }
        GetTip();
        GetLodingImage();
        StartCoroutine("IE_SceneLoad");
    }

    IEnumerator IE_SceneLoad()
    {
        // A zero wait still defers the synchronous scene load past the current frame.
        yield return new WaitForSeconds(0);
        SceneManager.LoadScene(ObscuredPrefs.GetString("TargetScene"));
    }

    public void GetTip()
    {
        // The integer range excludes its upper bound, so the index runs from 0 to 27.
        CanvasMain.transform.Find("Txt_Tip").GetComponent<Text>().text = TipList[Random.RandomRange(0, TipList.Length)] ;
    }

    public void GetLodingImage()
    {
        GameObject goPrincess = CanvasMain.transform.Find("Princess").gameObject;

        if (goPrincess == null)
            return;

        goPrincess.SetActive(true);

        List<string> princessTypeList = new List<string>();
        princessTypeList.Add("A");
        princessTypeList.Add("B");
        princessTypeList.Add("C");
        princessTypeList.Add("D");
        princessTypeList.Add("E");
        princessTypeList.Add("F");
        princessTypeList.Add("G");
        princessTypeList.Add("H");
        princessTypeList.Add("I");
        princessTypeList.Add("J");
        princessTypeList.Add("K");
        princessTypeList.Add("L");

        // One of 12 letters is chosen; for example, "C" gives the child name "Princess_C".
        string princessFullType = "Princess_" + princessTypeList[Random.Range(0, princessTypeList.Count)];
        GameObject princessIndex = goPrincess.transform.Find(princessFullType).gameObject;

        if (princessIndex == null)
            return;

        princessIndex.SetActive(true);
        // Continuing the example, this loads the sprite from
        // "Sprite/Princess/Portrait/Princess_C_Idle" in Resources.
        princessIndex.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Princess/Portrait/" + princessFullType + "_Idle");
    }
}

/*
 * Saves and loads game progress through the backend component. Each action has a step 1, which
 * plays a click sound and opens the shared confirmation dialog with a key naming the action, and a
 * step 2, which does the work. Loading turns the backend's delimited string into ObscuredPrefs
 * entries, fades the screen and reloads the Main scene. Scene object references are gathered in
 * Awake only in the Main scene, so every other method depends on that. A help panel is also shown
 * and hidden here, and after a save its text field shows the stored backend ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;

public class Server_Manager_Cntr : MonoBehaviour
{
	private string ServerURL = "http://www.game-server.example/api/";
	private string AppSeq = "7";
	private string URL_GetUserInfo;
	private string URL_RegistUserInfo;
	private string URL_ServerCheck;
	private string URL_SetRanking;
	private string URL_GetRankingList;
	private string URL_GetServerTime;
	private string URL_Login;
	private string URL_ServerCouponReward;

	private GameObject GPGS;
	private GameObject System_Manager;
	private GameObject UI_Sound_Manager;
	private System_Manager_Cntr SMC;

	private GameObject Lang_Manager;
	private Lang_Manager_Cntr LC;

	private GameObject Backend_Manager;
	private Backend_Manager_Cntr BEMC;

	/// <summary>
	/// Reused as the argument list for CallClip; it is cleared before each use so only one clip
	/// name is sent.
	/// </summary>
	ArrayList arr = new ArrayList();

	private GameObject CanvasOption;

	void Awake()
	{
		// Outside the Main scene these references stay null, so the methods below are meant to run
		// only in Main.
		if (Application.loadedLevelName.Equals("Main"))
		{
			GPGS = GameObject.Find("GPGS");
			UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");

			System_Manager = GameObject.Find("System_Manager");
			SMC = System_Manager.GetComponent<System_Manager_Cntr>();

			Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
			LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();

			Backend_Manager = GameObject.Find("Backend_Manager").gameObject;
			BEMC = Backend_Manager.GetComponent<Backend_Manager_Cntr>();

			CanvasOption = GameObject.Find("CanvasOption");
		}
	}

	// Use this for initialization
	void Start()
	{
		// Endpoint addresses are built from the base address in Start, after Awake has run.
		URL_GetUserInfo = ServerURL + "getUserInfo.do";
		URL_RegistUserInfo = ServerURL + "registUserInfo.do";
		URL_ServerCheck = ServerURL + "getIsAliveServer.do";
		URL_SetRanking = ServerURL + "updatePointByUserId.do";
		URL_GetRankingList = ServerURL + "getRankList.do";
		URL_GetServerTime = ServerURL + "getServerTime.do";
		URL_Login = ServerURL + "loginUser.do";
		URL_ServerCouponReward = ServerURL + "updateUseGenCoupon.do";
	}

	public void SaveGameToMyServer_Step_1()
	{
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		System_Manager.SendMessage("OpenConfirmCommon", "SaveToServer");
	}

	public void SaveGameToMyServer_Step_2()
	{
		BEMC.BackendReady();
		// Only the exact string "false" counts as failure; any other result is treated as a
		// completed save.
		if (BEMC.saveUserData().Equals("false"))
		{
			FailToConnect();
		}
		else
		{
			SMC.BattleMessage(LC.GetText("DATA_SEND_COMPLETE"), 2, "White");

			CanvasOption.transform.Find("Help").Find("Txt_No_Value").GetComponent<Text>().text=ObscuredPrefs.GetString("BackendId");
		}
	}

	public void LoadGameFromMyServer_Step_1()
	{
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		System_Manager.SendMessage("OpenConfirmCommon", "LoadFromServer");
	}

	public void LoadGameFromMyServer_Step_2()
	{
		// An empty stored BackendId means no save was ever made, so the backend is not queried at
		// all.
		if (ObscuredPrefs.GetString("BackendId") != String.Empty)
		{
			BEMC.BackendReady();
			// loadUserData is called here only to test for data; the coroutine calls it again to
			// read that data.
			if (BEMC.loadUserData() != "false")
			{
				StartCoroutine("IE_LoadUserData");
			}
			else
			{
				SMC.BattleMessage(LC.GetText("NO_DATA_TO_LOAD"), 1, "White");
			}
		}
		else
		{
			SMC.BattleMessage(LC.GetText("NO_DATA_TO_LOAD"), 1, "White");
		}
	}

	public IEnumerator IE_LoadUserData()
	{
		string LoadedData = BEMC.loadUserData();
		// Records are split on '*' and fields on '^' as type^key^value. The loop skips the last
		// piece, which follows the trailing '*'. For example, "Int^Gold^50*String^Name^A*" yields
		// three pieces and sets Gold=50 and Name="A".
		string[] loadedString = LoadedData.Split('*');
		for (int i = 0; i < loadedString.Length - 1; i++)
		{
			string[] loadedData_2 = loadedString[i].Split('^');

			// A Use_YN record with value N stops parsing; records before it are already stored,
			// and later ones are not applied.
			if (loadedData_2[1].Equals("Use_YN") && loadedData_2[2].Equals("N"))
			{
				break;
			}

			for (int j = 0; j < loadedData_2.Length; j++)
			{
				// Unrecognised type names are ignored, and float.Parse or int.Parse throws on a
				// malformed number.
				switch (loadedData_2[0])
				{
					case "String":
						ObscuredPrefs.SetString(loadedData_2[1], loadedData_2[2]);
						break;
					case "Float":
						ObscuredPrefs.SetFloat(loadedData_2[1], float.Parse(loadedData_2[2]));
						break;
					case "Int":
						ObscuredPrefs.SetInt(loadedData_2[1], int.Parse(loadedData_2[2]));
						break;
				}
			}
		}

		SMC.BattleMessage(LC.GetText("LOAD_COMPLETE"), 0.5f, "White");
		// The first wait matches the message's display time, and the second covers the 1-second
		// fade to dark before the scene reloads.
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("CanvasSystem").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 255), 1).SetEase(Ease.OutExpo);
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene("Main");
	}

	public void FailToConnect()
	{
		SMC.BattleMessage(LC.GetText("FAIL_TO_SERVER_CONNECT"), 0.5f, "White");
	}

	public void ButtonClick_OpenHelp()
	{
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		OpenHelp();
	}

	public void OpenHelp()
	{
		CanvasOption.transform.Find("Help").gameObject.SetActive(true);
		// The text is cleared on each open, so a backend ID shown after an earlier save does not
		// linger.
		CanvasOption.transform.Find("Help").transform.Find("Txt_No_Value").GetComponent<Text>().text=string.Empty;
	}

	public void ButtonClick_CloseHelp()
	{
		arr.Clear();
		arr.Add("ButtonClick_2");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		CloseHelp();
	}

	public void CloseHelp()
	{
		CanvasOption.transform.Find("Help").gameObject.SetActive(false);
	}

	public void OpenCafe()
	{
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		Application.OpenURL("https://cafe.naver.com/15slimes");
	}
}

/*
 * Checks the license through an Android Java library, but only when the market flag is "S", and
 * opens an external policy page from a button. CheckLicense returns "true" on success, the
 * library's user message when the license is refused, and a fixed failure message in all other
 * cases.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.Playables;
using DG.Tweening;
using LitJson;

public class SmartPass_Manager_Cntr : MonoBehaviour
{
	AndroidJavaObject m_almlLicense;
	string m_strPackageName = "com.dungeonprincess.alml.AlmlLicense";

	private GameObject UI_Sound_Manager;
	ArrayList arr = new ArrayList();

	void Awake()
	{
		UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
	}

	public string CheckLicense()
	{
		// This default is returned when the market is not "S", and also when any Java call throws,
		// because the catch block swallows the exception.
		string strMsg = "認証に失敗しました";
		if (Data_Manager_Cntr.Market.Equals("S"))
		{
			try
			{
				// JavaObjectをUnityで生成
				//UnityPlayer と　CurrentActivity生成
				AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject CurrentActivity0 = player.GetStatic<AndroidJavaObject>("currentActivity");
				AndroidJavaObject Context = CurrentActivity0.Call<AndroidJavaObject>("getApplicationContext");
				m_almlLicense =
					new AndroidJavaObject(
						m_strPackageName,
						CurrentActivity0);
				// キャッシュクリア
				m_almlLicense.Call("clearCache");

				// 認証要求
				bool bLicense = m_almlLicense.Call<bool>("requestLicense");
				// 認証成功の場合
				if (bLicense == true)
				{
					// ゲームの起動を許可する処理
					strMsg = "true";
				}
				else
				{
					// When the license is refused, the library's own text is returned, so callers
					// tell success apart only by comparing against "true".
					strMsg = m_almlLicense.Call<string>("getUserMessage");
				}
			}
			catch
			{
			}
		}
		return strMsg;
	}

	public void ButtonClick_SmartPass()
	{
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		Application.OpenURL("http://img.au-market.com/mapi/policy/8404700000024");
	}
}

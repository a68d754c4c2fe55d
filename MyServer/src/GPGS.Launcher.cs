/*
 * Wraps Google Play Games for a Unity scene. Awake finds the system, language and UI sound
 * managers by name, then sets up the Play Games platform unless the market code is "S". Login,
 * score reporting and the leaderboard and achievement screens all do nothing when the market is
 * "S". The two UI methods play a click sound through the sound manager, then open the screen if
 * the user is signed in or start a login otherwise.
 */
using UnityEngine;
using System.Collections;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System.Security.Cryptography;
using UnityEngine.Networking;
using UnityEngine.SocialPlatforms;

public partial class GPGS : MonoBehaviour
{

    GameObject System_Manager;
    System_Manager_Cntr SMC;
    GameObject Lang_Manager;
    Lang_Manager_Cntr LC;
    GameObject UI_Sound_Manager;
    byte[] StrByte;
    /// <summary>
    /// Reused argument buffer for SendMessage; it is cleared before each use so only one clip name
    /// is passed.
    /// </summary>
    ArrayList arr = new ArrayList();
    void Awake ()
    {
        // GameObject.Find matches by name, so if any of these objects is absent the following
        // member access throws during Awake.
        System_Manager = GameObject.Find("System_Manager");
        SMC = System_Manager.GetComponent<System_Manager_Cntr>();
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager").gameObject;
        GPGSActivate();
    }

    void Start()
    {

    }

    public void GPGSActivate()
    {
        if (Data_Manager_Cntr.Market != "S")
        {
            // Initialization must come before Activate, which makes Play Games the platform behind
            // the Social calls used below.
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.DebugLogEnabled = false;
            PlayGamesPlatform.Activate();
        }
    }

    public bool CheckLogin()
    {
        return Social.localUser.authenticated;
    }

    public void LogIn()
    {
        if (Data_Manager_Cntr.Market != "S")
        {
            // Authentication finishes asynchronously; the callback leaves every outcome as a
            // no-op.
            Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    if (Application.loadedLevelName.Equals("Main"))
                    {
                    }
                    else { }
                }
                else
                {
                }
            });
        }
    }

    public void CheckAllAchievement()   // 모든 업적 달성 체크
    {
        if (CheckLogin())
        {
        }
    }

    public void SendBoardScore(Hashtable HT)
    {
        if (Data_Manager_Cntr.Market != "S")
        {
            // Both keys are read before the login check, so a missing "Score" key or a non-numeric
            // value such as "12a" throws even when signed out.
            int Score = int.Parse(HT["Score"].ToString());
            string BoardID = HT["BoardID"].ToString();
            // When signed out, the score is dropped and no login is attempted.
            if (CheckLogin())
            {
                Social.ReportScore(Score, BoardID, success =>
                {
                    if (success)
                    {
                    }
                    else
                    {
                    }
                });
            }
        }
    }
    public void SendScoreBoard()    // 보드 점수 전송
    {
    }

    public void ShowLeaderBoard()
    {
        if (Data_Manager_Cntr.Market != "S")
        {
            arr.Clear();
            arr.Add("ButtonClick_1");
            UI_Sound_Manager.SendMessage("CallClip", arr);
            // A signed-out press only starts login, so the user must press again to see the
            // leaderboard.
            if (CheckLogin())
                Social.ShowLeaderboardUI();
            else
                LogIn();
        }
    }

    public void ShowAchievement()
    {
        if (Data_Manager_Cntr.Market != "S")
        {
            arr.Clear();
            arr.Add("ButtonClick_1");
            UI_Sound_Manager.SendMessage("CallClip", arr);
            if (CheckLogin())
                Social.ShowAchievementsUI();
            else
                LogIn();
        }
    }
}

/*
 * Connects the game to a backend service. BackendReady starts initialization, and once the
 * callback reports success the code logs in with a locally stored numeric id, or signs up with a
 * new one and stores it. The same id serves as both login name and password. saveUserData and
 * loadUserData then write and read one private row in the "total" table, sending the player data
 * string taken from the GPGS object and reporting outcomes as strings, not booleans.
 */
using System.Collections;
using System.Security.Cryptography;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using BackEnd;
using LitJson;
using UnityEngine.SceneManagement;

public class Backend_Manager_Cntr : MonoBehaviour
{
    GameObject System_Manager;
    System_Manager_Cntr SMC;
    GameObject GPGS, UI_Sound_Manager;

    BackendReturnObject bro = new BackendReturnObject();
    ArrayList arr = new ArrayList();

    void Awake()
    {
        // Objects are looked up by name once here. saveUserData needs GPGS and getOut needs SMC,
        // so those objects must exist in the scene before these methods are called.
        System_Manager = GameObject.Find("System_Manager");
        SMC = System_Manager.GetComponent<System_Manager_Cntr>();
        GPGS = GameObject.Find("GPGS");
        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
    }
    public void BackendReady()
    {
        Backend.Initialize(backendCallback);

        Debug.Log("=Backend Hash Key=");
        Debug.Log(Backend.Utils.GetGoogleHash());
        Debug.Log("==================");
    }

    void backendCallback()
    {
        // When initialization failed, nothing else happens: no login is tried and no id is created
        // or stored.
        if (Backend.IsInitialized == true)
        {
            if (ObscuredPrefs.GetString("BackendId") != string.Empty)
            {
                if (Backend.BMember.CustomLogin(ObscuredPrefs.GetString("BackendId"), ObscuredPrefs.GetString("BackendId")).IsSuccess())
                {
                }
                else
                {
                    // If login with the stored id fails, sign-up is tried with that same id, so an
                    // account that already exists on it is kept and its progress stays reachable.
                    string ID = ObscuredPrefs.GetString("BackendId");
                    if (Backend.BMember.CustomSignUp(ID, ID).IsSuccess())
                    {
                        ObscuredPrefs.SetString("BackendId", ID);
                    }
                }
            }
            else
            {
                string ID = CreateBackendId();

                // The new id is kept only if sign-up succeeds. After a failure nothing is stored,
                // so the next start generates a different id.
                if (Backend.BMember.CustomSignUp(ID, ID).IsSuccess())
                {
                    ObscuredPrefs.SetString("BackendId", ID);
                }
            }
        }
    }

    string CreateBackendId()
    {
        // Four random bytes make a uint. The modulo keeps it below 899999999 and the offset turns
        // it into a nine-digit id from 100000000 to 999999998. For example, 900000000 % 899999999
        // = 1 gives 100000001. This stays within int range, so the cast is safe.
        byte[] bytes = new byte[4];
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(bytes);
        }
        uint value = System.BitConverter.ToUInt32(bytes, 0);
        return (100000000 + (int)(value % 899999999u)).ToString();
    }

    void getOut()
    {
        SMC.ExitGame();
    }

    public string saveUserData()
    {
        // The status is the string "true" or "false" rather than a bool.
        string state = "false";

        Param param = new Param();
        param.Add("UserData", GPGS.GetComponent<GPGS>().getDataString());

        bro = Backend.GameInfo.GetPrivateContents("total");
        // A failed or null read returns "false" before any write, so a failed lookup can never be
        // mistaken for "no save yet" and lead to an insert.
        if (!bro.IsSuccess() || bro.GetReturnValuetoJSON() == null)
            return state;
        
        // Any row means the player already has a save, and the first row is updated by its
        // inDate; only zero rows lead to an insert.
        if (bro.GetReturnValuetoJSON()["rows"].Count > 0)
        {
            JsonData jsonD = bro.GetReturnValuetoJSON()["rows"][0];

            if (Backend.GameInfo.Update("total", jsonD["inDate"][0].ToString(), param).IsSuccess())
            {
                state = "true";
            }
            else
            {
                state = "false";
            }
        }
        else
        {
            if (Backend.GameInfo.Insert("total", param).IsSuccess())
            {
                state = "true";
            }
            else
            {
                state = "false";
            }
        }
        return state;
    }

    public string loadUserData()
    {
        // Returns the saved data string itself. It returns the literal "false" when the read
        // fails, the JSON is null, there is no row, the row has no UserData, or the value is
        // empty, so callers must treat "false" as no data.
        string state = "false";
        
        if (Backend.GameInfo.GetPrivateContents("total").IsSuccess())
        {
            bro = Backend.GameInfo.GetPrivateContents("total");

            if (bro.GetReturnValuetoJSON() != null)
            {
                if(bro.GetReturnValuetoJSON()["rows"].Count > 0)
                {
                    JsonData jsonD = bro.GetReturnValuetoJSON()["rows"][0];

                    if (jsonD.Keys.Contains("UserData"))
                    {
                        state = jsonD["UserData"][0].ToString();
                        if (state.Equals(string.Empty))
                            state = "false";
                    }
                }
                else
                {
                    state = "false";
                }
            }
        }
        else
        {
            state = "false";
        }
        return state;
    }
}

/*
 * Rolls an end-of-dungeon bonus gold chance, credits that gold either directly or through a
 * rewarded ad, fades a black overlay, returns to the lobby through the Loading scene, and warms up
 * enemy prefabs, animations and damage numbers off-screen. RewardGoldOnOff must run first because
 * it sets GoldReward_YN, which ClickRewardGold requires before crediting, and GoldGive_YN keeps
 * the credit to one. The shared list arr is cleared and refilled for every SendMessage payload,
 * since each call passes that same list object.
 */
using UnityEngine;
using System.Collections;
using I2.Loc; // I2Loc 다국어 지원
using CodeStage.AntiCheat.ObscuredTypes; // 세이브
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Hides the gold button, then builds a percent chance from the saved dungeon type: a per-type
	/// base, plus difficulty times a per-type multiplier, plus (Multy_Count - 1) times the base.
	/// For example, type "D" with difficulty 2 and Multy_Count 3 gives 6 + 2*2 + 2*6 = 22. A type
	/// matching no case leaves the chance at 0.
	/// </summary>
	public void RewardGoldOnOff()
	{
		GameObject.Find("CanvasResult").transform.Find("DungeonResultWindow").Find("GetItem").Find("Reward_Gold").gameObject.SetActive(false);

		int zRemainder = 0;
		switch (ObscuredPrefs.GetString("DungeonType"))
		{
			case "A":
				zRemainder = 5;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType"));
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 5;
				break;
			case "B":
				zRemainder = 5;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType"));
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 5;
				break;
			case "C":
				zRemainder = 6;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType"));
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 6;
				break;
			case "D":
				zRemainder = 6;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 2;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 6;
				break;
			case "E":
				zRemainder = 7;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 2;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 7;
				break;
			case "F":
				zRemainder = 7;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 2;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 7;
				break;
			case "G":
				zRemainder = 8;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 3;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 8;
				break;
			case "H":
				zRemainder = 8;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 3;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 8;
				break;
			case "I":
				zRemainder = 9;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 3;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 9;
				break;
			case "Z":
				zRemainder = 9;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 3;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 9;
				break;
			case "J":
				zRemainder = 10;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 4;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 10;
				break;
			case "K":
				zRemainder = 11;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 4;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 11;
				break;
			case "L":
				zRemainder = 12;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 4;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 12;
				break;
			case "M":
				zRemainder = 13;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 5;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 13;
				break;
			case "N":
				zRemainder = 14;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 5;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 14;
				break;
			case "O":
				zRemainder = 15;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 5;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 15;
				break;
			case "P":
				zRemainder = 16;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 6;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 16;
				break;
			case "Q":
				zRemainder = 17;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 6;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 17;
				break;
			case "R":
				zRemainder = 18;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 6;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 18;
				break;
			case "S":
				zRemainder = 19;
				zRemainder += ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType")) * 7;
				zRemainder += (ObscuredPrefs.GetInt("Multy_Count") - 1) * 19;
				break;
		}

		// The integer Random.Range excludes its upper bound, so it returns 0 to 100 and the hit
		// chance is zRemainder out of 101; a chance of 0 never passes.
		if (Random.Range(0, 101) < zRemainder)
		{
			// ClickRewardGold checks this flag, so the bonus can only be credited after a
			// successful roll here.
			GoldReward_YN = "Y";
			GameObject.Find("CanvasResult").transform.Find("DungeonResultWindow").Find("GetItem").Find("Reward_Gold").gameObject.SetActive(true);
			// The label is hidden in the same two cases where ClickRewardGold credits the gold
			// without showing an ad.
			if (Data_Manager_Cntr.Free.Equals("N") || ObscuredPrefs.GetString("RemoveAD").Equals("Y"))
			{
				GameObject.Find("CanvasResult").transform.Find("DungeonResultWindow").Find("GetItem").Find("Reward_Gold").Find("Txt_AD").gameObject.SetActive(false);
			}
			// A rewarded ad is readied whenever the button appears, even in the cases where no ad
			// will be shown.
			AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().ReadyAdMob_Reward();
		}
	}

	/// <summary>
	/// In the free build without RemoveAD, a click only sets the ad reward type and shows the
	/// rewarded ad, with no gold added here. In every other case one gold is added, but only if the
	/// roll succeeded and nothing has been given yet.
	/// </summary>
	public void ClickRewardGold()
	{
		if (Data_Manager_Cntr.Free.Equals("Y"))
		{
			if (ObscuredPrefs.GetString("RemoveAD") != "Y")
			{
				// RewardType is assigned first so it already holds "Gold" when the ad is shown.
				AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().RewardType = "Gold";
				AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().ShowAdMob_Reward();
			}
			else
			{
				if (GoldGive_YN.Equals("N") && GoldReward_YN.Equals("Y"))
				{
					// The flag is set before the increment, so repeated clicks add no further
					// gold.
					GoldGive_YN = "Y";
					ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 1);
				}
			}
		}
		else
		{
			if (GoldGive_YN.Equals("N") && GoldReward_YN.Equals("Y"))
			{
				GoldGive_YN = "Y";
				ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") + 1);
			}
		}
	}

	/// <summary>
	/// Tweens the alpha of the Black image on CanvasMain to fully opaque over 0.5 seconds;
	/// CloseBlack below tweens it back to transparent.
	/// </summary>
	public void OpenBlack()
	{
		CanvasMain.transform.Find("Black").GetComponent<Image>().DOFade(1, 0.5f);
	}
	public void CloseBlack()
	{
		CanvasMain.transform.Find("Black").GetComponent<Image>().DOFade(0f, 0.5f);
	}

	/// <summary>
	/// Plays the click clip through the UI sound manager, then follows the same path as a
	/// non-button lobby return.
	/// </summary>
	public void ButtonClick_GoToLobby()
	{
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		GoToLobby();
	}

	public void GoToLobby()
	{
		AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().ShowAdMob_Screen();

		// WaitForSeconds in IE_GoToLobby runs on scaled time, so with a paused timeScale of 0 the
		// coroutine would never reach the scene load.
		Time.timeScale = 1f;
		// The coroutine is started by its name string, so renaming IE_GoToLobby requires changing
		// this literal too.
		StartCoroutine("IE_GoToLobby");
	}

	/// <summary>
	/// Hides the result window and tweens the overlay to a dark colour with Ease.InExpo, waiting
	/// the same 0.5 seconds before clearing memory and loading the Loading scene. TargetScene is
	/// saved first, so it is set before the load begins.
	/// </summary>
	IEnumerator IE_GoToLobby()
	{
		GameObject.Find("CanvasResult").transform.Find("DungeonResultWindow").gameObject.SetActive(false);

		GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 255), 0.5f).SetEase(Ease.InExpo);
		yield return new WaitForSeconds(0.5f);
		Singleton<MemoryManager>.Instance.OnMemoryClear();
		ObscuredPrefs.SetString("TargetScene", "Main");
		SceneManager.LoadScene("Loading");
		// LoadScene switches scenes only at the end of the frame, so this second clear still runs
		// while the current scene is loaded.
		Singleton<MemoryManager>.Instance.OnMemoryClear();
	}

	/// <summary>
	/// Splits the floor enemy list into waves on '*' and each wave into enemy ids on ':', then
	/// instantiates one parked, inactive copy per distinct id and preloads that id's own resources.
	/// It then fires one sound, several animations and several damage-number kinds at the FarAway
	/// object's position.
	/// </summary>
	public void ResourcePreLoad_Common()
	{
		GameObject FarAway = GameObject.Find("FarAway");
		GameObject zObject;

		// Enemy
		string zEnemyList = Enemy_Manager.GetComponent<Enemy_Manager_Cntr>().GetFloorEnemyList();
		string[] zEnemyArr = zEnemyList.Split('*');
		// Wave must index an existing wave segment, or this lookup throws before the scan starts.
		string zWaveEnemyList = zEnemyArr[Wave];
		string[] zWaveEnemyArr = zWaveEnemyList.Split(':');

		// The table holds every id already handled across all waves. For the list "1:2*2:3", ids
		// 1, 2 and 3 are each instantiated once, and the second 2 is skipped.
		Hashtable zEntityChkTable = new Hashtable();

		//전체적 스캔
		for (int i = 1; i < zEnemyArr.Length + 1; i++)
		{
			zWaveEnemyList = zEnemyArr[i - 1];
			zWaveEnemyArr = zWaveEnemyList.Split(':');

			for (int j = 1; j < zWaveEnemyArr.Length + 1; j++)
			{
				if (zEntityChkTable.ContainsKey(zWaveEnemyArr[j - 1]))
				{
					continue;
				}
				zObject = Instantiate(Resources.Load<GameObject>("Prefab/Enemy/Enemy_" + zWaveEnemyArr[j - 1]));
				// Each copy is parked far off-screen, and the next two lines set it to Untagged
				// and inactive. Tag-based lookups for the prefab's original tag therefore do not
				// return these copies.
				zObject.transform.position = new Vector3(-1000f, -1000f, 0f);
				zObject.tag = "Untagged";
				zObject.gameObject.SetActive(false);
				zEntityChkTable.Add(zWaveEnemyArr[j - 1], "Y");

				ResourcePreLoad_Enemy(zWaveEnemyArr[j - 1]);
			}
		}

		// Sound
		arr.Clear();
		// Sends the "First_Load" clip name to the battle sound manager's CallClip.
		arr.Add("First_Load");
		Sound_Manager.SendMessage("CallClip", arr);

		// Animation
		arr.Clear();
		// Each animation payload holds a name, a position, and then two vectors. Ani_Blood_1 is
		// the one payload that omits the trailing FarAway object.
		arr.Add("Ani_Blood_1");
		arr.Add(FarAway.transform.position);
		arr.Add(new Vector3(-0.5f, 0.5f, 0f));
		arr.Add(new Vector3(0, 0, -20f));
		Ani_Manager.SendMessage("CallAni", arr);

		arr.Clear();
		arr.Add("Ani_Blood");
		arr.Add(FarAway.transform.position);
		arr.Add(new Vector3(2f, -2f, 0f));
		arr.Add(new Vector3(0, 0, 90f));
		arr.Add(FarAway);
		Ani_Manager.SendMessage("CallAni", arr);

		arr.Clear();
		arr.Add("Ani_Stun");
		arr.Add(FarAway.transform.position);
		arr.Add(new Vector3(2f, 2f, 0f));
		arr.Add(new Vector3(0, 0, 0));
		arr.Add(FarAway);
		Ani_Manager.SendMessage("CallAni", arr);

		arr.Clear();
		arr.Add("Ani_Bleeding");
		arr.Add(FarAway.transform.position);
		arr.Add(new Vector3(2f, 2f, 0f));
		arr.Add(new Vector3(0, 0, 0));
		arr.Add(FarAway);
		Ani_Manager.SendMessage("CallAni", arr);

		arr.Clear();
		arr.Add("Ani_Poison");
		arr.Add(FarAway.transform.position);
		arr.Add(new Vector3(2f, 2f, 0f));
		arr.Add(new Vector3(0, 0, 0));
		arr.Add(FarAway);
		Ani_Manager.SendMessage("CallAni", arr);

		arr.Clear();
		arr.Add("Ani_Level_Up");
		arr.Add(FarAway.transform.position);
		arr.Add(new Vector3(2f, 2f, 0f));
		arr.Add(new Vector3(0, 0, 0));
		arr.Add(FarAway);
		Ani_Manager.SendMessage("CallAni", arr);

		// Damage Value
		arr.Clear();
		// Each damage-number payload is a kind name, the value 1f, the FarAway position and the
		// integer 3, in that order. The same shape is repeated for every kind below.
		arr.Add("Normal");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Heal");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Avoid");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Stun_Resist");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Stun");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Invincible");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Bleeding");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Poison");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);

		arr.Clear();
		arr.Add("Recovery");
		arr.Add(1f);
		arr.Add(FarAway.transform.position);
		arr.Add(3);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr);
	}
}

/*
 * Builds and shows the end-of-battle result window for a dungeon run inside the partial
 * Battle_Manager_Cntr. One coroutine reads the battle's per-princess fields (type, death flag,
 * damage dealt and taken, experience, level gain) and fills up to five princess panels, packing
 * the present ones into consecutive slot positions. It then blurs the camera, hides the in-battle
 * pad groups, and branches on the outcome string to choose the title, reward panels, menu buttons
 * and sound. It also writes progress back to ObscuredPrefs: stage clear counts, their recorded
 * maximum and a day counter on a counted win, a lowered clear count on a loss, and TeamType reset
 * to "A" at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using LitJson;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using DG.Tweening;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Coroutine run once per battle end; Type is the outcome string, where only the exact value
	/// "Win" takes the win path and every other value, including null-free odd strings, takes the
	/// loss path. BattleStartTime and BattleEndTime and the Princess_N fields must already hold
	/// this battle's values, because they are read rather than computed here.
	/// </summary>
	IEnumerator IE_ShowResult(string Type)
	{
		// Keeps the raw outcome string in a shared field so other members of the class can read
		// the result after this coroutine starts.
		BattleWinOrLoss = Type;
		// Next free layout slot, used as a string key "1" to "5" into HT_Princess_Result_Position;
		// each present princess takes the current slot and then increments it, so unused slots
		// leave no gaps.
		int PrincessResultCount = 1;
		// Only the Minutes and Seconds components of this span are displayed below, so hours are
		// not shown: a 75-second battle shows 1 minute 15 seconds, while a 3700-second battle
		// shows 1 minute 40 seconds.
		TimeSpan PlayTime = BattleEndTime - BattleStartTime;
		// The window is looked up by name under CanvasResult; if either object is missing, Find
		// returns null and the following accesses throw before anything is shown.
		GameObject DungeonResultWindow = GameObject.Find ("CanvasResult").transform.Find ("DungeonResultWindow").gameObject;
		// Waits one second of scaled game time before activating the window; everything after this
		// line runs on a later frame.
		yield return new WaitForSeconds (1f);
		DungeonResultWindow.gameObject.SetActive (true);
		(DungeonResultWindow.transform.Find("Result").Find("Txt_Time_Title").GetComponent<Text>()).text = LC.GetText("TOTAL_TIME") + " : ";
		// The minutes part is only written when nonzero, so a 42-second battle reads as 42 plus
		// the localized second label alone.
		if (PlayTime.Minutes > 0) {
			(DungeonResultWindow.transform.Find ("Result").Find ("Txt_Time_Value").GetComponent<Text> ()).text = PlayTime.Minutes + LC.GetText ("MINUTE") + " " + PlayTime.Seconds + LC.GetText ("SECOND");
		} else {
			(DungeonResultWindow.transform.Find ("Result").Find ("Txt_Time_Value").GetComponent<Text> ()).text = PlayTime.Seconds + LC.GetText ("SECOND");
		}
		// An empty type string marks an unused slot; that panel is hidden and does not consume a
		// layout position.
		if (Princess_1_Type != string.Empty) {
			// Any value other than "Y" counts as alive, so a living princess gets a normal
			// portrait plus its animator, while a dead one gets only an "_Off" sprite and keeps
			// whatever animator controller the panel already had.
			if (Princess_1_Die_YN != "Y") {
				// A saved skin index above zero switches both sprite and animator paths to the
				// skin variant with that index appended, for example Princess_X_Skin_2; zero or an
				// unset key uses the base asset.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_1_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_1_Type + "_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_1_Type + "_Skin"));
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_1_Type+"_Skin_"+ObscuredPrefs.GetInt("Princess_"+Princess_1_Type+"_Skin"), typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_1_Type);
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_1_Type, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				}
			} else {
				// Same skin test for a fallen princess, picking between the skin "_Off_Skin_"
				// sprite and the base "_Off" sprite.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_1_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_1_Type + "_Off_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_1_Type + "_Skin"));
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_1_Type+"_Off");
				}
			}
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Txt_Damage_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_1_DealAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Txt_Hurt_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_1_HurtAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Txt_Exp_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_1_ExpAmount);
			// A positive level gain shows the arrow and "old -> new", for example level 4 with a
			// gain of 2 shows "4 -> 6"; zero or a negative value hides the arrow and blanks both
			// the level title and value.
			if (Princess_1_LevelAmount > 0) {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Arrow_4")).gameObject.SetActive (true);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Txt_Level_Value").GetComponent<Text> ()).text = Princess_1_Level + " -> " + (Princess_1_Level + Princess_1_LevelAmount);
			} else {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Img_Arrow_4")).gameObject.SetActive (false);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Txt_Level_Title").GetComponent<Text> ()).text = string.Empty;
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1").Find ("Txt_Level_Value").GetComponent<Text> ()).text = string.Empty;
			}
			// Moves the panel to the position stored for the current slot key; the hashtable value
			// is unboxed to Vector3, so the entry for that key must exist and hold a Vector3.
			DungeonResultWindow.transform.Find("PrincessStatus").Find("Princess_1").localPosition = (Vector3)HT_Princess_Result_Position[PrincessResultCount.ToString()];
			// Advances to the next layout slot only for a displayed princess, so if princesses 1
			// and 3 are present and 2 is empty, Princess_3 is placed at slot "2".
			PrincessResultCount += 1;
		} else {
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_1")).gameObject.SetActive (false);
		}

		// Second princess slot, filled by the same rules as the first: alive or fallen portrait,
		// skin choice, stats, level change, then the next free position.
		if (Princess_2_Type != string.Empty) {
			// Alive check for the second princess; only the alive branch assigns an animator
			// controller.
			if (Princess_2_Die_YN != "Y") {
				// Skin index above zero selects the skin sprite and animator for the second
				// princess.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_2_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_2_Type + "_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_2_Type + "_Skin"));
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_2_Type+"_Skin_"+ObscuredPrefs.GetInt("Princess_"+Princess_2_Type+"_Skin"), typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_2_Type);
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_2_Type, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				}
			} else {
				// Fallen second princess uses the "_Off" sprite, with or without the skin suffix.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_2_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_2_Type + "_Off_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_2_Type + "_Skin"));
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_2_Type+"_Off");
				}
			}
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Txt_Damage_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_2_DealAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Txt_Hurt_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_2_HurtAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Txt_Exp_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_2_ExpAmount);
			// Level arrow and "old -> new" text for the second princess appear only when its gain
			// is positive.
			if (Princess_2_LevelAmount > 0) {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Arrow_4")).gameObject.SetActive (true);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Txt_Level_Value").GetComponent<Text> ()).text = Princess_2_Level + " -> " + (Princess_2_Level + Princess_2_LevelAmount);
			} else {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Img_Arrow_4")).gameObject.SetActive (false);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Txt_Level_Title").GetComponent<Text> ()).text = string.Empty;
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2").Find ("Txt_Level_Value").GetComponent<Text> ()).text = string.Empty;
			}
			// Position depends on how many earlier princesses were shown: slot "2" if the first
			// was present, slot "1" if it was not.
			DungeonResultWindow.transform.Find("PrincessStatus").Find("Princess_2").localPosition = (Vector3)HT_Princess_Result_Position[PrincessResultCount.ToString()];
			// Slot counter advances only because this panel was shown.
			PrincessResultCount += 1;
		} else {
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_2")).gameObject.SetActive (false);
		}

		// Third princess slot, same sequence as the first two.
		if (Princess_3_Type != string.Empty) {
			// Alive check for the third princess.
			if (Princess_3_Die_YN != "Y") {
				// Skin choice for the living third princess.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_3_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_3_Type + "_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_3_Type + "_Skin"));
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_3_Type+"_Skin_"+ObscuredPrefs.GetInt("Princess_"+Princess_3_Type+"_Skin"), typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_3_Type);
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_3_Type, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				}
			} else {
				// Fallen third princess sprite choice.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_3_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_3_Type + "_Off_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_3_Type + "_Skin"));
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_3_Type+"_Off");
				}
			}
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Txt_Damage_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_3_DealAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Txt_Hurt_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_3_HurtAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Txt_Exp_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_3_ExpAmount);
			// Level change display for the third princess.
			if (Princess_3_LevelAmount > 0) {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Arrow_4")).gameObject.SetActive (true);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Txt_Level_Value").GetComponent<Text> ()).text = Princess_3_Level + " -> " + (Princess_3_Level + Princess_3_LevelAmount);
			} else {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Img_Arrow_4")).gameObject.SetActive (false);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Txt_Level_Title").GetComponent<Text> ()).text = string.Empty;
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3").Find ("Txt_Level_Value").GetComponent<Text> ()).text = string.Empty;
			}
			// Takes the next free layout slot, anywhere from "1" to "3" depending on which earlier
			// princesses exist.
			DungeonResultWindow.transform.Find("PrincessStatus").Find("Princess_3").localPosition = (Vector3)HT_Princess_Result_Position[PrincessResultCount.ToString()];
			// Slot counter advances for the displayed third panel.
			PrincessResultCount += 1;
		} else {
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_3")).gameObject.SetActive (false);
		}

		// Fourth princess slot, same sequence.
		if (Princess_4_Type != string.Empty) {
			// Alive check for the fourth princess.
			if (Princess_4_Die_YN != "Y") {
				// Skin choice for the living fourth princess.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_4_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_4_Type + "_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_4_Type + "_Skin"));
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_4_Type+"_Skin_"+ObscuredPrefs.GetInt("Princess_"+Princess_4_Type+"_Skin"), typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_4_Type);
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_4_Type, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				}
			} else {
				// Fallen fourth princess sprite choice.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_4_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_4_Type + "_Off_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_4_Type + "_Skin"));
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_4_Type+"_Off");
				}
			}
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Txt_Damage_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_4_DealAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Txt_Hurt_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_4_HurtAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Txt_Exp_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_4_ExpAmount);
			// Level change display for the fourth princess.
			if (Princess_4_LevelAmount > 0) {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Arrow_4")).gameObject.SetActive (true);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Txt_Level_Value").GetComponent<Text> ()).text = Princess_4_Level + " -> " + (Princess_4_Level + Princess_4_LevelAmount);
			} else {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Img_Arrow_4")).gameObject.SetActive (false);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Txt_Level_Title").GetComponent<Text> ()).text = string.Empty;
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4").Find ("Txt_Level_Value").GetComponent<Text> ()).text = string.Empty;
			}
			// Next free layout slot, from "1" to "4".
			DungeonResultWindow.transform.Find("PrincessStatus").Find("Princess_4").localPosition = (Vector3)HT_Princess_Result_Position[PrincessResultCount.ToString()];
			// Slot counter advances for the displayed fourth panel.
			PrincessResultCount += 1;
		} else {
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_4")).gameObject.SetActive (false);
		}

		// Fifth and last princess slot; with all five present, the counter ends at 6 and no
		// further lookup is made.
		if (Princess_5_Type != string.Empty) {
			// Alive check for the fifth princess.
			if (Princess_5_Die_YN != "Y") {
				// Skin choice for the living fifth princess.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_5_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_5_Type + "_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_5_Type + "_Skin"));
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_5_Type+"_Skin_"+ObscuredPrefs.GetInt("Princess_"+Princess_5_Type+"_Skin"), typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_5_Type);
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Portrait").GetComponent<Animator> ()).runtimeAnimatorController = Resources.Load("Animator/Ani_Princess_"+Princess_5_Type, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				}
			} else {
				// Fallen fifth princess sprite choice.
				if (ObscuredPrefs.GetInt ("Princess_" + Princess_5_Type + "_Skin") > 0) {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_5_Type + "_Off_Skin_" + ObscuredPrefs.GetInt ("Princess_" + Princess_5_Type + "_Skin"));
				} else {
					(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Portrait").GetComponent<Image> ()).sprite = Resources.Load<Sprite> ("Sprite/Item/Princess/Princess_" + Princess_5_Type+"_Off");
				}
			}
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Txt_Damage_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_5_DealAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Txt_Hurt_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_5_HurtAmount);
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Txt_Exp_Value").GetComponent<Text> ()).text = Common.ChangeToMoney (Princess_5_ExpAmount);
			// Level change display for the fifth princess.
			if (Princess_5_LevelAmount > 0) {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Arrow_4")).gameObject.SetActive (true);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Txt_Level_Value").GetComponent<Text> ()).text = Princess_5_Level + " -> " + (Princess_5_Level + Princess_5_LevelAmount);
			} else {
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Img_Arrow_4")).gameObject.SetActive (false);
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Txt_Level_Title").GetComponent<Text> ()).text = string.Empty;
				(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5").Find ("Txt_Level_Value").GetComponent<Text> ()).text = string.Empty;
			}
			// Next free layout slot, from "1" to "5".
			DungeonResultWindow.transform.Find("PrincessStatus").Find("Princess_5").localPosition = (Vector3)HT_Princess_Result_Position[PrincessResultCount.ToString()];
			// Final counter increment; the value is not read again after this.
			PrincessResultCount += 1;
		} else {
			(DungeonResultWindow.transform.Find ("PrincessStatus").Find ("Princess_5")).gameObject.SetActive (false);
		}
		// Once the panels are filled, the main camera's Blur image effect is turned on behind the
		// result window.
		MainCamera.GetComponent<Blur> ().enabled = true;
		// Hides the battle pad groups so they are not shown over the result window; each name must
		// exist under CanvasPad or the Find result is null.
		CanvasPad.transform.Find ("Tager").gameObject.SetActive (false);
		CanvasPad.transform.Find ("Support").gameObject.SetActive (false);
		CanvasPad.transform.Find ("Stage").gameObject.SetActive (false);
		CanvasPad.transform.Find ("Buff").gameObject.SetActive (false);
		// Exact, case-sensitive match; "win" or any other string falls to the loss branch.
		if (Type.Equals ("Win")) {
			// && binds tighter than ||, so this reads as chapter not 1, or chapter 1 with TeamType
			// "B". A chapter 1 win with team A goes to the else branch instead, and TeamType must
			// already be "B" for the second team's win to count.
			if (ObscuredPrefs.GetInt ("DungeonChapter") != 1 || ObscuredPrefs.GetInt ("DungeonChapter").Equals (1) && ObscuredPrefs.GetString ("TeamType").Equals ("B")) {
				// A counted win shows all six reward item and material panels.
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardItem_1").gameObject.SetActive (true);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardItem_2").gameObject.SetActive (true);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_1").gameObject.SetActive (true);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_2").gameObject.SetActive (true);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_3").gameObject.SetActive (true);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_4").gameObject.SetActive (true);
				// UNLIMITED runs show the reward panels but skip GiveReward.
				if (ObscuredPrefs.GetString ("DungeonType") != "UNLIMITED") {
					GiveReward ();
				}
				(DungeonResultWindow.transform.Find ("Result").Find("Txt_Title").GetComponent<Text> ()).text = LC.GetText ("BATTLE_RESULT_SUCCESS");
				// White title for a full win; the team A partial result below uses blue and a loss
				// uses red.
				DungeonResultWindow.transform.Find ("Result").Find ("Txt_Title").GetComponent<Text> ().color = Color.white;
				// Fades the background music volume to zero over half a second with an exponential
				// ease-in, before the victory clip is requested.
				Main_Bgm.DOFade (0f, 0.5f).SetEase(Ease.InExpo);
				// The shared arr list is cleared and refilled each time, so CallClip on
				// Sound_Manager receives only the clip name for this result.
				arr.Clear ();
				arr.Add ("Victory");
				Sound_Manager.SendMessage ("CallClip", arr);
				// The next-team button is only for the chapter 1 team A result, so it is hidden on
				// a counted win.
				DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextTeam").gameObject.SetActive (false);
				// The button choice uses the clear count before the increment further down, so
				// both checks see the same value.
				if (ObscuredPrefs.GetString ("DungeonType") != "UNLIMITED") {
					// The dungeon type string doubles as the level key for the clear-count prefs
					// and for Common.getMaxStage.
					string Level = ObscuredPrefs.GetString ("DungeonType");
					// With a max stage of 10, a count of 8 passes (8 < 9) and offers the next
					// stage, while a count of 9 fails and offers a restart instead.
					if (ObscuredPrefs.GetInt ("DungeonClearCount_" + Level) < Common.getMaxStage (Level) - 1) {
						// When a further stage exists, Next Stage replaces Restart and the option
						// menu's retry button is made non-interactable; nothing here turns it back
						// on.
						DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextStage").gameObject.SetActive (true);
						(DungeonResultWindow.transform.Find ("Menu").Find ("Button_Restart")).gameObject.SetActive (false);
						(GameObject.Find ("CanvasOption").transform.Find ("Option").Find ("Button_Retry").GetComponent<Button> ()).interactable = false;
					} else {
						// At the last stage, only Restart is offered.
						DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextStage").gameObject.SetActive (false);
						(DungeonResultWindow.transform.Find ("Menu").Find ("Button_Restart")).gameObject.SetActive (true);
					}
				} else {
					// UNLIMITED never offers a next stage, only Restart.
					DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextStage").gameObject.SetActive (false);
					(DungeonResultWindow.transform.Find ("Menu").Find ("Button_Restart")).gameObject.SetActive (true);
				}
				// Progress is saved only for non-UNLIMITED counted wins, and after the buttons are
				// set so the button check is not affected by the increment.
				if (ObscuredPrefs.GetString ("DungeonType") != "UNLIMITED") {
					// The day counter goes up by one on every such win, including at the last
					// stage where the clear count no longer increases.
					ObscuredPrefs.SetInt ("Day", ObscuredPrefs.GetInt ("Day") + 1);
					// Same level key as used for the buttons above.
					string Level = ObscuredPrefs.GetString ("DungeonType");
					// Same bound as the button check: with a max stage of 10 the count stops at 9,
					// so it stays in the range 0 to getMaxStage minus 1.
					if (ObscuredPrefs.GetInt ("DungeonClearCount_" + Level) < Common.getMaxStage (Level) - 1) {
						// Read-modify-write of the clear count; the new value is read back from
						// prefs in the comparison that follows.
						ObscuredPrefs.SetInt ("DungeonClearCount_" + Level, ObscuredPrefs.GetInt ("DungeonClearCount_" + Level) + 1);
						// The "_Max" key keeps the highest count ever reached, since a loss can
						// lower the current count; for example, going from 5 to a loss at 4 and
						// back to 5 leaves the maximum at 5.
						if (ObscuredPrefs.GetInt ("DungeonClearCount_" + Level) > ObscuredPrefs.GetInt ("DungeonClearCount_" + Level + "_Max")) {
							// Raises the recorded maximum to the new count.
							ObscuredPrefs.SetInt ("DungeonClearCount_" + Level + "_Max", ObscuredPrefs.GetInt ("DungeonClearCount_" + Level));
						}
					}
				}
				// ClickRewardGold is called directly here, without a button press, when Free is
				// "N" or RemoveAD is "Y"; in other cases it is left to another path.
				if (Data_Manager_Cntr.Free.Equals ("N") || ObscuredPrefs.GetString ("RemoveAD").Equals ("Y")) {
					// Runs after the clear-count and day updates for this win.
					ClickRewardGold ();
				}
			} else {
				// Chapter 1 team A result: all reward panels and the gold reward are hidden, and
				// no prefs progress, GiveReward or sound call is made in this branch.
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardItem_1").gameObject.SetActive (false);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardItem_2").gameObject.SetActive (false);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_1").gameObject.SetActive (false);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_2").gameObject.SetActive (false);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_3").gameObject.SetActive (false);
				DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_4").gameObject.SetActive (false);
				// Reaches Reward_Gold through a fresh scene lookup of the same CanvasResult path
				// rather than through DungeonResultWindow.
				GameObject.Find ("CanvasResult").transform.Find ("DungeonResultWindow").Find ("GetItem").Find ("Reward_Gold").gameObject.SetActive (false);
				(DungeonResultWindow.transform.Find ("Result").Find("Txt_Title").GetComponent<Text> ()).text = LC.GetText ("BATTLE_TEAM_A_SUCCESS");
				// Blue (0, 100, 255) title marks the team A interim result.
				DungeonResultWindow.transform.Find ("Result").Find ("Txt_Title").GetComponent<Text> ().color = new Color32 (0, 100, 255, 255);
				// Back, Next Stage and Restart are all hidden, so Next Team is the only menu
				// button left on this result.
				DungeonResultWindow.transform.Find ("Menu").Find ("Button_Back").gameObject.SetActive (false);
				// Next Stage is hidden for the team A interim result.
				DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextStage").gameObject.SetActive (false);
				// Restart is hidden too, before Next Team is shown.
				DungeonResultWindow.transform.Find ("Menu").Find ("Button_Restart").gameObject.SetActive (false);
				(DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextTeam")).gameObject.SetActive (true);
			}
		} else {
			// Loss path: no gold reward is shown.
			GameObject.Find ("CanvasResult").transform.Find ("DungeonResultWindow").Find ("GetItem").Find ("Reward_Gold").gameObject.SetActive (false);
			// The dungeon type is read as the level key here without an UNLIMITED check, so a loss
			// lowers that key's count for any dungeon type.
			string Level = ObscuredPrefs.GetString ("DungeonType");
			// The clear count is lowered by one but never below zero; for example 3 becomes 2 and
			// 0 stays 0, and the "_Max" value is left untouched.
			if (ObscuredPrefs.GetInt ("DungeonClearCount_" + Level) > 0) {
				// Writes the lowered count back to prefs.
				ObscuredPrefs.SetInt ("DungeonClearCount_" + Level, ObscuredPrefs.GetInt ("DungeonClearCount_" + Level) - 1);
			}
			// No reward panels are shown on a loss.
			DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardItem_1").gameObject.SetActive (false);
			DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardItem_2").gameObject.SetActive (false);
			DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_1").gameObject.SetActive (false);
			DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_2").gameObject.SetActive (false);
			DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_3").gameObject.SetActive (false);
			DungeonResultWindow.transform.Find ("GetItem").Find ("InvRewardMeterial_4").gameObject.SetActive (false);
			(DungeonResultWindow.transform.Find ("Result").Find("Txt_Title").GetComponent<Text> ()).text = LC.GetText ("BATTLE_RESULT_FAIL");
			// Red title for a loss.
			DungeonResultWindow.transform.Find ("Result").Find ("Txt_Title").GetComponent<Text> ().color = Color.red;
			(DungeonResultWindow.transform.Find ("Menu").Find ("Button_Restart")).gameObject.SetActive (true);
			// Only Restart is offered after a loss.
			DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextStage").gameObject.SetActive (false);
			// Next Team is hidden on a loss.
			DungeonResultWindow.transform.Find ("Menu").Find ("Button_NextTeam").gameObject.SetActive (false);
			// Same half-second music fade as the win, followed by the "Lose" clip instead of
			// "Victory".
			Main_Bgm.DOFade (0f, 0.5f).SetEase(Ease.InExpo);
			// Reuses the shared list for the clip name, as on the win path.
			arr.Clear ();
			// "Lose" is the clip name passed to CallClip.
			arr.Add ("Lose");
			// SendMessage calls CallClip on Sound_Manager by name with the list as its argument.
			Sound_Manager.SendMessage ("CallClip", arr);
		}
		// Every outcome resets TeamType to "A", so the chapter 1 team B test above only passes
		// when TeamType has been set to "B" again before the next result.
		ObscuredPrefs.SetString ("TeamType", "A");
		// A zero-second wait makes the coroutine yield once more and then end on a later frame.
		yield return new WaitForSeconds (0f);
	}
}

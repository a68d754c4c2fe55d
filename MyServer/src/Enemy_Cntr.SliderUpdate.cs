/*
 * Refreshes one enemy's combat state and HUD on each call. It first hands the attack turn back to
 * the team manager once this enemy has finished attacking. It then syncs the HP and ST sliders,
 * regenerates HP on a 50-tick schedule and decays every status mark, placing each visible mark in
 * the next free slot of arrMarkPosition through MarkPositionNo. Along the way it rebuilds the
 * buffed stats from EnemyClass through CheckBuff, and applies bleeding and poison damage on a
 * 20-tick schedule, crediting BMC per princess. The shared arr list is reused as the payload for
 * every SendMessage call, and Action runs at the end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using LitJson;

public partial class Enemy_Cntr : MonoBehaviour {

    public void SliderUpdate()
    {
		// The turn is released only when the team manager names this enemy as attacker, layer 0 of
		// its animator is back in idle_1 and no team effect is playing.
		if (ETCM.EnemyTeamAttack_Status.Equals ("Attacking") && ETCM.EnemyTeamAttack_No.Equals (Enemy_No)) {
			if (AnimatorEnemy.GetCurrentAnimatorStateInfo (0).nameHash == Animator.StringToHash (
				    "Base Layer.idle_1")) {
				if (ETCM.EnemyTeamEffect_Status != "Effecting") {
					ETCM.InitAction ();
					// Boss_Z also loses its invincibility mark and returns to the Front position
					// before the team positions are checked again.
					if (Enemy_Type.Equals ("Boss_Z")) {
						Invincible_Mark.fillAmount = 0;
						
						Enemy_Position = "Front";
						ETCM.CheckEnemyPosition ();
					}
				}
			}
		}
		
        // TicCount drives the modulo schedules below: HP regen every 50 calls, and bleed and
        // poison ticks every 20 calls.
        TicCount++;
		// Slots are handed out in the order the marks are checked below, so reordering those
		// blocks changes the layout. arrMarkPosition needs an entry for every mark that can be
		// visible at once.
		MarkPositionNo = 0;

        Slider_HP.maxValue = HP_MAX;
        Slider_HP.value = HP;
        Slider_ST.value = ST;

        Txt_Behavior.text = Behavior.ToString();

		// Example: HP 98, HP_Regen 5 and HP_MAX 100 gives 103, clamped to 100. A dead enemy does
		// not regenerate.
		if ((TicCount % 50).Equals (0) && Status != "Die") {
			HP += HP_Regen;
			if (HP > HP_MAX) {
				HP = HP_MAX;
			}
		}

        #region Mark更新

		// Unity clamps Image.fillAmount to 0..1, so a full mark at 0.0033 per call lasts about 303
		// calls. Invincible lasts about 63 calls, Bleeding 100, and Stun and Poison 50.
		PhygicsDamageUp_Mark.fillAmount -= 0.0033f;
		ATKUp_Mark.fillAmount -= 0.0033f;
		ATKUp2_Mark.fillAmount -= 0.0033f;
		ATKUp3_Mark.fillAmount -= 0.0033f;
		CriticalUp_Mark.fillAmount -= 0.0033f;
		CriticalUp2_Mark.fillAmount -= 0.0033f;
		PhygicsDefenceUp_Mark.fillAmount -= 0.0033f;
		DEFUp_Mark.fillAmount -= 0.0033f;
		Invincible_Mark.fillAmount -= 0.016f;
		StaminaRegenUp_Mark.fillAmount -= 0.0033f;
		Stun_Mark.fillAmount -= 0.02f;
		Bleeding_Mark.fillAmount -= 0.01f;
		Poison_Mark.fillAmount -= 0.02f;
		STRegenDown_Mark.fillAmount -= 0.0033f;
		DEFDown_Mark.fillAmount -= 0.0033f;

		DEFDown2_Mark.fillAmount -= 0.0033f;
		Concentration_Mark.fillAmount -= 0.0033f;
		Concentration2_Mark.fillAmount -= 0.0033f;
		ATKDown_Mark.fillAmount -= 0.0033f;

		// A mark with any fill left is shown and takes the next slot; an empty mark is hidden and
		// takes none.
		if (PhygicsDamageUp_Mark.fillAmount <= 0) {
			PhygicsDamageUp_Mark.gameObject.SetActive (false);
		} else {
			PhygicsDamageUp_Mark.gameObject.SetActive (true);
			PhygicsDamageUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (ATKUp_Mark.fillAmount <= 0) {
			ATKUp_Mark.gameObject.SetActive (false);
		} else {
			ATKUp_Mark.gameObject.SetActive (true);
			ATKUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (ATKUp2_Mark.fillAmount <= 0) {
			ATKUp2_Mark.gameObject.SetActive (false);
		} else {
			ATKUp2_Mark.gameObject.SetActive (true);
			ATKUp2_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (ATKUp3_Mark.fillAmount <= 0) {
			ATKUp3_Mark.gameObject.SetActive (false);
		} else {
			ATKUp3_Mark.gameObject.SetActive (true);
			ATKUp3_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

        // The value is rebuilt from the EnemyClass base on every call, so buffs never compound.
        // For example, a CheckBuff result of 0.2 gives 120% of base damage.
        Physics_Damage = EnemyClass.Physics_Damage * (1 + CheckBuff("ATK"));

		if (CriticalUp_Mark.fillAmount <= 0) {
			CriticalUp_Mark.gameObject.SetActive (false);
		} else {
			CriticalUp_Mark.gameObject.SetActive (true);
			CriticalUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (CriticalUp2_Mark.fillAmount <= 0) {
			CriticalUp2_Mark.gameObject.SetActive (false);
		} else {
			CriticalUp2_Mark.gameObject.SetActive (true);
			CriticalUp2_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

        Critical_Percent = EnemyClass.Critical_Percent + CheckBuff("Critical");

		if (PhygicsDefenceUp_Mark.fillAmount <= 0) {
			PhygicsDefenceUp_Mark.gameObject.SetActive (false);
		} else {
			PhygicsDefenceUp_Mark.gameObject.SetActive (true);
			PhygicsDefenceUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (DEFUp_Mark.fillAmount <= 0) {
			DEFUp_Mark.gameObject.SetActive (false);
		} else {
			DEFUp_Mark.gameObject.SetActive (true);
			DEFUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (DEFDown_Mark.fillAmount <= 0) {
			DEFDown_Mark.gameObject.SetActive (false);
		} else {
			DEFDown_Mark.gameObject.SetActive (true);
			DEFDown_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}


        Physics_Defence = EnemyClass.Physics_Defence * (1 + CheckBuff("DEF"));
        // Defence debuffs can push the multiplier below zero, so the result is floored at 0.
        if (Physics_Defence < 0) { Physics_Defence = 0f; }

		if (Invincible_Mark.fillAmount <= 0) {
			Invincible_Mark.gameObject.SetActive (false);
		} else {
			Invincible_Mark.gameObject.SetActive (true);
			Invincible_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (StaminaRegenUp_Mark.fillAmount <= 0) {
			StaminaRegenUp_Mark.gameObject.SetActive (false);
		} else {
			StaminaRegenUp_Mark.gameObject.SetActive (true);
			StaminaRegenUp_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (STRegenDown_Mark.fillAmount <= 0) {
			STRegenDown_Mark.gameObject.SetActive (false);
		} else {
			STRegenDown_Mark.gameObject.SetActive (true);
			STRegenDown_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		// Angry raises the base factor from 1 to 2.5. With a base regen of 15 and no buff, that
		// gives 37.5, which the cap below cuts to 30. The result is clamped to 0..30.
		if (Status_Angry.Equals ("Angry")) {
			ST_Regen = EnemyClass.ST_Regen * (2.5f + CheckBuff ("STRegen"));
		} else {
			ST_Regen = EnemyClass.ST_Regen * (1 + CheckBuff ("STRegen"));
		}
		if (ST_Regen < 0) {ST_Regen = 0f;}
		if (ST_Regen > 30) { ST_Regen = 30f;}

		// The fill stays at 0 once a stun ends, so while the enemy is alive this branch runs on
		// each call, hiding the confusion animation and setting Status to Idle.
		if (Stun_Mark.fillAmount <= 0 && Status != "Die") {
			CanvasUI.transform.Find ("Status_Mark").Find ("Ani_Confusion").gameObject.SetActive(false);
			Stun_Mark.gameObject.SetActive (false);		
			Status = "Idle";

		}
		// The slot check uses activeSelf rather than fill, because the stun mark is only hidden by
		// this code.
		if (Stun_Mark.gameObject.activeSelf) {
			Stun_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		// Clearing before the Adds keeps them from throwing on duplicate keys. The table needs
		// keys "1" to "5" because the tick loop indexes it by i.ToString().
		if (Bleeding_Mark.fillAmount <= 0) {
			Bleeding_Mark.gameObject.SetActive (false);
			HT_Bleeding_Princess.Clear();
			HT_Bleeding_Princess.Add ("1", 0f);
			HT_Bleeding_Princess.Add ("2", 0f);
			HT_Bleeding_Princess.Add ("3", 0f);
			HT_Bleeding_Princess.Add ("4", 0f);
			HT_Bleeding_Princess.Add ("5", 0f);

			// Boss_Z carries its effect animations under its Body child, while other enemies carry
			// them directly. Each matching child is passed to Ani_Manager as a name and object
			// pair.
			if(!Enemy_Type.Equals("Boss_Z"))
			{
				for (int i = 0; i < transform.childCount; i++) {
					if (transform.GetChild (i).name.Equals ("Ani_Bleeding")) {
						arr.Clear();
						arr.Add("Ani_Bleeding");
						arr.Add(transform.GetChild (i).gameObject);
						Ani_Manager.SendMessage ("UncallAni", arr);
					}
				}
			} else {
				for (int i = 0; i < transform.Find("Body").childCount; i++) {
					if (transform.Find("Body").GetChild (i).name.Equals ("Ani_Bleeding")) {
						arr.Clear();
						arr.Add("Ani_Bleeding");
						arr.Add(transform.Find("Body").GetChild (i).gameObject);
						Ani_Manager.SendMessage ("UncallAni", arr);
					}
				}	
			}
		} else {
			Bleeding_Mark.gameObject.SetActive (true);

			// Each entry is both added to the tick total and credited to that princess's deal
			// amount on BMC.
			if ((TicCount % 20).Equals (0)) {
				Bleeding_Amount = 0;
				for (int i = 1; i < 6; i++) {
					Bleeding_Amount += (float)HT_Bleeding_Princess [i.ToString ()];

					switch (i) {
					case 1:
						BMC.Princess_1_DealAmount += (float)HT_Bleeding_Princess [i.ToString ()];
						break;
					case 2:
						BMC.Princess_2_DealAmount += (float)HT_Bleeding_Princess [i.ToString ()];
						break;
					case 3:
						BMC.Princess_3_DealAmount += (float)HT_Bleeding_Princess [i.ToString ()];
						break;
					case 4:
							BMC.Princess_4_DealAmount += (float)HT_Bleeding_Princess [i.ToString ()];
						break;
					case 5:
							BMC.Princess_5_DealAmount += (float)HT_Bleeding_Princess [i.ToString ()];
						break;
					}
				}

				arr.Clear ();
				arr.Add ("Bleeding");
				// The popup shows the total rounded up, so 12.3 is shown as 13, while HP below
				// loses the unrounded 12.3. The payload order is type, amount, the Body's world
				// position, then 2.
				arr.Add (float.Parse (Mathf.CeilToInt (Bleeding_Amount).ToString ()));
				arr.Add (EnemyPositionPoint.transform.Find ("Body").position);
				arr.Add (2);
				Damage_Value_Manager.SendMessage ("CallDamageValue", arr);

				HP -= Bleeding_Amount;

				// Bleeding cannot kill: HP stops at 1, and the zeroed fill makes the next call
				// take the reset branch.
				if (HP <= 1) {
					Bleeding_Mark.fillAmount = 0;
					HP = 1;
				}
			}
		}
		if (Bleeding_Mark.gameObject.activeSelf) {
			Bleeding_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}



		// Poison works like bleeding, except that the amount in the damage popup is sent
		// unrounded.
		if (Poison_Mark.fillAmount <= 0) {
			Poison_Mark.gameObject.SetActive (false);
			HT_Poison_Princess.Clear ();
			HT_Poison_Princess.Add ("1", 0f);
			HT_Poison_Princess.Add ("2", 0f);
			HT_Poison_Princess.Add ("3", 0f);
			HT_Poison_Princess.Add ("4", 0f);
			HT_Poison_Princess.Add ("5", 0f);
			if(!Enemy_Type.Equals("Boss_Z"))
			{

				for (int i = 0; i < transform.childCount; i++) {
					if (transform.GetChild (i).name.Equals ("Ani_Poison")) {
						arr.Clear();
						arr.Add("Ani_Poison");
						arr.Add(transform.GetChild (i).gameObject);
						Ani_Manager.SendMessage ("UncallAni", arr);
					}
				}
			} else {
				for (int i = 0; i < transform.Find("Body").childCount; i++) {
					if (transform.Find("Body").GetChild (i).name.Equals ("Ani_Poison")) {
						arr.Clear();
						arr.Add("Ani_Poison");
						arr.Add(transform.Find("Body").GetChild (i).gameObject);
						Ani_Manager.SendMessage ("UncallAni", arr);
					}
				}	
			}
		} else {
			Poison_Mark.gameObject.SetActive (true);

			if ((TicCount % 20).Equals (0)) {
				Poison_Amount = 0;
				for (int i = 1; i < 6; i++) {
					Poison_Amount += (float)HT_Poison_Princess [i.ToString ()];

					switch (i) {
					case 1:
						BMC.Princess_1_DealAmount += (float)HT_Poison_Princess [i.ToString ()];
						break;
					case 2:
						BMC.Princess_2_DealAmount += (float)HT_Poison_Princess [i.ToString ()];
						break;
					case 3:
						BMC.Princess_3_DealAmount += (float)HT_Poison_Princess [i.ToString ()];
						break;
						case 4:
							BMC.Princess_4_DealAmount += (float)HT_Poison_Princess [i.ToString ()];
							break;
					case 5:
							BMC.Princess_5_DealAmount += (float)HT_Poison_Princess [i.ToString ()];
							break;
					}
				}

				arr.Clear ();
				arr.Add ("Poison");
                arr.Add(Poison_Amount);
				arr.Add (EnemyPositionPoint.transform.Find ("Body").position);
				arr.Add (2);
				Damage_Value_Manager.SendMessage ("CallDamageValue", arr);

				HP -= Poison_Amount;

				if (HP <= 1) {
					Poison_Mark.fillAmount = 0;
					HP = 1;
				}
			}
		}
		if (Poison_Mark.gameObject.activeSelf) {
			Poison_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		// This code only hides the concentration marks. While they have fill left, they keep their
		// current active state and still take a slot.
		if (Concentration_Mark.fillAmount <= 0) {
			Concentration_Mark.gameObject.SetActive (false);
		} else {
			Concentration_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}

		if (Concentration2_Mark.fillAmount <= 0) {
			Concentration2_Mark.gameObject.SetActive (false);
		} else {
			Concentration2_Mark.transform.localPosition = (Vector3)arrMarkPosition[MarkPositionNo];
			MarkPositionNo++;
		}
	
        #endregion

		// Type K calls Action on every call; other types call it only while Behavior is above 0.
		if (Enemy_Type.Equals("K")) {
			Action ();
		} else {
			if (Behavior > 0) {
				Action ();
			}
		}
	}

}

/*
 * Runs the timed parts of a dungeon battle: the time limit countdown, the live total damage
 * display, stamina regeneration for five princess slots and five enemy slots, and wave progress.
 * When time runs out, the battle ends as a win, and a new best total damage is saved and sent to a
 * leaderboard. NextWave either sets up the next enemy wave or, after the last wave, ends the
 * battle and starts the closing story. The methods share LimitTime, Wave, BattleEnd_YN and
 * BattleEndTime, and reuse the ht table for every leaderboard submission.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Battle_Manager_Cntr : MonoBehaviour {

	#region BGM, Character Position, Effect
	//DungeonBattleContent - DungeonBattle, ShowResultContent, AlBbulContent
	//Time limit 카운트 다운
	public void TimeLimitMinus(){
		// Each call takes 0.01 off the limit, so a value of 0.005 becomes -0.005 and ends the
		// battle on that call.
		LimitTime -= 0.01f;
		if (LimitTime < 0){
			TimeLimit.transform.Find ("Txt_Value").GetComponent<Text> ().text = "0";
			BattleEnd_YN = "Y";
			BattleEndTime = DateTime.Now;

			StartCoroutine("IE_ShowResult","Win");
			// Stops the repeated calls so the result coroutine starts only once.
			CancelInvoke ("TimeLimitMinus");

			//Princess dealamount sum
			int DealSum = Mathf.CeilToInt(Princess_1_DealAmount
				+ Princess_2_DealAmount
				+ Princess_3_DealAmount
				+ Princess_4_DealAmount
				+ Princess_5_DealAmount);

			// The key includes the current rank mode, so mode 2 reads and writes
			// "Max_Damage_Mode_2". A sum only replaces the stored value when it is strictly
			// higher.
			if (DealSum>ObscuredPrefs.GetInt("Max_Damage_Mode_" + ObscuredPrefs.GetInt("Rank_Dungeon_Mode").ToString ())) {
				ObscuredPrefs.SetInt ("Max_Damage_Mode_" + ObscuredPrefs.GetInt ("Rank_Dungeon_Mode").ToString (), DealSum);
				
				// ht is shared, so it is cleared first; otherwise Hashtable.Add would throw on the
				// keys left from an earlier submission.
				ht.Clear ();
				ht.Add ("Score", DealSum);
				// A mode outside 1 to 4 adds no BoardID, yet the score is still sent.
				switch (ObscuredPrefs.GetInt("Rank_Dungeon_Mode")) {
				case 1:
					ht.Add ("BoardID", "LEADERBOARD_ID_DUNGEON_MODE_1");
					break;
				case 2:
					ht.Add ("BoardID", "LEADERBOARD_ID_DUNGEON_MODE_2");
					break;
				case 3:
					ht.Add ("BoardID", "LEADERBOARD_ID_DUNGEON_MODE_3");
					break;
				case 4:
					ht.Add ("BoardID", "LEADERBOARD_ID_DUNGEON_MODE_4");
					break;
				}
				GameObject.Find ("GPGS").GetComponent<GPGS> ().SendBoardScore (ht);
			}
		}
		else {
			TimeLimit.transform.Find("Txt_Value").GetComponent<Text>().text = Common.ChangeFloatTostring2(LimitTime);
		}
	}

	//dealamount text 만들어주고 dealamount들 더해서 표시해줌
	public void SetTotalDamage(){
		// Repeats already running from an earlier wave are kept, so the display is never updated
		// by two loops at once.
		if (IsInvoking ("TotalDamagePlus")) return;	//다음 wave 에서도 하나만 실행
		TotalDamage.transform.Find ("Txt_Value").GetComponent<Text>().text = "0";	//0 표시
		TotalDamage.gameObject.SetActive(true);

		//0.1초마다 dealamount들 더해서 표시해줌
		InvokeRepeating ("TotalDamagePlus", 0.1f, 0.1f);
	}

	//공주들 dealamount 더해서 표시
	public void TotalDamagePlus(){
		// The five amounts are summed and then rounded up, so 120.2 shows as 121.
		TotalDamage.transform.Find ("Txt_Value").GetComponent<Text>().text = Mathf.CeilToInt (Princess_1_DealAmount
		+ Princess_2_DealAmount
		+ Princess_3_DealAmount
		+ Princess_4_DealAmount
		+ Princess_5_DealAmount).ToString();
	}

	//공주들 스태미나 회복
	public void StaminaRegen_Princess(){
		// The array index picks the matching slot controller, and empty slots are skipped.
		for (int i = 0; i < Princesses.Length; i++) {
			if (Princesses [i] != null) {
				switch (i) {
				case 0:
					Princess_1_Cntr.StaminaRegen ();
					Princess_1_Cntr.SliderUpdate ();
					break;
				case 1:
					Princess_2_Cntr.StaminaRegen ();
					Princess_2_Cntr.SliderUpdate ();
					break;
				case 2:
					Princess_3_Cntr.StaminaRegen ();
					Princess_3_Cntr.SliderUpdate ();
					break;
				case 3:
					Princess_4_Cntr.StaminaRegen ();
					Princess_4_Cntr.SliderUpdate ();
					break;
				case 4:
					Princess_5_Cntr.StaminaRegen ();
					Princess_5_Cntr.SliderUpdate ();
					break;
				}
			}
		}
		CheckFloorBuffMark ();
	}

	//적들 스태미나 회복
	public void StaminaRegen_Enemy(){
		for (int i = 0; i < Enemies.Length; i++) {
			if (Enemies [i] != null) {
				switch (i) {
				case 0:
					Enemy_1_Cntr.StaminaRegen ();
					Enemy_1_Cntr.SliderUpdate ();
					break;
				case 1:
					Enemy_2_Cntr.StaminaRegen ();
					Enemy_2_Cntr.SliderUpdate ();
					break;
				case 2:
					Enemy_3_Cntr.StaminaRegen ();
					Enemy_3_Cntr.SliderUpdate ();
					break;
				case 3:
					Enemy_4_Cntr.StaminaRegen ();
					Enemy_4_Cntr.SliderUpdate ();
					break;
				case 4:
					Enemy_5_Cntr.StaminaRegen ();
					Enemy_5_Cntr.SliderUpdate ();
					break;
				}
			}
		}
	}
	#endregion

	#region Event
	//던전 몬스터 파괴될 때 호출됨
	public void NextWave(){
		// Wave is raised first, so both the record check and the last-wave test use the new count;
		// with a stored best of 5, moving to wave 6 saves 6.
		Wave++;

		//무한 모드 인 경우 최고 기록 갱신
		if (ObscuredPrefs.GetString ("DungeonType").Equals ("UNLIMITED")) {
			if (Wave > ObscuredPrefs.GetInt ("DungeonClearCount_UNLIMITED_Max")) {
				ObscuredPrefs.SetInt ("DungeonClearCount_UNLIMITED_Max", Wave);	//wave 갱신

				ht.Clear ();
				ht.Add ("Score", Wave);
				ht.Add ("BoardID", "LEADERBOARD_ID_DUNGEON_UNLIMITED");
				GameObject.Find ("GPGS").GetComponent<GPGS> ().SendBoardScore (ht);
			}
		}

		//1Wave 증가 시킨 후에도 TotalWaveCount != Wave -> 제한시간 남았으므로
		//정상 수능 Story로 진행 
		if (TotalWaveCount.Equals (Wave)) {
			//물수능 보스 스스로 사라져야 하기 때문에
			if (BattleEnd_YN.Equals ("N")) {
				// Setting the flag inside the "N" check means the end state and story start only
				// once.
				BattleEnd_YN = "Y";
				BattleEndTime = DateTime.Now;
				CancelInvoke ("PotionBuffTimeMinus");

				//스토리 나와야 함
				Chat_Manager.GetComponent<Chat_Manager_Cntr>().Story(ObscuredPrefs.GetInt("Day").ToString(),"BattleEnd");
			}
		} else {
			// The enemy swap and the closing of the cover both happen at 0.6 s, and the battle
			// restarts at 0.7 s, after the screen is shown again.
			OpenBlack ();
			Invoke ("SetBattleEnemy", 0.6f);
			Invoke ("CloseBlack", 0.6f);
			Invoke ("BattleStart", 0.7f);
		}
	}

	//외부적인 이유 때문에 전투 종료
	public void BattleEnd(){
		CancelInvoke ("PotionBuffTimeMinus");
		CancelInvoke ("TimeLimitMinus");
		BattleEndTime = DateTime.Now;
		StartCoroutine("IE_ShowResult","Lose");
	}
		
	//보스모드일 때 호출됨
	public void BossAppear(){
		StartCoroutine ("IE_BossAppear");
	}
	//보스모드 calling
	IEnumerator IE_BossAppear(){		//DungeonBattleContent
		// The wait matches the fade time, so the boss clip plays after the music is silent, and
		// the loop music starts 3 s after the call.
		Main_Bgm.DOFade (0, 0.5f);
		yield return new WaitForSeconds (0.5f);
		arr.Clear ();
		arr.Add("BossAppear");
		Sound_Manager.SendMessage("CallClip",arr);
		yield return new WaitForSeconds (2.5f);
		Sound_Manager.SendMessage ("MainBgmChange", "Blader_Loop");
	}
	#endregion
}

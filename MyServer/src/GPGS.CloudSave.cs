/*
 * Saves and loads one Google Play Games saved-game slot, and does nothing when the market code is
 * "S". Each direction runs in two steps: step 1 plays a click sound, checks login and opens a
 * confirm dialog, and step 2 opens the slot. After that, library callbacks carry the work. For
 * saves they go open, commit, then a result message. For loads they go open, read, unpack into
 * ObscuredPrefs, then a fade and a reload of the Main scene. The static cloudPlaytimeMark is
 * shared across scene instances and holds the realtime point of the last successful save.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public partial class GPGS : MonoBehaviour
{
	// Static, as each scene has its own GPGS while realtimeSinceStartup runs from the app's start.
	private static float cloudPlaytimeMark;

	// 클라우드 저장 1단계
	public void SaveToCloud_Step_1()
	{
		// Every entry point and callback repeats this market check, so on market "S" the whole
		// chain does nothing.
		if (Data_Manager_Cntr.Market != "S")
		{
			arr.Clear();

			arr.Add("ButtonClick_1");
			UI_Sound_Manager.SendMessage("CallClip", arr);

			// When not logged in, the save is not queued: login starts, and the confirm dialog
			// opens only on a later call.
			if (!CheckLogin()) { LogIn(); return; }

			System_Manager.SendMessage("OpenConfirmCommon", "SaveToCloud");
		}
	}

	// 클라우드 저장 2단계
	public void SaveToCloud_Step_2()
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			// Step 2 checks login again before touching the cloud.
			if (!CheckLogin()) { LogIn(); return; }

			// The 10-second message spans the asynchronous open and commit, and the result
			// callbacks then show their own 1-second message.
			SMC.BattleMessage(LC.GetText("SAVING"), 10.0f, "White");
			// Save and load use the same slot name, so a load reads what the last save wrote.
			OpenSavedGame("dungeon_princess", true);
		}
	}

	// 저장할 게임 열기
	public void OpenSavedGame(string filename, bool bSave)
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			try
			{
				ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
				if (bSave)
				{
					// If the slot has conflicting copies, the one with the greater recorded played
					// time is kept.
					savedGameClient.OpenWithAutomaticConflictResolution(filename, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, OnSavedGameOpenedToSave);
				}
				else
				{
					savedGameClient.OpenWithAutomaticConflictResolution(filename, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, OnSavedGameOpenedToRead);
				}
			}
			catch (Exception)
			{
			}
		}
	}

	// 저장할 게임 열기 성공시
	public void OnSavedGameOpenedToSave(SavedGameRequestStatus status, ISavedGameMetadata game)
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			string str = getDataString();

			if (status == SavedGameRequestStatus.Success)
			{
				StrByte = Encoding.UTF8.GetBytes(str);
				// 저장
				float playtimeNow = Time.realtimeSinceStartup;
				// Played time is the stored total plus the time since the last save. For example,
				// 2h stored, a mark at 100s and now at 400s gives 2h 5m. The static mark starts at
				// 0, so the first save of a run adds all time since app start.
				SaveGame(game, StrByte, game.TotalTimePlayed + TimeSpan.FromSeconds(playtimeNow - cloudPlaytimeMark));
				// The mark only advances after a successful open, so time from failed attempts
				// carries over to the next save.
				cloudPlaytimeMark = playtimeNow;
			}
			else
			{
				SMC.BattleMessage(LC.GetText("SAVE_FAIL"), 1.0f, "White");
			}
		}
	}

	// 저장
	public void SaveGame(ISavedGameMetadata game, byte[] savedData, TimeSpan totalPlaytime)
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;

			SavedGameMetadataUpdate.Builder builder;
			builder = new SavedGameMetadataUpdate.Builder();

			// UseLongestPlaytime compares this played time when two copies of the slot conflict.
			// The played time passed in is the stored played time plus the time played since the last
			// save.
			builder = builder.WithUpdatedPlayedTime(totalPlaytime).WithUpdatedDescription("Saved game at " + DateTime.Now);

			SavedGameMetadataUpdate updatedMetadata = builder.Build();
			// The commit writes the bytes and the metadata together and reports through
			// OnSavedGameWritten.
			savedGameClient.CommitUpdate(game, updatedMetadata, savedData, OnSavedGameWritten);
		}
	}

	// 저장 성공시
	public void OnSavedGameWritten(SavedGameRequestStatus status, ISavedGameMetadata game)
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			// 메시지
			if (status == SavedGameRequestStatus.Success)
			{
				SMC.BattleMessage(LC.GetText("SAVE_COMPLETE"), 1.0f, "White");
			}
			else
			{
				SMC.BattleMessage(LC.GetText("SAVE_FAIL"), 1.0f, "White");
			}
		}
	}

	// 클라우드 불러오기 1단계
	public void LoadFromCloud_Step_1()
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			arr.Clear();

			arr.Add("ButtonClick_1");
			UI_Sound_Manager.SendMessage("CallClip", arr);

			if (!CheckLogin()) { LogIn(); }
			else
			{
				System_Manager.SendMessage("OpenConfirmCommon", "LoadFromCloud");
			}
		}
	}

	// 클라우드 불러오기 2단계
	public void LoadFromCloud_Step_2()
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			if (!CheckLogin()) { LogIn(); }
			else
			{
				SMC.BattleMessage(LC.GetText("LOADING"), 10.0f, "White");
				OpenSavedGame("dungeon_princess", false);
			}
		}
	}

	// 불러 올 게임 열기 성공시
	void OnSavedGameOpenedToRead(SavedGameRequestStatus status, ISavedGameMetadata game)
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			if (status == SavedGameRequestStatus.Success)
			{
				LoadGameData(game);
			}
			else
			{
				SMC.BattleMessage(LC.GetText("LOAD_FAIL"), 1.0f, "White");
			}
		}
	}

	// 게임 데이터 불러오기
	void LoadGameData(ISavedGameMetadata game)
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
			savedGameClient.ReadBinaryData(game, OnSavedGameDataRead);
		}
	}

	// 게임 데이터 불러오기 성공시
	void OnSavedGameDataRead(SavedGameRequestStatus status, byte[] data)
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			if (status == SavedGameRequestStatus.Success)
			{
				string str = System.Text.Encoding.Default.GetString(data);
				// Records are separated by '*' and hold type^key^value. For example,
				// "Int^Gold^500" calls SetInt("Gold", 500). An empty trailing record matches no
				// case and is skipped.
				string[] array_1 = str.Split('*');
				for (int i = 0; i < array_1.Length; i++)
				{
					string str2 = array_1[i].ToString();
					string[] array_2 = str2.Split('^');

					switch (array_2[0])
					{
						case "String":
							ObscuredPrefs.SetString(array_2[1], array_2[2]);
							break;
						case "Float":
							ObscuredPrefs.SetFloat(array_2[1], float.Parse(array_2[2]));
							break;
						case "Int":
							ObscuredPrefs.SetInt(array_2[1], int.Parse(array_2[2]));
							break;
					}
				}

				// The load-complete sequence starts only after every record has been written to
				// ObscuredPrefs.
				StartCoroutine("IE_LoadComplete");
			}
			else
			{
				SMC.BattleMessage(LC.GetText("LOAD_FAIL"), 1.0f, "White");
			}
		}
	}

	// 테스트
	public void Test()
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			// This runs the completion sequence without reading any cloud data.
			StartCoroutine("IE_LoadComplete");
		}
	}

	// 로딩 완료
	IEnumerator IE_LoadComplete()
	{
		if (Data_Manager_Cntr.Market != "S")
		{
			// 메시지
			SMC.BattleMessage(LC.GetText("LOAD_COMPLETE"), 1.0f, "White");

			yield return new WaitForSeconds(0.5f);

			// 배경 암전
			GameObject.Find("CanvasSystem").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 255), 1.0f).SetEase(Ease.OutExpo);

			// The wait lets the 1-second fade to dark finish before Main is loaded.
			yield return new WaitForSeconds(1.0f);

			// 씬 이동
			SceneManager.LoadScene("Main");
		}
	}
}

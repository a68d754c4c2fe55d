/*
 * Sets up and restarts a battle scene: Awake caches scene managers, UI panels and the
 * editor-placed positions of buff marks and result slots. Start then uses those references to
 * build the battle in a fixed order: fade-in, background, princesses, floor-buff reset,
 * ranking-dungeon wave, enemies, effect preload, potion buffs, stage label, story, tutorial hints
 * and gold reward display. ReStart, NextStage and NextTeam check keys and free inventory slots as
 * needed, reset the time scale and run IE_ReStart, which darkens the screen and reloads the Battle
 * scene. SetStoryPrincess and SetStoryEnemy replace the tagged units with prefabs placed at named
 * position points.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
  // 메인 배경음악
  private AudioSource Main_Bgm;

  // 배너 관리
  private GameObject AdMob_Manager;
  // 공주 팀 관리
  private GameObject TeamControl_Manager;
  private TeamControl_Manager_Cntr TCM;
  // 적 팀 관리
  private GameObject EnemyTeamControl_Manager;
  private EnemyTeamControl_Manager_Cntr ETCM;

  // 적 관리
  private GameObject Enemy_Manager;
  // 사운드
  private GameObject Sound_Manager;
  // UI 사운드
  private GameObject UI_Sound_Manager;
  // 대화문 관리
  private GameObject Chat_Manager;
  // 이팩트 관리
  private GameObject Ani_Manager;
  // 데미지 수치
  private GameObject Damage_Value_Manager;
  // 시스템 관리
  private GameObject System_Manager;
  // 다국어 관리
  private GameObject Lang_Manager;
  /// <summary>
  /// Language controller cached in Awake; ReStart and NextStage use it to turn message keys into
  /// the text shown by BattleMessage.
  /// </summary>
  private Lang_Manager_Cntr LC;

  // 공주 몹
  private GameObject[] Princesses;

  // 적 몹
  private GameObject[] Enemies;

  // 마지막 몹 (아기몹 권능 4스킬을 위해)
  [HideInInspector]
  public int EnemyBabyCount;

  [HideInInspector]
  public GameObject EnemyLastBaby;

  // Canvas
  private GameObject CanvasMain;
  private GameObject CanvasPad;

  // MainCamera
  private GameObject MainCamera;

  // 6층부터 배틀에 나오는 공주들이 1레벨이 잖아...6번째층부터 고레벨의 공주들이 나오기시작...그래서 그거 체크용

  // 층 체크용
  int Floor;

  // 전체 몹 MAX용
  [HideInInspector]
  public int TotalWaveCount;
  // 몇 번째 몹인지 체크용
  [HideInInspector]
  public int Wave;

  // 전투 시간 체크용
  [HideInInspector]
  public DateTime BattleStartTime;
  DateTime BattleEndTime;

  // 보상
  public float GetGoldAmount;
  public float GetGemAmount;

  // 1번 공주
  // 딜 (Deal)
  public float Princess_1_DealAmount;
  // 받은 피해 (Hurt)
  public float Princess_1_HurtAmount;
  // 경험치 값 (Exp)
  public float Princess_1_ExpAmount;

  public float Princess_1_LevelAmount;
  private int Princess_1_Level;

  // 2번 공주
  // 딜 (Deal)
  public float Princess_2_DealAmount;
  // 받은 피해 (Hurt)
  public float Princess_2_HurtAmount;
  // 경험치 값 (Exp)
  public float Princess_2_ExpAmount;

  public float Princess_2_LevelAmount;
  private int Princess_2_Level;

  // 3번 공주
  // 딜 (Deal)
  public float Princess_3_DealAmount;
  // 받은 피해 (Hurt)
  public float Princess_3_HurtAmount;
  // 경험치 값 (Exp)
  public float Princess_3_ExpAmount;

  public float Princess_3_LevelAmount;
  private int Princess_3_Level;

  // 4번 공주
  // 딜 (Deal)
  public float Princess_4_DealAmount;
  // 받은 피해 (Hurt)
  public float Princess_4_HurtAmount;
  // 경험치 값 (Exp)
  public float Princess_4_ExpAmount;

  public float Princess_4_LevelAmount;
  private int Princess_4_Level;

  // 5번 공주
  // 딜 (Deal)
  public float Princess_5_DealAmount;
  // 받은 피해 (Hurt)
  public float Princess_5_HurtAmount;
  // 경험치 값 (Exp)
  public float Princess_5_ExpAmount;

  public float Princess_5_LevelAmount;
  private int Princess_5_Level;

  // 사망
  private string Princess_1_Type = string.Empty;
  /// <summary>
  /// Each princess slot pairs a private type string with a public die flag, and both start as empty
  /// strings rather than "N", so an empty value is its own state distinct from "N".
  /// </summary>
  [HideInInspector]
  public string Princess_1_Die_YN = string.Empty;
  private string Princess_2_Type = string.Empty;
  [HideInInspector]
  public string Princess_2_Die_YN = string.Empty;
  private string Princess_3_Type = string.Empty;
  [HideInInspector]
  public string Princess_3_Die_YN = string.Empty;
  private string Princess_4_Type = string.Empty;
  [HideInInspector]
  public string Princess_4_Die_YN = string.Empty;
  private string Princess_5_Type = string.Empty;
  [HideInInspector]
  public string Princess_5_Die_YN = string.Empty;

  // 리절트 출력 위치
  Vector3 Princess_1_Result_Position;
  Vector3 Princess_2_Result_Position;
  Vector3 Princess_3_Result_Position;
  Vector3 Princess_4_Result_Position;
  Vector3 Princess_5_Result_Position;

  // 리절트 출력 박스
  public string[] ResultBoxList = new string[] { };

  // 리절트 위치 해시테이블
  Hashtable HT_Princess_Result_Position = new Hashtable();

  // 게임 시작할때 공주 스테이터스 저장
  // 공주
  Princess_Cntr Princess_1_Cntr;
  Princess_Cntr Princess_2_Cntr;
  Princess_Cntr Princess_3_Cntr;
  Princess_Cntr Princess_4_Cntr;
  Princess_Cntr Princess_5_Cntr;

  // 적
  Enemy_Cntr Enemy_1_Cntr;
  Enemy_Cntr Enemy_2_Cntr;
  Enemy_Cntr Enemy_3_Cntr;
  Enemy_Cntr Enemy_4_Cntr;
  Enemy_Cntr Enemy_5_Cntr;

  // 아이템 버프 효과들

  // 경험치 배율+ 버프 (포션 불 관련)
  private GameObject ExpBuff;
  // 주도권 변경 버프 (포션 마법 관련)
  private GameObject BehaviorBuff;
  // 타임어택 (시간 제한)
  private GameObject TimeLimit;
  private float LimitTime;
  // 타워 딜량 체크
  private GameObject TotalDamage;
  // 스테이지 정보
  private GameObject Stage;
  // 포션 버프 왼쪽에서부터 체크하기 위한 갯수
  int BuffCount;

  // 배틀 배경 (던전 배경)
  private GameObject BG;

  // 공주 오브젝트
  public GameObject Princess_A;
  /// <summary>
  /// Twelve public princess object slots, A to L, are assigned outside this code, for example in
  /// the inspector.
  /// </summary>
  public GameObject Princess_B;
  public GameObject Princess_C;
  public GameObject Princess_D;
  public GameObject Princess_E;
  public GameObject Princess_F;
  public GameObject Princess_G;
  public GameObject Princess_H;
  public GameObject Princess_I;
  public GameObject Princess_J;
  public GameObject Princess_K;
  public GameObject Princess_L;

  // Princess_Skill_List
  // 공주_스킬_레벨
  public int Princess_A_Skill_0_Level;
  /// <summary>
  /// Together with the field above, each of the twelve princesses A to L has five skill level
  /// fields numbered 0 to 4.
  /// </summary>
  public int Princess_A_Skill_1_Level;
  public int Princess_A_Skill_2_Level;
  public int Princess_A_Skill_3_Level;
  public int Princess_A_Skill_4_Level;

  public int Princess_B_Skill_0_Level;
  public int Princess_B_Skill_1_Level;
  public int Princess_B_Skill_2_Level;
  public int Princess_B_Skill_3_Level;
  public int Princess_B_Skill_4_Level;

  public int Princess_C_Skill_0_Level;
  public int Princess_C_Skill_1_Level;
  public int Princess_C_Skill_2_Level;
  public int Princess_C_Skill_3_Level;
  public int Princess_C_Skill_4_Level;

  public int Princess_D_Skill_0_Level;
  public int Princess_D_Skill_1_Level;
  public int Princess_D_Skill_2_Level;
  public int Princess_D_Skill_3_Level;
  public int Princess_D_Skill_4_Level;

  public int Princess_E_Skill_0_Level;
  public int Princess_E_Skill_1_Level;
  public int Princess_E_Skill_2_Level;
  public int Princess_E_Skill_3_Level;
  public int Princess_E_Skill_4_Level;

  public int Princess_F_Skill_0_Level;
  public int Princess_F_Skill_1_Level;
  public int Princess_F_Skill_2_Level;
  public int Princess_F_Skill_3_Level;
  public int Princess_F_Skill_4_Level;

  public int Princess_G_Skill_0_Level;
  public int Princess_G_Skill_1_Level;
  public int Princess_G_Skill_2_Level;
  public int Princess_G_Skill_3_Level;
  public int Princess_G_Skill_4_Level;

  public int Princess_H_Skill_0_Level;
  public int Princess_H_Skill_1_Level;
  public int Princess_H_Skill_2_Level;
  public int Princess_H_Skill_3_Level;
  public int Princess_H_Skill_4_Level;

  public int Princess_I_Skill_0_Level;
  public int Princess_I_Skill_1_Level;
  public int Princess_I_Skill_2_Level;
  public int Princess_I_Skill_3_Level;
  public int Princess_I_Skill_4_Level;

  public int Princess_J_Skill_0_Level;
  public int Princess_J_Skill_1_Level;
  public int Princess_J_Skill_2_Level;
  public int Princess_J_Skill_3_Level;
  public int Princess_J_Skill_4_Level;

  public int Princess_K_Skill_0_Level;
  public int Princess_K_Skill_1_Level;
  public int Princess_K_Skill_2_Level;
  public int Princess_K_Skill_3_Level;
  public int Princess_K_Skill_4_Level;

  public int Princess_L_Skill_0_Level;
  public int Princess_L_Skill_1_Level;
  public int Princess_L_Skill_2_Level;
  public int Princess_L_Skill_3_Level;
  public int Princess_L_Skill_4_Level;

  // Floor Buff 
  // 위치 체크용
  int FloorBuffMarkPositionNo;
  /// <summary>
  /// Parent object of the nine floor mark images; Awake reads each mark's Image from its children.
  /// </summary>
  private GameObject FloorBuff;
  [HideInInspector]
  public Image BloodFloor;
  /// <summary>
  /// Each floor effect pairs an Image mark with a string flag; Start resets every flag to "N" and
  /// every fill to 0 so a reloaded scene begins with no floor effect shown.
  /// </summary>
  public string BloodFloor_YN = "N";
  [HideInInspector]
  public Image SmokeFloor;
  public string SmokeFloor_YN = "N";
  [HideInInspector]
  public Image EnergyFloor;
  public string EnergyFloor_YN = "N";
  [HideInInspector]
  public Image YellowSmokeFloor;
  public string YellowSmokeFloor_YN = "N";
  [HideInInspector]
  public Image IceFloor;
  public string IceFloor_YN = "N";
  [HideInInspector]
  public Image BlackFloor;
  public string BlackFloor_YN = "N";
  [HideInInspector]
  public Image TargetFloor;
  public string TargetFloor_YN = "N";
  [HideInInspector]
  public Image HealFloor;
  public string HealFloor_YN = "N";
  [HideInInspector]
  public Image HurtByFloor;
  public string HurtByFloor_YN = "N";

  /// <summary>
  /// Filled in Awake with BehaviorBuff's position at index 0 and ExpBuff's at index 1, so the list
  /// index gives a potion buff slot from left to right.
  /// </summary>
  ArrayList arrPotionBuffPosition = new ArrayList();
  /// <summary>
  /// Wave and battle-end state is kept as "Y"/"N"-style strings rather than booleans, starting at
  /// "N".
  /// </summary>
  [HideInInspector]
  public string NextWave_YN = "N";
  [HideInInspector]
  public string BattleEnd_YN = "N";

  // 승리 혹은 패배
  [HideInInspector]
  public string BattleWinOrLoss = string.Empty;

  // 이펙트 등 미리로딩하기
  Hashtable HT_LoadedEffect = new Hashtable();

  // 층버프 위치 잡아주기 arrPotionBuffPosition 동일하다.
  ArrayList arrFloorBuffMarkPosition = new ArrayList();

  // 전투 골드 획득
  string GoldReward_YN = "N";
  string GoldGive_YN = "N";

  /// <summary>
  /// Shared argument list for SendMessage calls; each sender clears it before adding the clip name,
  /// so earlier entries never leak into a later call.
  /// </summary>
  ArrayList arr = new ArrayList();
  Hashtable ht = new Hashtable();
  public void TestMode(string ModeType)
  {
  }
  /// <summary>
  /// Awake runs before Start, so every reference Start uses (CanvasPad children, floor mark images,
  /// LC) is already cached when the battle is built.
  /// </summary>
  void Awake()
  {
    // GameObject.Find only returns active objects, so "Sound" and each manager looked up below
    // must be active when the scene loads or the chained calls throw.
    Main_Bgm = GameObject.Find("Sound").transform.Find("Main_Bgm").GetComponent<AudioSource>();
    AdMob_Manager = GameObject.Find("AdMob_Manager");
    TeamControl_Manager = GameObject.Find("TeamControl_Manager");
    TCM = TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>();
    EnemyTeamControl_Manager = GameObject.Find("EnemyTeamControl_Manager");
    ETCM = EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>();

    Enemy_Manager = GameObject.Find("Enemy_Manager");
    Sound_Manager = GameObject.Find("Sound_Manager");
    UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
    Chat_Manager = GameObject.Find("Chat_Manager");
    Ani_Manager = GameObject.Find("Ani_Manager");
    Damage_Value_Manager = GameObject.Find("Damage_Value_Manager");
    System_Manager = GameObject.Find("System_Manager");
    Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
    LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();

    // 캔버스
    CanvasMain = GameObject.Find("CanvasMain");
    CanvasPad = GameObject.Find("CanvasPad");
    // BG
    BG = GameObject.Find("BG").gameObject;
    // Buff
    ExpBuff = CanvasPad.transform.Find("Buff").Find("ExpBuff").gameObject;
    BehaviorBuff = CanvasPad.transform.Find("Buff").Find("BehaviorBuff").gameObject;
    TimeLimit = CanvasPad.transform.Find("TimeLimit").gameObject;
    TotalDamage = CanvasPad.transform.Find("TotalDamage").gameObject;
    Stage = CanvasPad.transform.Find("Stage").gameObject;

    // Positions are recorded before any buff is moved so later layout code can place active buffs
    // into these fixed slots.
    arrPotionBuffPosition.Add(BehaviorBuff.transform.localPosition);
    arrPotionBuffPosition.Add(ExpBuff.transform.localPosition);

    // 메인캠
    MainCamera = GameObject.Find("MainCamera");

    // Floor comes from the saved "Day" value, the same key Start passes to the story and tutorial
    // checks.
    Floor = ObscuredPrefs.GetInt("Day");

    // Result slot positions are read once here and stored under the keys "1" to "5", matching the
    // princess slot numbers used by the per-princess fields.
    GameObject PrincessStatus = GameObject.Find("CanvasResult").transform.Find("DungeonResultWindow").Find("PrincessStatus").gameObject;
    HT_Princess_Result_Position.Add("1", PrincessStatus.transform.Find("Princess_1").localPosition);
    HT_Princess_Result_Position.Add("2", PrincessStatus.transform.Find("Princess_2").localPosition);
    HT_Princess_Result_Position.Add("3", PrincessStatus.transform.Find("Princess_3").localPosition);
    HT_Princess_Result_Position.Add("4", PrincessStatus.transform.Find("Princess_4").localPosition);
    HT_Princess_Result_Position.Add("5", PrincessStatus.transform.Find("Princess_5").localPosition);

    // Floor Buff
    FloorBuff = CanvasPad.transform.Find("Buff").Find("FloorBuff").gameObject;
    // The nine floor mark Images are kept public so other scripts can change their fill and
    // visibility during the battle.
    BloodFloor = FloorBuff.transform.Find("BloodFloor").GetComponent<Image>();
    SmokeFloor = FloorBuff.transform.Find("SmokeFloor").GetComponent<Image>();
    EnergyFloor = FloorBuff.transform.Find("EnergyFloor").GetComponent<Image>();
    YellowSmokeFloor = FloorBuff.transform.Find("YellowSmokeFloor").GetComponent<Image>();
    IceFloor = FloorBuff.transform.Find("IceFloor").GetComponent<Image>();
    BlackFloor = FloorBuff.transform.Find("BlackFloor").GetComponent<Image>();
    TargetFloor = FloorBuff.transform.Find("TargetFloor").GetComponent<Image>();
    HealFloor = FloorBuff.transform.Find("HealFloor").GetComponent<Image>();
    HurtByFloor = FloorBuff.transform.Find("HurtByFloor").GetComponent<Image>();

    // These positions are taken from the editor layout before any mark is moved, and the list
    // index gives each floor mark its place from left to right. SettingFloorBuffMark runs only
    // after the list is full.
    arrFloorBuffMarkPosition.Add(BloodFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(SmokeFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(EnergyFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(YellowSmokeFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(IceFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(BlackFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(TargetFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(HealFloor.transform.localPosition);
    arrFloorBuffMarkPosition.Add(HurtByFloor.transform.localPosition);

    SettingFloorBuffMark();

    // 골드 스폰
    GameObject.Find("CanvasResult").transform.Find("DungeonResultWindow").Find("GetItem").Find("Reward_Gold").gameObject.SetActive(false);

  }

  // Use this for initialization
  void Start()
  {
    // Clearing TargetScene at battle start means a stale value from an earlier scene change is not
    // reused.
    ObscuredPrefs.SetString("TargetScene", string.Empty);

    // Fade In
    CanvasMain.transform.Find("Black").GetComponent<Image>().DOFade(1.0f, 0.0f);
    // The first tween snaps the Black overlay to full opacity in zero time, and the second fades
    // it to clear over 0.5 seconds, giving a fade-in from black.
    CanvasMain.transform.Find("Black").GetComponent<Image>().DOFade(0.0f, 0.5f);

    // 던전 배경
    SetBattleBackGround(ObscuredPrefs.GetString("DungeonType"));

    // 배틀 공주
    SetBattlePrincess();

    //Floor Buff
    BloodFloor_YN = "N";
    SmokeFloor_YN = "N";
    EnergyFloor_YN = "N";
    YellowSmokeFloor_YN = "N";
    IceFloor_YN = "N";
    BlackFloor_YN = "N";
    TargetFloor_YN = "N";
    HealFloor_YN = "N";
    HurtByFloor_YN = "N";
    // Fill amount 0 hides each radial mark until a floor effect fills it.
    BloodFloor.fillAmount = 0.0f;
    SmokeFloor.fillAmount = 0.0f;
    EnergyFloor.fillAmount = 0.0f;
    YellowSmokeFloor.fillAmount = 0.0f;
    IceFloor.fillAmount = 0.0f;
    BlackFloor.fillAmount = 0.0f;
    TargetFloor.fillAmount = 0.0f;
    HealFloor.fillAmount = 0.0f;
    HurtByFloor.fillAmount = 0.0f;

    // For the ranking dungeon with Rank_Dungeon_Mode 0, Wave starts at the best clear count
    // rounded down to a multiple of ten, set before SetBattleEnemy runs; e.g. a max of 37 gives
    // FloorToInt(3.7) = 3, times 10 = 30, and a max of 9 gives 0.
    if (ObscuredPrefs.GetString("DungeonType").Equals("UNLIMITED"))
    {
      // 처음 시작할때 랭킹던전만 Battle 최종하려고
      if (ObscuredPrefs.GetInt("Rank_Dungeon_Mode").Equals(0))
      {
        // 층 정보 넣어주는곳
        Wave = Mathf.FloorToInt(ObscuredPrefs.GetInt("DungeonClearCount_UNLIMITED_Max") * 0.1f) * 10;
      }
    }

    // 배틀 적
    SetBattleEnemy();

    //인게임 이펙트 미리로딩
    ResourcePreLoad_Common();

    // 포션 버프
    CheckPotionBuff();

    // 스테이지 체크하기
    if (ObscuredPrefs.GetString("DungeonType") != "UNLIMITED")
    {
      // The label shows the next stage to play, one past the clear count; e.g. dungeon type X with
      // 4 clears reads "STAGE X - 5".
      Stage.transform.Find("Txt_Stage").GetComponent<Text>().text = "STAGE " + ObscuredPrefs.GetString("DungeonType") + " - " + (ObscuredPrefs.GetInt("DungeonClearCount_" + ObscuredPrefs.GetString("DungeonType")) + 1).ToString();
    }
    else
    {
      Stage.transform.Find("Txt_Stage").GetComponent<Text>().text = "RANKING DUNGEON";
    }

    // 스토리 체크
    Chat_Manager.GetComponent<Chat_Manager_Cntr>().Story(ObscuredPrefs.GetInt("Day").ToString(), "Battle");

    // 첫 튜토리얼 공주 클릭하세요
    {
      // The click hints appear only on Day 1 with Chapter 0, the first battle of the tutorial.
      if (ObscuredPrefs.GetInt("Day").Equals(1))
      {
        if (ObscuredPrefs.GetInt("Chapter").Equals(0))
        {
          // Only the first child of Team is checked, and only if it is tagged Princess, so an
          // enemy or other object in that slot gets no hint.
          if (GameObject.Find("Team").transform.GetChild(0).tag.Equals("Princess"))
          {
            GameObject.Find("Team").transform.GetChild(0).Find("CanvasUI").Find("Txt_Click").gameObject.SetActive(true);
          }
          CanvasPad.transform.Find("Support").Find("Txt_Click").gameObject.SetActive(true);
        }
      }
    }

    // Runs last, after SetBattleEnemy and the reward setup, so the gold reward display reflects
    // the battle as built.
    RewardGoldOnOff();
  }

  // 다시 시작 버튼은 Timescale.1로 해줘야되서 IEnumerator로 대처
  public void ReStart()
  {

    // 영웅 인벤 카운트
    int CountZero = 0;
    // Counts empty inventory slots from 1 to InvCommonSize inclusive; a slot is empty when its
    // saved string is empty.
    for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++)
    {
      if (ObscuredPrefs.GetString("Inv_" + i).Equals(string.Empty))
      {
        CountZero++;

        // Counting stops at two because the checks below only need to know whether at least two
        // slots are free.
        if (CountZero.Equals(2))
        {
          break;
        }
      }
    }
    // 재시작 핸드신 키
    if (Data_Manager_Cntr.KeyOnOff.Equals("Y") &&
        ObscuredPrefs.GetInt("Key") < 1)
    {
      // 던전에 입장 할 수 있는 열쇠가 없습니다.
      System_Manager.GetComponent<System_Manager_Cntr>().BattleMessage(LC.GetText("THERE_IS_NO_KEY"), 2.0f, "Red");
      // The key check comes before the inventory check, so with no key and a full inventory only
      // the key message is shown.
      return;
    }
    if (CountZero < 2)
    {
      // Fewer than two empty slots blocks the restart; e.g. an inventory with one free slot leaves
      // CountZero at 1 and returns here.
      System_Manager.GetComponent<System_Manager_Cntr>().BattleMessage(LC.GetText("THERE_IS_NO_EMPTY_1"), 2.0f, "Red");
      return;
    }
    // 소리
    arr.Clear();
    arr.Add("ButtonClick_1");
    UI_Sound_Manager.SendMessage("CallClip", arr);

    // The full-screen ad is requested before the scene reload starts, on every successful restart.
    AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().ShowAdMob_Screen();

    // WaitForSeconds in IE_ReStart uses scaled time, so with a time scale of 0 (as on a paused
    // result screen) the reload would never happen.
    Time.timeScale = 1.0f;
    StartCoroutine("IE_ReStart");
  }

  // 다시 시작 버튼은 Timescale.1로 해줘야되서 IEnumerator로 대처
  public void NextStage()
  {
    // 영웅 인벤 카운트
    int CountZero = 0;
    // Same two-slot inventory count and key check as ReStart, applied before advancing to the next
    // stage.
    for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++)
    {
      if (ObscuredPrefs.GetString("Inv_" + i).Equals(string.Empty))
      {
        CountZero++;

        if (CountZero.Equals(2))
        {
          break;
        }
      }
    }
    // 재시작 핸드신 키
    if (Data_Manager_Cntr.KeyOnOff.Equals("Y") &&
        ObscuredPrefs.GetInt("Key") < 1)
    {
      // 던전에 입장 할 수 있는 열쇠가 없습니다.
      System_Manager.GetComponent<System_Manager_Cntr>().BattleMessage(LC.GetText("THERE_IS_NO_KEY"), 2.0f, "Red");
      return;
    }
    if (CountZero < 2)
    {
      System_Manager.GetComponent<System_Manager_Cntr>().BattleMessage(LC.GetText("THERE_IS_NO_EMPTY_1"), 2.0f, "Red");
      return;
    }

    // Stage 갯수가 모자를 경우 리셋으로 돌아감
    if (BattleWinOrLoss.Equals("Win") &&
        ObscuredPrefs.GetInt("DungeonClearCount_" + ObscuredPrefs.GetString("DungeonType")) < Common.getMaxStage(ObscuredPrefs.GetString("DungeonType")))
    {
      // 소리
      arr.Clear();
      // Reached only after a won battle whose clear count is still below getMaxStage for the
      // dungeon type; e.g. 9 clears with a max of 10 reloads, while at 10 clears nothing further
      // happens after the checks.
      arr.Add("ButtonClick_1");
      UI_Sound_Manager.SendMessage("CallClip", arr);

      AdMob_Manager.GetComponent<AdMob_Manager_Cntr>().ShowAdMob_Screen();

      Time.timeScale = 1.0f;
      // The next stage is loaded by reloading the same Battle scene; Start then reads the updated
      // clear count to label and build the stage.
      StartCoroutine("IE_ReStart");
    }
  }
  // 다음팀 버튼은 Timescale.1로 해줘야되서 IEnumerator로 대처
  public void NextTeam()
  {
    // Switches the saved team to "B" before reloading, with no key, inventory or ad step, unlike
    // ReStart and NextStage.
    ObscuredPrefs.SetString("TeamType", "B");

    // 소리
    arr.Clear();
    arr.Add("ButtonClick_1");
    UI_Sound_Manager.SendMessage("CallClip", arr);

    Time.timeScale = 1.0f;
    StartCoroutine("IE_ReStart");
  }
  /// <summary>
  /// Shared by all three buttons: hides the result window, darkens the Black overlay over 0.5
  /// seconds with an ease-in, waits for that tween, then loads the Battle scene.
  /// </summary>
  IEnumerator IE_ReStart()
  {
    // 결과창 끄기
    GameObject.Find("CanvasResult").transform.Find("DungeonResultWindow").gameObject.SetActive(false);

    // 암전
    GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 255), 0.5f).SetEase(Ease.InExpo);

    // The wait matches the 0.5 second tween so the scene switches only once the screen is dark.
    yield return new WaitForSeconds(0.5f);

    // Loading the Battle scene again runs Awake and Start afresh, which rebuilds all battle state
    // from saved prefs.
    SceneManager.LoadScene("Battle");
  }

  // 던전에 배틀 공주 스타팅
  public void SetStoryPrincess(Hashtable HT_Princess)
  {
    // 배치된 공주들 삭제 후 다시 배치
    GameObject.Find("CanvasPad").transform.Find("Support").gameObject.SetActive(false);
    // Both support and target panels are hidden so the story scene shows no battle controls.
    GameObject.Find("CanvasPad").transform.Find("Tager").gameObject.SetActive(false);

    // Destroy takes effect at the end of the frame, so the old princesses still exist while the
    // new ones are created below.
    Princesses = GameObject.FindGameObjectsWithTag("Princess");

    for (int i = 0; i < Princesses.Length; i++)
    {
      Destroy(Princesses[i]);
    }

    foreach (string key in HT_Princess.Keys)
    {
      // Each key names a prefab under Resources at Prefab/Princess/Princess_<key>; a key with no
      // such prefab makes Instantiate fail.
      GameObject Princess = Instantiate(Resources.Load<GameObject>("Prefab/Princess/Princess_" + key));
      Princess.transform.parent = GameObject.Find("Team").transform;
      // The value for each key names a child of PositionPoint, and that child's local position is
      // used as the princess's position.
      Princess.transform.position = GameObject.Find("PositionPoint").transform.Find(HT_Princess[key].ToString()).transform.localPosition;

      // 적 위치에 배치되면 좌우 반전
      if (HT_Princess[key].ToString().IndexOf("Enemy") != -1)
      {
        // A princess placed on an enemy point is mirrored by negating its x scale so it faces the
        // other side; e.g. a scale of (1, 1, 1) becomes (-1, 1, 1).
        Princess.transform.localScale = new Vector3(Princess.transform.localScale.x * -1.0f, Princess.transform.localScale.y, Princess.transform.localScale.z);
      }

      // Stats for the key are loaded first so GetBattleStat can work from them.
      Princess.GetComponent<Princess>().getAllStat(key);
      Princess.GetComponent<Princess_Cntr>().GetBattleStat();

      // The unit's overhead UI is hidden for story scenes.
      Princess.transform.Find("CanvasUI").gameObject.SetActive(false);

      // Renaming to Princess_<key> removes the "(Clone)" suffix so the unit can be found by that
      // name.
      Princess.name = "Princess_" + key;
    }
  }
  // 던전에 몬스터 스타팅 (스토리용)
  public void SetStoryEnemy(Hashtable HT_Enemy)
  {
    // 배치된 적들 삭제 후 다시 배치
    Enemies = GameObject.FindGameObjectsWithTag("Enemy");

    // Enemies are found by the Enemy tag and removed the same way as princesses, with destruction
    // deferred to the end of the frame.
    for (int i = 0; i < Enemies.Length; i++)
    {
      Destroy(Enemies[i]);
    }

    foreach (string key in HT_Enemy.Keys)
    {
      // Enemy prefabs load from Prefab/Enemy/Enemy_<key> and are parented under EnemyTeam.
      GameObject Enemy = Instantiate(Resources.Load<GameObject>("Prefab/Enemy/Enemy_" + key));
      Enemy.transform.parent = GameObject.Find("EnemyTeam").transform;
      // As with princesses, the value names a PositionPoint child whose local position places the
      // enemy; enemies are not mirrored here.
      Enemy.transform.position = GameObject.Find("PositionPoint").transform.Find(HT_Enemy[key].ToString()).transform.localPosition;

      Enemy.transform.Find("CanvasUI").gameObject.SetActive(false);

      // The object name is "Enemy" followed directly by the key, with no underscore, unlike the
      // prefab path.
      Enemy.name = "Enemy" + key;
    }
  }
}

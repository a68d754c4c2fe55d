/*
 * Sets up one princess unit in a battle scene. Awake looks up scene-wide manager objects by name
 * and caches their controller components. It then caches this unit's own overhead UI: the HP, EXP
 * and ST sliders, the behavior text, the action-menu buttons, the chat object and twenty
 * status-mark images. It also records the resting local positions of the twenty marks on this unit
 * and on CanvasPad's Support and Tager panels, all in one shared order. Start runs after Awake,
 * sets the unit to Idle and loads its animator controller from the skin saved for its
 * Princess_Type.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DamageNumbersPro;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public partial class Princess_Cntr : MonoBehaviour
{
	private GameObject Damage_Value_Manager;

	private GameObject TeamControl_Manager;

	/// <summary>
	/// Controller component of TeamControl_Manager, fetched once in Awake so later code can use it
	/// without another GetComponent call.
	/// </summary>
	private TeamControl_Manager_Cntr TCM;

	private GameObject EnemyTeamControl_Manager;

	/// <summary>
	/// Controller component of EnemyTeamControl_Manager, cached in Awake the same way as TCM.
	/// </summary>
	private EnemyTeamControl_Manager_Cntr ETCM;

	private GameObject Sound_Manager;

	private GameObject UI_Sound_Manager;

	private GameObject Ani_Manager;

	private GameObject GPGS;

	private GameObject Battle_Manager;

	private Battle_Manager_Cntr BMC;

	private GameObject Lang_Manager;

	private Lang_Manager_Cntr LC;

	private AudioSource Main_Bgm;

	private GameObject Team;

	private GameObject PositionPoint;

	private GameObject CanvasPad;

	private GameObject CanvasSkillPortrait;

	private GameObject Support;

	private GameObject Tager;

	/// <summary>
	/// The Princess component on this same GameObject, not on a separate scene object.
	/// </summary>
	private Princess PrincessClass;

	/// <summary>
	/// Public string state of the unit. It is hidden from the Inspector but still settable from
	/// code, and Start sets it to "Idle".
	/// </summary>
	[HideInInspector]
	public string Status;

	[HideInInspector]
	public string Status_Guard;

	/// <summary>
	/// Used in Start both in the resource path and in the prefs key for the skin, so it must hold
	/// its value before Start runs.
	/// </summary>
	public string Princess_Type;

	public int Princess_No;

	public string Princess_Position;

	private GameObject MainCamera;

	private Slider Slider_HP;

	private Slider Slider_EXP;

	private Slider Slider_ST;

	private Text Txt_Behavior;

	private Image Image_Button_Attack;

	private Image Image_Button_Skill_1;

	private Image Image_Button_Skill_2;

	private Image Image_Button_Skill_3;

	private Image Image_Button_Skill_4;

	private Image Image_Button_Tag;

	private Animator AnimatorPrincess;

	private GameObject EnemyTeam;

	private GameObject Chat;

	/// <summary>
	/// The Menu's local position as read in Awake, before anything can move it.
	/// </summary>
	private Vector3 Origin_Action_Menu_Position;

	private GameObject Status_Mark;

	[HideInInspector]
	public Image PhygicsDamageUp_Mark;

	[HideInInspector]
	public Image ATKUp_Mark;

	[HideInInspector]
	public Image ATKUp2_Mark;

	[HideInInspector]
	public Image ATKUp3_Mark;

	[HideInInspector]
	public Image CriticalUp_Mark;

	[HideInInspector]
	public Image CriticalUp2_Mark;

	[HideInInspector]
	public Image PhygicsDefenceUp_Mark;

	[HideInInspector]
	public Image DEFUp_Mark;

	[HideInInspector]
	public Image Invincible_Mark;

	[HideInInspector]
	public Image StaminaRegenUp_Mark;

	[HideInInspector]
	public Image StaminaRegenUp2_Mark;

	[HideInInspector]
	public Image Stun_Mark;

	[HideInInspector]
	public Image Bleeding_Mark;

	[HideInInspector]
	public Image Poison_Mark;

	[HideInInspector]
	public Image STRegenDown_Mark;

	[HideInInspector]
	public Image DEFDown_Mark;

	[HideInInspector]
	public Image DEFDown2_Mark;

	[HideInInspector]
	public Image Concentration_Mark;

	[HideInInspector]
	public Image Concentration2_Mark;

	[HideInInspector]
	public Image ATKDown_Mark;

	/// <summary>
	/// One integer per status mark. This is a parallel set to the mark Image fields above, and the
	/// names match pair by pair.
	/// </summary>
	public int PhygicsDamageUp_Mark_Level;

	public int ATKUp_Mark_Level;

	public int ATKUp2_Mark_Level;

	public int ATKUp3_Mark_Level;

	public int CriticalUp_Mark_Level;

	public int CriticalUp2_Mark_Level;

	public int PhygicsDefenceUp_Mark_Level;

	public int DEFUp_Mark_Level;

	public int Invincible_Mark_Level;

	public int StaminaRegenUp_Mark_Level;

	public int StaminaRegenUp2_Mark_Level;

	public int Stun_Mark_Level;

	public int Bleeding_Mark_Level;

	public int Poison_Mark_Level;

	public int STRegenDown_Mark_Level;

	public int DEFDown_Mark_Level;

	public int DEFDown2_Mark_Level;

	public int Concentration_Mark_Leve_Levell;

	public int Concentration2_Mark_Level;

	public int ATKDown_Mark_Level;

	/// <summary>
	/// Twenty boxed Vector3 values filled in Awake. Vector3 is a struct, so each entry is a copy of
	/// a mark's local position at that moment and does not follow the mark if it moves. Index
	/// order: 0 PhygicsDamageUp, 1 ATKUp, 2 ATKUp2, 3 ATKUp3, 4 PhygicsDefenceUp, 5 DEFUp, 6
	/// Invincible, 7 StaminaRegenUp, 8 Stun, 9 Bleeding, 10 Poison, 11 STRegenDown, 12 DEFDown, 13
	/// DEFDown2, 14 Concentration, 15 Concentration2, 16 ATKDown, 17 CriticalUp, 18 CriticalUp2, 19
	/// StaminaRegenUp2.
	/// </summary>
	private ArrayList arrMarkPosition = new ArrayList();

	[HideInInspector]
	public int GoodMarkCount;

	private float StunMinus;

	private float InvincibleMinus;

	public float Bleeding_Amount;

	public float Poison_Amount;

	private int MarkPositionNo;

	/// <summary>
	/// Same twenty-slot order as arrMarkPosition, but read from the marks under CanvasPad's Support
	/// panel.
	/// </summary>
	private ArrayList arrSupportMarkPosition = new ArrayList();

	private int SupportMarkPositionNo;

	/// <summary>
	/// Same twenty-slot order again, read from the marks under CanvasPad's Tager panel.
	/// </summary>
	private ArrayList arrTagerMarkPosition = new ArrayList();

	private int TagerMarkPositionNo;

	public float Physics_Damage;

	public float Magic_Damage;

	public float Critical_Percent;

	public float Critical_Damage;

	public float Boss_Add_Damage;

	public float Physics_Defence;

	public float Magic_Defence;

	public float Avoid_Percent;

	public float HP_Regen;

	public float Stun_Reg;

	public float HP_MAX;

	public float HP;

	public float EXP_MAX;

	public float EXP;

	public float ST_MAX;

	public float Max_Behavior;

	public float Behavior;

	public float ST_Regen;

	public float ST;

	[HideInInspector]
	public string BehaviorMax_YN = string.Empty;

	[HideInInspector]
	public string Danger_YN = string.Empty;

	public float Stun_Percent;

	public float Attack_BehaviorDrain_Percent;

	public float Attack_BehaviorDrain_Damage;

	public float Blood_Percent;

	public float Blood_Damage;

	public float Bleeding_Percent;

	public float Bleeding_Damage;

	public float Direct_Die_Percent;

	public float Defence_Break_Percent;

	public float Defence_Break_Damage;

	public float Mark_Percent;

	public float Mark_Damage;

	public int Gaurd_Count;

	private int TicCount;

	private ArrayList arr = new ArrayList();

	private Hashtable ht = new Hashtable();

	private Hashtable ht2 = new Hashtable();

	/// <summary>
	/// Also set in Awake from the Menu's local position, so it starts equal to
	/// Origin_Action_Menu_Position.
	/// </summary>
	private Vector3 OriginMenuPostion;

	/// <summary>
	/// Caches every reference up front. GameObject.Find only returns active objects and
	/// Transform.Find returns null for a missing child, so each looked-up object must exist and be
	/// active under exactly this name. If one is missing, the chained GetComponent or localPosition
	/// access throws and the remaining fields stay unset.
	/// </summary>
	private void Awake()
	{
		// The background music source is a child named Main_Bgm under the scene object named
		// Sound.
		Main_Bgm = GameObject.Find("Sound").transform.Find("Main_Bgm").GetComponent<AudioSource>();
		Damage_Value_Manager = GameObject.Find("Damage_Value_Manager");
		TeamControl_Manager = GameObject.Find("TeamControl_Manager");
		// Reading the component right after the Find means a missing manager object fails here, in
		// Awake, rather than later in battle.
		TCM = TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>();
		EnemyTeamControl_Manager = GameObject.Find("EnemyTeamControl_Manager");
		ETCM = EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>();
		Sound_Manager = GameObject.Find("Sound_Manager");
		UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		GPGS = GameObject.Find("GPGS");
		Battle_Manager = GameObject.Find("Battle_Manager");
		BMC = Battle_Manager.GetComponent<Battle_Manager_Cntr>();
		// Find already returns the GameObject, so the trailing .gameObject yields the same object.
		Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
		CanvasPad = GameObject.Find("CanvasPad");
		CanvasSkillPortrait = GameObject.Find("CanvasSkillPortrait");
		// Support and Tager are children of CanvasPad, so CanvasPad must be found first. Their
		// Status_Mark children are read further down for the position lists.
		Support = CanvasPad.transform.Find("Support").gameObject;
		Tager = CanvasPad.transform.Find("Tager").gameObject;
		Team = GameObject.Find("Team");
		PositionPoint = GameObject.Find("PositionPoint");
		PrincessClass = GetComponent<Princess>();
		// Every per-unit UI lookup below goes through this unit's own CanvasUI child, so each
		// princess instance binds to its own overhead UI rather than a shared one.
		Status_Mark = base.transform.Find("CanvasUI").Find("Status_Mark").gameObject;
		PhygicsDamageUp_Mark = Status_Mark.transform.Find("PhygicsDamageUp_Mark").GetComponent<Image>();
		ATKUp_Mark = Status_Mark.transform.Find("ATKUp_Mark").GetComponent<Image>();
		ATKUp2_Mark = Status_Mark.transform.Find("ATKUp2_Mark").GetComponent<Image>();
		ATKUp3_Mark = Status_Mark.transform.Find("ATKUp3_Mark").GetComponent<Image>();
		CriticalUp_Mark = Status_Mark.transform.Find("CriticalUp_Mark").GetComponent<Image>();
		CriticalUp2_Mark = Status_Mark.transform.Find("CriticalUp2_Mark").GetComponent<Image>();
		PhygicsDefenceUp_Mark = Status_Mark.transform.Find("PhygicsDefenceUp_Mark").GetComponent<Image>();
		DEFUp_Mark = Status_Mark.transform.Find("DEFUp_Mark").GetComponent<Image>();
		Invincible_Mark = Status_Mark.transform.Find("Invincible_Mark").GetComponent<Image>();
		StaminaRegenUp_Mark = Status_Mark.transform.Find("StaminaRegenUp_Mark").GetComponent<Image>();
		StaminaRegenUp2_Mark = Status_Mark.transform.Find("StaminaRegenUp2_Mark").GetComponent<Image>();
		Stun_Mark = Status_Mark.transform.Find("Stun_Mark").GetComponent<Image>();
		Bleeding_Mark = Status_Mark.transform.Find("Bleeding_Mark").GetComponent<Image>();
		Poison_Mark = Status_Mark.transform.Find("Poison_Mark").GetComponent<Image>();
		STRegenDown_Mark = Status_Mark.transform.Find("STRegenDown_Mark").GetComponent<Image>();
		DEFDown_Mark = Status_Mark.transform.Find("DEFDown_Mark").GetComponent<Image>();
		DEFDown2_Mark = Status_Mark.transform.Find("DEFDown2_Mark").GetComponent<Image>();
		Concentration_Mark = Status_Mark.transform.Find("Concentration_Mark").GetComponent<Image>();
		Concentration2_Mark = Status_Mark.transform.Find("Concentration2_Mark").GetComponent<Image>();
		ATKDown_Mark = Status_Mark.transform.Find("ATKDown_Mark").GetComponent<Image>();
		// Positions are appended in a fixed order that differs from the field order above:
		// CriticalUp, CriticalUp2 and StaminaRegenUp2 come last. Any code indexing this list
		// relies on that order.
		arrMarkPosition.Add(PhygicsDamageUp_Mark.transform.localPosition);
		arrMarkPosition.Add(ATKUp_Mark.transform.localPosition);
		arrMarkPosition.Add(ATKUp2_Mark.transform.localPosition);
		arrMarkPosition.Add(ATKUp3_Mark.transform.localPosition);
		arrMarkPosition.Add(PhygicsDefenceUp_Mark.transform.localPosition);
		arrMarkPosition.Add(DEFUp_Mark.transform.localPosition);
		arrMarkPosition.Add(Invincible_Mark.transform.localPosition);
		arrMarkPosition.Add(StaminaRegenUp_Mark.transform.localPosition);
		arrMarkPosition.Add(Stun_Mark.transform.localPosition);
		arrMarkPosition.Add(Bleeding_Mark.transform.localPosition);
		arrMarkPosition.Add(Poison_Mark.transform.localPosition);
		arrMarkPosition.Add(STRegenDown_Mark.transform.localPosition);
		arrMarkPosition.Add(DEFDown_Mark.transform.localPosition);
		arrMarkPosition.Add(DEFDown2_Mark.transform.localPosition);
		arrMarkPosition.Add(Concentration_Mark.transform.localPosition);
		arrMarkPosition.Add(Concentration2_Mark.transform.localPosition);
		arrMarkPosition.Add(ATKDown_Mark.transform.localPosition);
		// The three marks added here take slots 17, 18 and 19. The same is done for the Support
		// and Tager lists below, so one index means the same mark in all three lists.
		arrMarkPosition.Add(CriticalUp_Mark.transform.localPosition);
		arrMarkPosition.Add(CriticalUp2_Mark.transform.localPosition);
		arrMarkPosition.Add(StaminaRegenUp2_Mark.transform.localPosition);
		// Reads only positions from the Support panel's marks; no Image references to them are
		// kept.
		GameObject gameObject = Support.transform.Find("Status_Mark").gameObject;
		arrSupportMarkPosition.Add(gameObject.transform.Find("PhygicsDamageUp_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("ATKUp_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("ATKUp2_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("ATKUp3_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("PhygicsDefenceUp_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("DEFUp_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("Invincible_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("StaminaRegenUp_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("Stun_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("Bleeding_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("Poison_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("STRegenDown_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("DEFDown_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("DEFDown2_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("Concentration_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("Concentration2_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("ATKDown_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("CriticalUp_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("CriticalUp2_Mark").localPosition);
		arrSupportMarkPosition.Add(gameObject.transform.Find("StaminaRegenUp2_Mark").localPosition);
		// The Tager panel is read the same way as Support, in the identical twenty-entry order.
		GameObject gameObject2 = Tager.transform.Find("Status_Mark").gameObject;
		arrTagerMarkPosition.Add(gameObject2.transform.Find("PhygicsDamageUp_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("ATKUp_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("ATKUp2_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("ATKUp3_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("PhygicsDefenceUp_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("DEFUp_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("Invincible_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("StaminaRegenUp_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("Stun_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("Bleeding_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("Poison_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("STRegenDown_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("DEFDown_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("DEFDown2_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("Concentration_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("Concentration2_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("ATKDown_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("CriticalUp_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("CriticalUp2_Mark").localPosition);
		arrTagerMarkPosition.Add(gameObject2.transform.Find("StaminaRegenUp2_Mark").localPosition);
		// Taken before any movement of the Menu, so this is its layout position.
		Origin_Action_Menu_Position = base.transform.Find("CanvasUI").transform.Find("Menu").localPosition;
		MainCamera = GameObject.Find("MainCamera");
		Slider_HP = base.transform.Find("CanvasUI").Find("Slider_HP").GetComponent<Slider>();
		Slider_EXP = base.transform.Find("CanvasUI").Find("Slider_EXP").GetComponent<Slider>();
		Slider_ST = base.transform.Find("CanvasUI").Find("Slider_ST").GetComponent<Slider>();
		Txt_Behavior = base.transform.Find("CanvasUI").Find("Txt_Behavior").GetComponent<Text>();
		// The button Images live under CanvasUI/Menu, the same Menu whose position was just
		// recorded.
		Image_Button_Attack = base.transform.Find("CanvasUI").Find("Menu").Find("Button_Attack")
			.GetComponent<Image>();
		Image_Button_Skill_1 = base.transform.Find("CanvasUI").Find("Menu").Find("Button_Skill_1")
			.GetComponent<Image>();
		Image_Button_Skill_2 = base.transform.Find("CanvasUI").Find("Menu").Find("Button_Skill_2")
			.GetComponent<Image>();
		Image_Button_Skill_3 = base.transform.Find("CanvasUI").Find("Menu").Find("Button_Skill_3")
			.GetComponent<Image>();
		Image_Button_Skill_4 = base.transform.Find("CanvasUI").Find("Menu").Find("Button_Skill_4")
			.GetComponent<Image>();
		Image_Button_Tag = base.transform.Find("CanvasUI").Find("Menu").Find("Button_Tag")
			.GetComponent<Image>();
		Chat = base.transform.Find("CanvasUI").Find("Chat").gameObject;
		// This is the same Animator component that Start later fetches again to assign the runtime
		// controller.
		AnimatorPrincess = GetComponent<Animator>();
		EnemyTeam = GameObject.Find("EnemyTeam");
		// Second snapshot of the same Menu local position, taken at the end of Awake after nothing
		// in Awake has moved it.
		OriginMenuPostion = base.transform.Find("CanvasUI").Find("Menu").localPosition;
	}

	/// <summary>
	/// Start runs after Awake, so the cached references are ready. Princess_Type must already be
	/// assigned, because it is read in the path and the prefs key here.
	/// </summary>
	private void Start()
	{
		// Every unit begins in the "Idle" status.
		Status = "Idle";
		// Builds the controller path from the type and the saved skin number. For example, type
		// "A" with saved skin 2 gives "Sprite/Princess/Motion/Princess_A/Skin_2/Princess_A".
		// Resources.Load returns null when no asset exists at that path, and in that case the
		// Animator is left with no controller.
		GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + Princess_Type + "/Skin_" + ObscuredPrefs.GetInt("Princess_" + Princess_Type + "_Skin") + "/Princess_" + Princess_Type);
	}
}

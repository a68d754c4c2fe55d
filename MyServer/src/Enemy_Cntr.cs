/*
 * Sets up one battle enemy: Awake looks up scene-wide managers by object name and caches this
 * enemy's own UI children, which are the HP and ST sliders, the behavior text, the chat object and
 * nineteen status mark images. Start then marks the enemy Idle, fills the bar UI from the current
 * stat fields, hides and empties every mark, and seeds the bleeding and poison tables. Enemy_Type
 * must already be set when Awake runs, because it decides where the UI children are searched.
 * Combat stats are plain public fields that other components read and write, and SliderSetting
 * copies HP_MAX, HP and Behavior only at the moment it is called.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class Enemy_Cntr : MonoBehaviour
{
    GameObject MainCamera;
    GameObject Damage_Value_Manager;
    GameObject TeamControl_Manager;
    /// <summary>
    /// Manager components are cached once in Awake; the GameObject fields beside them keep the
    /// found objects themselves.
    /// </summary>
    private TeamControl_Manager_Cntr TCM;
    GameObject EnemyTeamControl_Manager;
    private EnemyTeamControl_Manager_Cntr ETCM;
    GameObject Sound_Manager;
    GameObject UI_Sound_Manager;
    GameObject Ani_Manager;
    GameObject Battle_Manager;
    GameObject GPGS;
    private Battle_Manager_Cntr BMC;
    GameObject Team;
    GameObject PositionPoint;
    [HideInInspector]
    public GameObject EnemyPositionPoint;

    Animator AnimatorEnemy;
    Enemy EnemyClass;
    Slider Slider_HP;
    Slider Slider_ST;
    Text Txt_Behavior;

    GameObject Chat;
    //---------------------------------- Status
    [HideInInspector]
    public string Status;
    [HideInInspector]
    public string Status_Guard;
    [HideInInspector]
    public string Status_Angry;
    /// <summary>
    /// Compared with Equals in Awake, so it must hold a non-null value before Awake; "Boss_Z" nests
    /// the UI under a Body child, and any other value uses direct children.
    /// </summary>
    public string Enemy_Type;

    public int Enemy_No;
    public string Enemy_Position;
    //-----------------------------------
    [HideInInspector]
    public GameObject Status_Mark;
    [HideInInspector]
    public GameObject CanvasUI;

    // BUFF 마크
    Image PhygicsDamageUp_Mark;
    Image ATKUp_Mark;
    Image ATKUp2_Mark;
    Image ATKUp3_Mark;
    Image CriticalUp_Mark;
    Image CriticalUp2_Mark;
    Image PhygicsDefenceUp_Mark;
    Image DEFUp_Mark;
    Image Invincible_Mark;
    Image StaminaRegenUp_Mark;

    // 공격 
    Image Stun_Mark;
    Image Bleeding_Mark;
    Image Poison_Mark;

    // DEBUFF 마크
    Image STRegenDown_Mark;
    Image DEFDown_Mark;
    Image DEFDown2_Mark;
    Image Concentration_Mark;
    Image Concentration2_Mark;
    Image ATKDown_Mark;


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

    public int Stun_Mark_Level;
    public int Bleeding_Mark_Level;
    public int Poison_Mark_Level;

    public int STRegenDown_Mark_Level;
    public int DEFDown_Mark_Level;
    public int DEFDown2_Mark_Level;
    public int Concentration_Mark_Level;
    public int Concentration2_Mark_Level;
    public int ATKDown_Mark_Level;


    float StunMinus;
    int TempOrder;
    float Bleeding_Amount = 0;
    float Poison_Amount = 0;

    int MarkPositionNo = 0;

    //============================================================= Status_End

    System.Collections.Hashtable HT_Bleeding_Princess = new System.Collections.Hashtable();
    System.Collections.Hashtable HT_Poison_Princess = new System.Collections.Hashtable();

    //============================================================= Normal_Attack
    System.Collections.ArrayList arrMarkPosition = new System.Collections.ArrayList();
    System.Collections.ArrayList arr = new System.Collections.ArrayList();
    System.Collections.Hashtable ht = new System.Collections.Hashtable();

    //============================================================= Enemy Status

    public int Next_Action;

    int Die_Count = 0;
    GameObject TargetPrincess; // Target인 나의 Princess


    // Damage
    public float Physics_Damage;
    public float Magic_Damage;
    public float Critical_Percent;
    public float Critical_Damage;

    public float Physics_Defence;
    public float Magic_Defence;

    public float Avoid_Percent;


    // HP_Regen
    public float HP_Regen;
    public float Stun_Reg;

    // HP & ST
    public float HP_MAX;
    public float HP;
    public float ST_MAX;

    // Behavior
    public float Max_Behavior;
    public float Behavior;
    // ST_Regen
    public float ST_Regen;

    public float ST;

    // EXP
    public float EXP;

    // Level
    public int Level;

    // Character Skill
    public int Skill_Level;

    // Attack_Status /////////////////////////// Attack_Status
    public float Stun_Percent;


    // Btn_Skill
    public float Attack_BehaviorDrain_Percent;
    public float Attack_BehaviorDrain_Damage;

    public float Blood_Percent;
    public float Blood_Damage;
    public float Bleeding_Percent;
    public float Bleeding_Damage;



    //Direct_Die
    public float Direct_Die_Percent;
    public float Defence_Break_Percent;
    public float Defence_Break_Damage;
    public float Mark_Percent;
    public float Mark_Damage;



    //Gaurd Status
    public float Gaurd_Count;


    int TicCount = 0;

    /// <summary>
    /// GameObject.Find returns null when no active object has the name. The three managers whose
    /// components are read at once then throw, and so does any missing child, because .gameObject
    /// or GetComponent is called on the result of transform.Find.
    /// </summary>
    void Awake()
    {
        // 조립 대상 : Enemy - Body - CanvasUI - Status_Mark
        MainCamera = GameObject.Find("MainCamera");
        Damage_Value_Manager = GameObject.Find("Damage_Value_Manager");

        TeamControl_Manager = GameObject.Find("TeamControl_Manager");
        TCM = TeamControl_Manager.GetComponent<TeamControl_Manager_Cntr>();

        EnemyTeamControl_Manager = GameObject.Find("EnemyTeamControl_Manager");
        ETCM = EnemyTeamControl_Manager.GetComponent<EnemyTeamControl_Manager_Cntr>();

        Sound_Manager = GameObject.Find("Sound_Manager");
        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        GPGS = GameObject.Find("GPGS");

        Battle_Manager = GameObject.Find("Battle_Manager");
        BMC = Battle_Manager.GetComponent<Battle_Manager_Cntr>();

        Team = GameObject.Find("Team");
        PositionPoint = GameObject.Find("PositionPoint");

        EnemyClass = GetComponent<Enemy>();

        // A "Boss_Z" enemy keeps its CanvasUI and position point under a "Body" child, so the path
        // needs one extra Find step.
        if (Enemy_Type.Equals("Boss_Z"))
        {
            CanvasUI = transform.Find("Body").Find("CanvasUI").gameObject;
            EnemyPositionPoint = transform.Find("Body").Find("EnemyPositionPoint").gameObject;
        }
        else
        {
            CanvasUI = transform.Find("CanvasUI").gameObject;
            EnemyPositionPoint = transform.Find("EnemyPositionPoint").gameObject;
        }

        // Every mark image below is found under this one container, and ResetStatusMark later
        // walks the container's children.
        Status_Mark = CanvasUI.transform.Find("Status_Mark").gameObject;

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

        Stun_Mark = Status_Mark.transform.Find("Stun_Mark").GetComponent<Image>();
        Bleeding_Mark = Status_Mark.transform.Find("Bleeding_Mark").GetComponent<Image>();
        Poison_Mark = Status_Mark.transform.Find("Poison_Mark").GetComponent<Image>();

        STRegenDown_Mark = Status_Mark.transform.Find("STRegenDown_Mark").GetComponent<Image>();
        DEFDown_Mark = Status_Mark.transform.Find("DEFDown_Mark").GetComponent<Image>();
        DEFDown2_Mark = Status_Mark.transform.Find("DEFDown2_Mark").GetComponent<Image>();
        Concentration_Mark = Status_Mark.transform.Find("Concentration_Mark").GetComponent<Image>();
        Concentration2_Mark = Status_Mark.transform.Find("Concentration2_Mark").GetComponent<Image>();
        ATKDown_Mark = Status_Mark.transform.Find("ATKDown_Mark").GetComponent<Image>();

        // The positions are captured in Awake, before other code can move the marks, so they
        // record the layout positions. Keep this order in step with the indices that are used to
        // read arrMarkPosition.
        arrMarkPosition.Add(PhygicsDamageUp_Mark.transform.localPosition);
        arrMarkPosition.Add(ATKUp_Mark.transform.localPosition);
        arrMarkPosition.Add(ATKUp2_Mark.transform.localPosition);
        arrMarkPosition.Add(ATKUp3_Mark.transform.localPosition);

        arrMarkPosition.Add(CriticalUp_Mark.transform.localPosition);
        arrMarkPosition.Add(CriticalUp2_Mark.transform.localPosition);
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


        // The sliders and text live directly under CanvasUI, including on the Boss_Z path, because
        // CanvasUI itself was already resolved there.
        Slider_HP = CanvasUI.transform.Find("Slider_HP").GetComponent<Slider>();
        Slider_ST = CanvasUI.transform.Find("Slider_ST").GetComponent<Slider>();
        Txt_Behavior = CanvasUI.transform.Find("Txt_Behavior").GetComponent<Text>();

        Chat = CanvasUI.transform.Find("Chat").gameObject;

        AnimatorEnemy = GetComponent<Animator>();
    }

    // Use this for initialization
    void Start()
    {
        // Start runs after every Awake in the scene, so the stat fields set in the Inspector are
        // already present when the sliders are filled.
        Status = "Idle";
        // Reads HP_MAX, HP and Behavior as they stand now, so values changed later show only if
        // SliderSetting is called again.
        SliderSetting();

        HT_Bleeding_Princess.Add("1", 0f);
        HT_Bleeding_Princess.Add("2", 0f);
        HT_Bleeding_Princess.Add("3", 0f);
        HT_Bleeding_Princess.Add("4", 0f);
        HT_Bleeding_Princess.Add("5", 0f);

        HT_Poison_Princess.Add("1", 0f);
        HT_Poison_Princess.Add("2", 0f);
        HT_Poison_Princess.Add("3", 0f);
        HT_Poison_Princess.Add("4", 0f);
        HT_Poison_Princess.Add("5", 0f);
    }

    /// <summary>
    /// Stores the string as given, with no check against the known states such as "Idle".
    /// </summary>
    public void SetStatus(string status)
    {
        Status = status;
    }

    public void SliderSetting()
    {
        // maxValue is set before value because Slider clamps value to its current range. With an
        // old max of 1 and HP of 500, setting value first would leave the bar at 1.
        Slider_HP.maxValue = HP_MAX;
        Slider_HP.value = HP;
        // The ST bar uses a fixed scale of 1000 that does not depend on ST_MAX, and it always
        // starts empty here.
        Slider_ST.maxValue = 1000f;
        Slider_ST.value = 0f;
        // Concatenating with "" turns the float into text, so 3 shows as "3" and 2.5 shows as
        // "2.5".
        Txt_Behavior.text = Behavior + "";

        // Every call to SliderSetting also clears all status marks, so calling it in the middle of
        // a battle hides any active buffs and debuffs.
        ResetStatusMark();
    }

    /// <summary>
    /// Turns off every child of Status_Mark, including any child that is not one of the nineteen
    /// cached marks, and then sets fillAmount to zero on the cached images. The order matters
    /// little, since hidden images draw nothing.
    /// </summary>
    public void ResetStatusMark()
    {
        // childCount is read on every pass, but SetActive does not remove children, so the loop
        // visits each child exactly once.
        for (int i = 0; i < Status_Mark.transform.childCount; i++)
        {
            Status_Mark.transform.GetChild(i).gameObject.SetActive(false);
        }

        // fillAmount only changes how an Image draws when its type is Filled. Setting it to zero
        // means a mark that is switched on again starts empty until its level is drawn.
        PhygicsDamageUp_Mark.fillAmount = 0;
        ATKUp_Mark.fillAmount = 0;
        ATKUp2_Mark.fillAmount = 0;
        ATKUp3_Mark.fillAmount = 0;
        CriticalUp_Mark.fillAmount = 0;
        CriticalUp2_Mark.fillAmount = 0;
        PhygicsDefenceUp_Mark.fillAmount = 0;
        DEFUp_Mark.fillAmount = 0;
        Invincible_Mark.fillAmount = 0;
        StaminaRegenUp_Mark.fillAmount = 0;

        Stun_Mark.fillAmount = 0;
        Bleeding_Mark.fillAmount = 0;
        Poison_Mark.fillAmount = 0;


        STRegenDown_Mark.fillAmount = 0;
        DEFDown_Mark.fillAmount = 0;
        DEFDown2_Mark.fillAmount = 0;
        Concentration_Mark.fillAmount = 0;
        Concentration2_Mark.fillAmount = 0;
        ATKDown_Mark.fillAmount = 0;
    }



}

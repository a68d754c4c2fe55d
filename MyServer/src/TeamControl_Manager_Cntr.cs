/*
 * Drives the player team's side of a battle. It tracks which princess holds the Front, Middle,
 * Back, Support and Tag slots, swaps them and moves them forward with tweens, and runs the
 * select-action, pick-target, attack flow. A press first goes through OpenPrincessActionMenu to
 * set Selected_Princess_No. SelectPrincessAction then checks behavior points, stores the action
 * and lights target marks. Finally SelectTargetEnemy or SelectTargetPrincess spends the turn by
 * sending Buff messages or starting IE_Attack. TeamAttack_Status works as a lock: the open, target
 * and cancel steps act only while it is "None", committing sets it to "Attacking", and InitAction
 * is what puts it back.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TeamControl_Manager_Cntr : MonoBehaviour {

    /// <summary>
    /// Manager objects cached in Awake. The two sound managers receive "CallClip" and Ani_Manager
    /// receives "CallAni", each with arr as the only argument.
    /// </summary>
    GameObject EnemyTeamControl_Manager;
    GameObject Ani_Manager;
    GameObject Sound_Manager;
    GameObject UI_Sound_Manager;
    GameObject Lang_Manager;
    Lang_Manager_Cntr LC;

    /// <summary>
    /// Screen-space UI root holding the Support panel (Menu, Txt_Click, Status_Mark) and the Tager
    /// panel (Chat, Status_Mark) that this class shows and hides.
    /// </summary>
    GameObject CanvasPad;

    /// <summary>
    /// Number appended to "Enemy_" to find the attack target under EnemyTeam in IE_Attack. In this
    /// class it is assigned only by the reset to 0 in InitAction.
    /// </summary>
    public int targetEnemyNo = 0;
    /// <summary>
    /// Set by SelectedByTeam and SelectTager just before SelectTargetPrincess runs, and reset to 0
    /// by InitAction.
    /// </summary>
    public int targetPrincessNo = 0;
    /// <summary>
    /// Action name chosen by SelectPrincessAction. It is the switch key in IE_Attack,
    /// SelectTargetEnemy and SelectTargetPrincess, and an empty string means nothing is chosen.
    /// </summary>
    public string Selected_Princess_Action = string.Empty;
    /// <summary>
    /// Number appended to "Princess_" to reach the acting princess under Team. It is 0 after
    /// InitAction, so methods that look it up need a prior OpenPrincessActionMenu or
    /// SetSelectedPrincessNo.
    /// </summary>
    public int Selected_Princess_No = 0;
    //  None, Attacking
    public string TeamAttack_Status = "None";

    /// <summary>
    /// Parents of the princess and enemy objects. Their children are found by the names
    /// Princess_&lt;n&gt; and Enemy_&lt;n&gt;.
    /// </summary>
    GameObject Team;
    GameObject EnemyTeam;

    /// <summary>
    /// Slot references rebuilt by CheckPrincessPosition from each princess's Princess_Position. Any
    /// of them is null when no princess holds that slot.
    /// </summary>
    public GameObject FrontPrincess;
    public GameObject MiddlePrincess;
    public GameObject BackPrincess;
    public GameObject SupportPrincess;
    public GameObject TagPrincess;

    /// <summary>
    /// The x of PositionPoint_Princess_1, _2 and _3 is where the Front, Middle and Back princesses
    /// are tweened to.
    /// </summary>
    GameObject PositionPoint;
    GameObject PositionPoint_Princess_1;
    GameObject PositionPoint_Princess_2;
    GameObject PositionPoint_Princess_3;

    /// <summary>
    /// Shared argument list for every SendMessage call. Each sender clears it before filling it, so
    /// items from the previous message never reach the next.
    /// </summary>
    ArrayList arr = new ArrayList();

    /// <summary>
    /// Copy of Selected_Princess_No taken when an attack or targeted action is committed; reset to
    /// 0 by InitAction.
    /// </summary>
    public int TeamAttack_No = 0;

    [HideInInspector]
    public float OriginTagerPositionX;
    [HideInInspector]
    public float TagTime = 5f;
    [HideInInspector]
    public string TagEnd_YN = "N";

    // Use this for initialization
    void Awake() {
        // All lookups use exact names, and GameObject.Find returns only active objects, so each of
        // these must be active when Awake runs. A missing Lang_Manager or PositionPoint throws
        // here because the result is dereferenced at once.
        EnemyTeamControl_Manager = GameObject.Find("EnemyTeamControl_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        UI_Sound_Manager = GameObject.Find("UI_Sound_Manager");
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager_Cntr>();
        CanvasPad = GameObject.Find("CanvasPad");
        Team = GameObject.Find("Team");
        EnemyTeam = GameObject.Find("EnemyTeam");
        PositionPoint = GameObject.Find("PositionPoint");
        // The three markers are children of PositionPoint. They are found through Transform.Find,
        // which also finds inactive children.
        PositionPoint_Princess_1 = PositionPoint.transform.Find("PositionPoint_Princess_1").gameObject;
        PositionPoint_Princess_2 = PositionPoint.transform.Find("PositionPoint_Princess_2").gameObject;
        PositionPoint_Princess_3 = PositionPoint.transform.Find("PositionPoint_Princess_3").gameObject;
    }

    private void Start()
    {
        // Records the Tager panel's starting x before CallTagPrincess can slide the panel away to
        // -100.
        OriginTagerPositionX = CanvasPad.transform.Find("Tager").transform.position.x;
        // Cancelling before InvokeRepeating ensures only one countdown is scheduled. The first
        // tick comes after 1 second, then one every 0.1 seconds.
        CancelInvoke("TagTimeUpdate");
        InvokeRepeating("TagTimeUpdate", 1, 0.1f);
    }

    public void TagTimeUpdate()
    {
        // Starting from 5, about 50 ticks bring TagTime to zero, which is roughly five seconds
        // after the one-second delay. The clamp acts only once the value drops below 0, and
        // CallTagPrincess("N") stops further ticks.
        TagTime -= 0.1f;
        if (TagTime < 0)
        {
            TagTime = 0;
        }
    }

    /// <summary>
    /// Rebuilds the five slot fields from scratch by reading Princess_Position on each princess.
    /// Sorting orders are set per slot so nearer slots draw on top: Back 100, Middle 200, Front
    /// 300, Support 400, Tag 500. A position other than these five strings leaves the princess
    /// unassigned. If two princesses report the same position, the higher-numbered one wins because
    /// it is visited later.
    /// </summary>
    public void CheckPrincessPosition() {
        FrontPrincess = null;
        MiddlePrincess = null;
        BackPrincess = null;
        SupportPrincess = null;
        TagPrincess = null;
        // Only Princess_1 to Princess_5 are scanned, so a child under any other name never gets a
        // slot.
        for (int i = 1; i < 6; i++)
        {
            if (Team.transform.Find("Princess_" + i) != null)
            {
                switch (Team.transform.Find("Princess_" + i).GetComponent<Princess_Cntr>().Princess_Position) {
                    case "Front":
                        FrontPrincess = Team.transform.Find("Princess_" + i).gameObject;
                        FrontPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 300;
                        break;
                    case "Middle":
                        MiddlePrincess = Team.transform.Find("Princess_" + i).gameObject;
                        MiddlePrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200;
                        break;
                    case "Back":
                        BackPrincess = Team.transform.Find("Princess_" + i).gameObject;
                        BackPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 100;
                        break;
                    case "Support":
                        SupportPrincess = Team.transform.Find("Princess_" + i).gameObject;
                        SupportPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 400;
                        break;
                    case "Tag":
                        TagPrincess = Team.transform.Find("Princess_" + i).gameObject;
                        TagPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 500;
                        // A princess in the Tag slot also has BehaviorMax_YN cleared to an empty
                        // string each time the slots are rebuilt.
                        TagPrincess.GetComponent<Princess_Cntr>().BehaviorMax_YN = string.Empty;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Swaps the selected princess one place toward the front, using the slot fields as last built,
    /// so those must be current. Princess_Position and sorting orders change at once while the 0.5
    /// s DOMoveX tweens catch up visually. A Front princess, or a number with no matching child,
    /// leaves everything as it was.
    /// </summary>
    public void MoveRight() {
        if (Team.transform.Find("Princess_" + Selected_Princess_No) != null) {
            if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Position.Equals("Front")) { 
            
            } else if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Position.Equals("Middle")) {
                
                // Example for the Middle case: Princess_2 at Middle and Princess_1 at Front.
                // Princess_2 tweens to marker 1 and becomes Front with order 300. Princess_1
                // tweens to marker 2 and becomes Middle with order 200.
                if(FrontPrincess!=null)
                    FrontPrincess.transform.DOMoveX(PositionPoint_Princess_2.transform.position.x, 0.5f, false);

                if(MiddlePrincess != null)
                    MiddlePrincess.transform.DOMoveX(PositionPoint_Princess_1.transform.position.x, 0.5f, false);

                if (FrontPrincess != null)
                    FrontPrincess.GetComponent<Princess_Cntr>().Princess_Position = "Middle";

                if (MiddlePrincess != null)
                    MiddlePrincess.GetComponent<Princess_Cntr>().Princess_Position = "Front";

                if (FrontPrincess != null)
                    FrontPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200;

                if (MiddlePrincess != null)
                    MiddlePrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 300;
            } else if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Position.Equals("Back")) {

                // The Back case swaps the Middle and Back princesses the same way, using markers 3
                // and 2 and orders 100 and 200.
                if (MiddlePrincess != null)
                    MiddlePrincess.transform.DOMoveX(PositionPoint_Princess_3.transform.position.x, 0.5f, false);

                if (BackPrincess != null)
                    BackPrincess.transform.DOMoveX(PositionPoint_Princess_2.transform.position.x, 0.5f, false);

                if(MiddlePrincess!=null)
                    MiddlePrincess.GetComponent<Princess_Cntr>().Princess_Position = "Back";

                if(BackPrincess!=null)
                    BackPrincess.GetComponent<Princess_Cntr>().Princess_Position = "Middle";

                if (MiddlePrincess != null)
                    MiddlePrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 100;

                if (BackPrincess!=null)
                    BackPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200;
            }
        }
        // Rebuilding after the swap makes the slot fields match the new Princess_Position values
        // before the next move reads them.
        CheckPrincessPosition();
    }

    /// <summary>
    /// Mirror of MoveRight: moves the selected princess one place toward the back by swapping with
    /// the princess behind it, only when that slot is filled. A Back princess stays put.
    /// Princess_Position of Princess_&lt;Selected_Princess_No&gt; is read directly, so that child
    /// must exist.
    /// </summary>
    public void MoveLeft() {
        if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Position.Equals("Front")) {

            // Front case: the Middle princess takes marker 1, Front and order 300, and the
            // selected one drops to marker 2, Middle and order 200.
            if (MiddlePrincess != null)
            {
                if (MiddlePrincess != null)
                    MiddlePrincess.transform.DOMoveX(PositionPoint_Princess_1.transform.position.x, 0.5f, false);

                if (FrontPrincess != null)
                    FrontPrincess.transform.DOMoveX(PositionPoint_Princess_2.transform.position.x, 0.5f, false);

                if (MiddlePrincess != null)
                    MiddlePrincess.GetComponent<Princess_Cntr>().Princess_Position = "Front";

                if (FrontPrincess != null)
                    FrontPrincess.GetComponent<Princess_Cntr>().Princess_Position = "Middle";

                if (MiddlePrincess != null)
                    MiddlePrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 300;

                if (FrontPrincess != null)
                    FrontPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200;
            }
        } else if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Position.Equals("Middle")) {

            // Middle case: the Back princess moves up to marker 2 and Middle, and the selected one
            // goes to marker 3 and Back with order 100.
            if (BackPrincess != null)
            {
                if (BackPrincess != null)
                    BackPrincess.transform.DOMoveX(PositionPoint_Princess_2.transform.position.x, 0.5f, false);

                if (MiddlePrincess != null)
                    MiddlePrincess.transform.DOMoveX(PositionPoint_Princess_3.transform.position.x, 0.5f, false);

                if (BackPrincess != null)
                    BackPrincess.GetComponent<Princess_Cntr>().Princess_Position = "Middle";

                if (MiddlePrincess != null)
                    MiddlePrincess.GetComponent<Princess_Cntr>().Princess_Position = "Back";

                if (BackPrincess != null)
                    BackPrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 200;

                if (MiddlePrincess != null)
                    MiddlePrincess.GetComponent<UnityEngine.Rendering.SortingGroup>().sortingOrder = 100;
            }
        } else if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Position.Equals("Back")) {

        }
        CheckPrincessPosition();
    }

    /// <summary>
    /// Starts IE_Attack by its string name, which also lets it be stopped with
    /// StopCoroutine("IE_Attack").
    /// </summary>
    public void Attack(int PrincessNo) {
        StartCoroutine("IE_Attack", PrincessNo);
    }

    /// <summary>
    /// Plays the attack. The argument only picks the branch: the Attack message always goes to
    /// Princess_&lt;Selected_Princess_No&gt;, which every caller in this class passes in anyway.
    /// Number 4 gets a lead-in of an analysis animation and an optional cry before a 0.2 s wait.
    /// Any other number is told to attack at once.
    /// </summary>
    IEnumerator IE_Attack(int PrincessNo)
    {
        if (PrincessNo.Equals(4))
        {
            // For number 4 the lock is set again here, even when the action matches none of the
            // cases below.
            TeamAttack_Status = "Attacking";
            switch (Selected_Princess_Action)
            {
                case "AttackTargetEnemy":
                    // arr is filled with the animation name, the Weakness_Analysis point under the
                    // target's EnemyPositionPoint, two vectors and the enemy object, in that
                    // order. targetEnemyNo must name an existing Enemy_ child, or the Find chain
                    // throws.
                    arr.Clear();
                    arr.Add("Ani_Weakness_Analysis");
                    arr.Add(EnemyTeam.transform.Find("Enemy_" + targetEnemyNo).GetComponent<Enemy_Cntr>().EnemyPositionPoint.transform.Find("Weakness_Analysis").position);
                    arr.Add(new Vector3(2, 2, 0));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(EnemyTeam.transform.Find("Enemy_" + targetEnemyNo).gameObject);
                    Ani_Manager.SendMessage("CallAni", arr);
                    // Only type "C" plays a cry. arr is cleared again because CallAni has already
                    // been sent with it.
                    if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type.Equals("C"))
                    {
                        arr.Clear();
                        arr.Add("Princess_Attack_Cry_C");
                        Sound_Manager.SendMessage("CallClip", arr);
                    }
                    // The 0.2 s pause separates the analysis animation from the princess's own
                    // Attack.
                    yield return new WaitForSeconds(0.2f);
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Attack");
                    break;
                // Same lead-in as AttackTargetEnemy, with a different cry clip.
                case "AttackTarget3Shot":
                    arr.Clear();
                    arr.Add("Ani_Weakness_Analysis");
                    arr.Add(EnemyTeam.transform.Find("Enemy_" + targetEnemyNo).GetComponent<Enemy_Cntr>().EnemyPositionPoint.transform.Find("Weakness_Analysis").position);
                    arr.Add(new Vector3(2, 2, 0));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(EnemyTeam.transform.Find("Enemy_" + targetEnemyNo).gameObject);
                    Ani_Manager.SendMessage("CallAni", arr);
                    if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type.Equals("C"))
                    {
                        arr.Clear();
                        arr.Add("Princess_Power_Attack_Cry_C");
                        Sound_Manager.SendMessage("CallClip", arr);
                    }
                    yield return new WaitForSeconds(0.2f);
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Attack");
                    break;
                // Same lead-in again, with the second power-shot cry clip.
                case "AttackTargetPowerShot":
                    arr.Clear();
                    arr.Add("Ani_Weakness_Analysis");
                    arr.Add(EnemyTeam.transform.Find("Enemy_" + targetEnemyNo).GetComponent<Enemy_Cntr>().EnemyPositionPoint.transform.Find("Weakness_Analysis").position);
                    arr.Add(new Vector3(2, 2, 0));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(EnemyTeam.transform.Find("Enemy_" + targetEnemyNo).gameObject);
                    Ani_Manager.SendMessage("CallAni", arr);
                    if (Team.transform.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type.Equals("C"))
                    {
                        arr.Clear();
                        arr.Add("Princess_Power_Attack_Cry_C_2");
                        Sound_Manager.SendMessage("CallClip", arr);
                    }
                    yield return new WaitForSeconds(0.2f);
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Attack");
                    break;
            }
        }
        else {
            // Numbers other than 4 skip the animation, the cry and the wait, and do not touch
            // TeamAttack_Status here.
            Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Attack");
        }
        yield return new WaitForSeconds(0f);
    }

    /// <summary>
    /// Sets the selection directly, bypassing the status, stun and death checks in
    /// OpenPrincessActionMenu.
    /// </summary>
    public void SetSelectedPrincessNo(int PrincessNo) {
        Selected_Princess_No = PrincessNo;
    }

    /// <summary>
    /// Entry point of the action flow. The click sound plays on every press, but the selection
    /// changes only when no attack is in progress and the princess is neither stunned nor dead.
    /// CancelActionProcess runs before Selected_Princess_No is assigned because its InitAction
    /// resets that field to 0; reversing the two lines would lose the choice. Only number 4 opens a
    /// menu here: the Support panel on CanvasPad.
    /// </summary>
    public void OpenPrincessActionMenu(int PrincessNo) {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        // Throws if Team has no child Princess_<PrincessNo>, since .gameObject is taken on the
        // Find result.
        GameObject Princess = Team.transform.Find("Princess_" + PrincessNo).gameObject;
		if (TeamAttack_Status.Equals("None") && Princess.GetComponent<Princess_Cntr>().Status != "Stun" && Princess.GetComponent<Princess_Cntr>().Status != "Die") {
            CancelActionProcess();
            Selected_Princess_No = PrincessNo;
            if (PrincessNo.Equals(4))
            {
                CloseAllPrincessActionMenu();
                CanvasPad.transform.Find("Support").Find("Menu").gameObject.SetActive(true);
                // Read through ObscuredPrefs. When the stored Day is 1, the Txt_Click hint is
                // hidden once the menu opens.
                if (ObscuredPrefs.GetInt("Day").Equals(1)) {
                    CanvasPad.transform.Find("Support").Find("Txt_Click").gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Closes the Support menu for number 4, then resets everything through InitAction. Unlike
    /// CancelActionProcess, this runs whatever TeamAttack_Status holds.
    /// </summary>
    public void ClosePrincessActionMenu(int PrincessNo)
    {
        if (PrincessNo.Equals(4))
        {
            CanvasPad.transform.Find("Support").Find("Menu").gameObject.SetActive(false);
        }
        InitAction();
    }

    /// <summary>
    /// Always addresses Princess_4, whatever Selected_Princess_No holds.
    /// </summary>
    public void CancelTarget() {
        Team.transform.Find("Princess_4").SendMessage("CancelTarget");
    }

    /// <summary>
    /// Number 4 is skipped in the loop because its menu is the Support panel closed just above.
    /// Every Team child must carry Princess_Cntr, or the GetComponent result is null and the loop
    /// throws.
    /// </summary>
    public void CloseAllPrincessActionMenu() {
        CanvasPad.transform.Find("Support").Find("Menu").gameObject.SetActive(false);
        for (int i = 0; i < Team.transform.childCount; i++)
        {
            if (Team.transform.GetChild(i).GetComponent<Princess_Cntr>().Princess_No != 4)
            {
                Team.transform.GetChild(i).Find("CanvasUI").Find("Menu").gameObject.SetActive(false);
            }
        }
        CloseAllEnemyTargetMark();
        PrincessSelectButtonOnOff(false);
    }

    public void PrincessSelectButtonOnOff(bool OnOff) {
        for (int i = 0; i < Team.transform.childCount; i++)
        {
            if (Team.transform.GetChild(i).GetComponent<Princess_Cntr>().Princess_No != 4)
            {
            }
        }
    }

    /// <summary>
    /// Maps the five support-menu buttons by the SupportPrincess's type. Type "C" goes through
    /// SelectPrincessAction, so its actions are gated by behavior points and then wait for a
    /// target. Type "I" sends Buff with a floor name straight away, with no behavior check and no
    /// target step. Other types and numbers outside 0 to 4 do nothing, and SupportPrincess must
    /// already be set by CheckPrincessPosition.
    /// </summary>
    public void SelectSupportPrincessAction(int ActionNo) {
        switch (SupportPrincess.GetComponent<Princess_Cntr>().Princess_Type)
        {
            case "C":
                switch (ActionNo)
                {
                    case 0:
                        SelectPrincessAction("AttackTargetEnemy");
                        break;
                    case 1:
                        SelectPrincessAction("TargetHeal");
                        break;
                    case 2:
                        SelectPrincessAction("TargetConcentration");
                        break;
                    case 3:
                        SelectPrincessAction("AttackTarget3Shot");
                        break;
                    case 4:
                        SelectPrincessAction("AttackTargetPowerShot");
                        break;
                }
                break;
            case "I":
                switch (ActionNo)
                {
                    case 0:
                        SupportPrincess.SendMessage("Buff", "BloodFloor");
                        break;
                    case 1:
                        SupportPrincess.SendMessage("Buff", "SmokeFloor");
                        break;
                    case 2:
                        SupportPrincess.SendMessage("Buff", "EnergyFloor");
                        break;
                    case 3:
                        SupportPrincess.SendMessage("Buff", "YellowSmokeFloor");
                        break;
                    case 4:
                        SupportPrincess.SendMessage("Buff", "HealFloor");
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Second step of the flow: checks behavior points, stores the action and shows where a target
    /// can be picked. The gate compares Behavior with the cost from Common.getSkillBehaviorCount.
    /// For example, a cost of 3 with Behavior 2 returns before Selected_Princess_Action changes, so
    /// the previous choice stands. Action names with no case pass the gate unchecked.
    /// Princess_&lt;Selected_Princess_No&gt; must exist, as it is found by GameObject.Find in the
    /// gate and by Team.transform.Find below.
    /// </summary>
    public void SelectPrincessAction(string Action) {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        switch (Action)
        {
            // The number passed to getSkillBehaviorCount is the skill index. Here it is 0 for
            // basic and targeted attacks, 1, 2 or 3 for the other skills, and 4 for the power
            // shot and CriticalUp.
            case "AttackTargetEnemy":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 0, "int"))
                {
                    return;
                }
                break;
            case "AttackTarget3Shot":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 3, "int"))
                {
                    return;
                }
                break;
            case "AttackTargetPowerShot":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 4, "int"))
                {
                    return;
                }
                break;
            case "StunTargetEnemy":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 1, "int"))
                {
                    return;
                }
                break;
            case "RemoveBehavior":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 3, "int"))
                {
                    return;
                }
                break;
            case "RemoveBuff":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 3, "int"))
                {
                    return;
                }
                break;
            case "TargetConcentration":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 2, "int"))
                {
                    return;
                }
                break;
            case "BuffTargetPhygicsDamageUp":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 1, "int"))
                {
                    return;
                }
                break;
            case "BuffTargetPhygicsDefenceUp":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 1, "int"))
                {
                    return;
                }
                break;
            case "BuffTargetStaminaRegenUp":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 1, "int"))
                {
                    return;
                }
                break;
            case "TargetHeal":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 1, "int"))
                {
                    return;
                }
                break;
            case "TargetRecovery":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 2, "int"))
                {
                    return;
                }
                break;
            case "CriticalUp":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 4, "int"))
                {
                    return;
                }
                break;
            case "Attack":
                //행동력이 부족해서 공격하지 못하는 경우
                if (GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior < Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 0, "int"))
                {
                    return;
                }
                break;
        }

        // Stored only after the gate passes. FindGameObjectsWithTag returns only active objects,
        // so hidden enemies or princesses get no marks.
        Selected_Princess_Action = Action;
        GameObject[] Princess = GameObject.FindGameObjectsWithTag("Princess");
        GameObject[] Enemy = GameObject.FindGameObjectsWithTag("Enemy");

        // The cancel button is closed first and reopened only when a target list is shown below.
        Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("CloseCancelTargetButton");

        switch (Action)
        {
            case "AttackTargetEnemy":
                // Enemy-target actions send OpenCancelTargetButton once per enemy, so with no
                // active enemy the button stays closed. Every enemy's Target_Mark is lit.
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");

                        Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(true);
                 }
                break;
            case "AttackTarget3Shot":
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");

                    Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(true);
                }
                break;
            case "AttackTargetPowerShot":
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");

                    Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(true);
                }
                break;
            case "StunTargetEnemy":
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");

                        Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(true);
                    }
                break;
            case "RemoveBehavior":
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");

                        Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(true);
                    }
                break;
            case "RemoveBuff":
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");

                        Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(true);
                    }
                break;
            case "TargetConcentration":
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");

                    Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(true);
                }
                break;
            case "BuffTargetPhygicsDamageUp":
                // Princess-target actions open the cancel button once, then light each tagged
                // princess's Target_Mark and hide its menu. The Support and Tager pad marks are
                // set inside the loop, so they appear only when at least one princess is found.
                Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");
                for (int i = 0; i < Princess.Length; i++)
                {
                    Princess[i].transform.Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    Princess[i].transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);
                }
                break;
            case "BuffTargetPhygicsDefenceUp":
                Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");
                for (int i = 0; i < Princess.Length; i++)
                    {
                        Princess[i].transform.Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    Princess[i].transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);
                }
                break;
            case "BuffTargetStaminaRegenUp":
                Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");
                for (int i = 0; i < Princess.Length; i++)
                {
                    Princess[i].transform.Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    Princess[i].transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);
                }
                break;
            case "TargetHeal":
                Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");
                for (int i = 0; i < Princess.Length; i++)
                {
                    Princess[i].transform.Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    Princess[i].transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);
                }
                break;
            case "TargetRecovery":
                Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");
                for (int i = 0; i < Princess.Length; i++)
                {
                    Princess[i].transform.Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    Princess[i].transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);
                }
                break;
            case "CriticalUp":
                Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("OpenCancelTargetButton");
                for (int i = 0; i < Princess.Length; i++)
                {
                    Princess[i].transform.Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(true);
                    Princess[i].transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);
                }
                break;
            // Plain Attack commits at once with no target step. It takes the lock and deducts a
            // fixed 1 behavior point, or 2 for type "K"; the amount does not come from
            // getSkillBehaviorCount.
            case "Attack":
                if (TeamAttack_Status.Equals("None"))
                {
                    TeamAttack_Status = "Attacking";
                    TeamAttack_No = Selected_Princess_No;
                    if(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type != "K")
                    {
                        GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior--;
                    } else {
                        GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior -= 2;
                    }
                    Attack(Selected_Princess_No);
                }
                break;
        }

        // Both menus are hidden on every path that passes the gate, including Attack while another
        // attack is already running.
        CanvasPad.transform.Find("Support").Find("Menu").gameObject.SetActive(false);
        Team.transform.Find("Princess_" + Selected_Princess_No).Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);
    }

    /// <summary>
    /// Third step for enemy-target actions, run once an enemy is picked. It acts only while
    /// TeamAttack_Status is "None" and takes the lock before any other work. The three attack
    /// actions pay their cost here with the same skill indices the gate used (0, 3 and 4) and start
    /// IE_Attack. The four other enemy actions are sent to the princess as Buff with the action
    /// name. targetEnemyNo is not set here, so IE_Attack uses whatever it already holds.
    /// </summary>
    public void SelectTargetEnemy() {
        try
        {
            if (TeamAttack_Status.Equals("None"))
            {
                TeamAttack_Status = "Attacking";
                TeamAttack_No = Selected_Princess_No;
                CloseAllPrincessCancelTargetButton();
                // Number 4 only hides the Support menu. Other numbers go through
                // CloseAllPrincessActionMenu, which also clears enemy marks.
                if (Selected_Princess_No.Equals(4)) {
                    CanvasPad.transform.Find("Support").Find("Menu").gameObject.SetActive(false);
                }
                else {
                    CloseAllPrincessActionMenu();
                }
                switch (Selected_Princess_Action)
                {
                    case "AttackTargetEnemy":
                        // Behavior is not compared with the cost again here, so it can go below
                        // the cost if it dropped after the gate in SelectPrincessAction passed.
                        GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior -= Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 0, "int");
                        Attack(Selected_Princess_No);
                        break;
                    case "AttackTarget3Shot":
                        GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior -= Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 3, "int");
                        Attack(Selected_Princess_No);
                        break;
                    case "AttackTargetPowerShot":
                        GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Behavior -= Common.getSkillBehaviorCount(GameObject.Find("Princess_" + Selected_Princess_No).GetComponent<Princess_Cntr>().Princess_Type, 4, "int");
                        Attack(Selected_Princess_No);
                        break;
                    case "StunTargetEnemy":
                        Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                        break;
                    case "RemoveBehavior":
                        Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                        break;
                    case "RemoveBuff":
                        Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                        break;
                    case "TargetConcentration":
                        Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                        break;
                }
                // Clears enemy marks on the number 4 path as well, which skipped
                // CloseAllPrincessActionMenu.
                CloseAllEnemyTargetMark();
            }
        }
        catch {
            // Any exception in the block, such as a missing princess or enemy object, is caught
            // here, and InitAction resets the selection and releases the lock.
            InitAction();
        }
    }

    /// <summary>
    /// Third step for princess-target actions. Like SelectTargetEnemy, it runs only while the
    /// status is "None", takes the lock and sends the stored action as Buff to the selected
    /// princess. targetPrincessNo is set by SelectedByTeam or SelectTager before this runs and is
    /// not read in this method. An action outside the six cases still takes the lock and closes the
    /// UI.
    /// </summary>
    public void SelectTargetPrincess() {
        if (TeamAttack_Status.Equals("None"))
        {
            TeamAttack_Status = "Attacking";
            CloseAllPrincessCancelTargetButton();
            CloseAllPrincessActionMenu();
            switch (Selected_Princess_Action)
            {
                case "BuffTargetPhygicsDamageUp":
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                    break;
                case "BuffTargetPhygicsDefenceUp":
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                    break;
                case "BuffTargetStaminaRegenUp":
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                    break;
                case "TargetHeal":
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                    break;
                case "TargetRecovery":
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                    break;
                case "CriticalUp":
                    Team.transform.Find("Princess_" + Selected_Princess_No).SendMessage("Buff", Selected_Princess_Action);
                    break;
            }
            GameObject[] Princess = GameObject.FindGameObjectsWithTag("Princess");
            for (int i = 0; i < Princess.Length; i++)
            {
                CloseAllPrincessTargetMark();
            }
            // The Support and Tager pad marks are cleared here as well, after the per-princess
            // marks.
            CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(false);
            CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Works only while no attack is in progress. Once the status is "Attacking", a cancel press
    /// plays no sound and changes nothing.
    /// </summary>
    public void CancelActionProcess() {
        if (TeamAttack_Status.Equals("None"))
        {
            arr.Clear();
            arr.Add("ButtonClick_2");
            UI_Sound_Manager.SendMessage("CallClip", arr);
            InitAction();
        }
    }

    /// <summary>
    /// Resets every selection field and releases the lock, then closes menus, cancel buttons and
    /// all target marks. Within this class it is the only place that sets TeamAttack_Status back to
    /// "None".
    /// </summary>
    public void InitAction() {
        targetPrincessNo = 0;
        targetEnemyNo = 0;
        Selected_Princess_No = 0;
        Selected_Princess_Action = string.Empty;
        TeamAttack_Status = "None";
        TeamAttack_No = 0;
        CloseAllPrincessActionMenu();
        CloseAllPrincessCancelTargetButton();
        CloseAllPrincessTargetMark();
        CloseAllEnemyTargetMark();
        PrincessSelectButtonOnOff(true);
    }

    public void SelectedByTeam(int PrincessNo) {
        targetPrincessNo = PrincessNo;
        SelectTargetPrincess();
    }

    /// <summary>
    /// Targets whichever princess holds the Tag slot, so TagPrincess must not be null.
    /// </summary>
    public void SelectTager() {
        targetPrincessNo = TagPrincess.GetComponent<Princess_Cntr>().Princess_No;
        SelectTargetPrincess();
    }

    /// <summary>
    /// Enemies of type "Boss_Z" keep their mark under Body/CanvasUI/Status_Mark; all others are
    /// reached through Enemy_Cntr.Status_Mark.
    /// </summary>
    public void CloseAllEnemyTargetMark() {
        GameObject[] Enemy;
        Enemy = GameObject.FindGameObjectsWithTag("Enemy");
        for (int i = 0; i < Enemy.Length; i++)
        {
            if (Enemy[i].GetComponent<Enemy_Cntr>().Enemy_Type.Equals("Boss_Z"))
            {
                Enemy[i].transform.Find("Body").Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(false);
            }
            else {
                Enemy[i].GetComponent<Enemy_Cntr>().Status_Mark.transform.Find("Target_Mark").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Clears the mark on every active princess and on the Support and Tager pad panels.
    /// </summary>
    public void CloseAllPrincessTargetMark() {
        GameObject[] Princess = GameObject.FindGameObjectsWithTag("Princess");
        for (int i = 0; i < Princess.Length; i++)
        {
            Princess[i].transform.Find("CanvasUI").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(false);
        }
        CanvasPad.transform.Find("Support").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(false);
        CanvasPad.transform.Find("Tager").Find("Status_Mark").Find("Target_Mark").gameObject.SetActive(false);
    }

    /// <summary>
    /// Sends CloseCancelTargetButton to every active object tagged Princess, not only to Team
    /// children.
    /// </summary>
    public void CloseAllPrincessCancelTargetButton() {
        GameObject[] Princess = GameObject.FindGameObjectsWithTag("Princess");
        for (int i = 0; i < Princess.Length; i++)
        {
            Princess[i].SendMessage("CloseCancelTargetButton");
        }
    }

    /// <summary>
    /// Opens the skill window for the type of the princess in the Support slot. The window belongs
    /// to the object named Inventory_Manager, and SupportPrincess must be set.
    /// </summary>
    public void OpenSkillWindow() {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        GameObject.Find("Inventory_Manager").GetComponent<Inventory_Manager_Cntr>().OpenSkillWindow(SupportPrincess.GetComponent<Princess_Cntr>().Princess_Type);
    }

    public void CloseSkillWindow() {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        GameObject.Find("Inventory_Manager").GetComponent<Inventory_Manager_Cntr>().CloseSkillWindow();
    }

    /// <summary>
    /// Brings the Tag-slot princess into the line. The Tager chat is always cleared and hidden.
    /// Only Live_YN "N" also stops the tag countdown and slides the Tager panel to x -100 over 0.5
    /// s with an InExpo ease; any other value leaves both alone.
    /// </summary>
    public void CallTagPrincess(string Live_YN)
    {
        CanvasPad.transform.Find("Tager").Find("Chat").Find("ChatText").GetComponent<Text>().text = string.Empty;
        CanvasPad.transform.Find("Tager").Find("Chat").gameObject.SetActive(false);
        if (Live_YN.Equals("N")) {
            CancelInvoke("TagTimeUpdate");
            CanvasPad.transform.Find("Tager").DOMoveX(-100, 0.5f, false).SetEase(Ease.InExpo);
        }
        // The tag princess tweens to marker 3 and becomes Back. If a princess already held Back,
        // both now report Back, and CheckPrincessPosition keeps the higher-numbered one in the
        // slot. gogoFront then moves the line up into empty or dead slots.
        if (TagPrincess != null) {
            TagPrincess.transform.DOMoveX(PositionPoint_Princess_3.transform.position.x, 0.5f, false);
            TagPrincess.GetComponent<Princess_Cntr>().Princess_Position = "Back";
            TagPrincess.GetComponent<Princess_Cntr>().Talk(LC.GetText("TALK_3"));
            arr.Clear();
            arr.Add("Princess_Tag_" + TagPrincess.GetComponent<Princess_Cntr>().Princess_Type);
            Sound_Manager.SendMessage("CallClip", arr);
            CheckPrincessPosition();
            gogoFront();
        }
        }

    /// <summary>
    /// Fills gaps toward the front. In each pass, a Back princess is told to MoveRight when Middle
    /// is empty or has Status "Die", and a Middle princess is told the same when Front is empty or
    /// has Status "Die". The slots are rebuilt after each step. The second pass gives a princess
    /// that reached Middle in the first pass another chance to reach Front, provided MoveRight has
    /// already updated its Princess_Position when CheckPrincessPosition reads it.
    /// </summary>
    public void gogoFront()
    {
        for (int i = 0; i < 2; i++)
        {
            if (MiddlePrincess == null || MiddlePrincess.GetComponent<Princess_Cntr>().Status.Equals("Die"))
            {
                if (BackPrincess != null)
                {
                    BackPrincess.SendMessage("MoveRight");
                }
            }

            CheckPrincessPosition();

            if (FrontPrincess == null || FrontPrincess.GetComponent<Princess_Cntr>().Status.Equals("Die"))
            {
                if (MiddlePrincess != null)
                {
                    MiddlePrincess.SendMessage("MoveRight");
                }
            }

            CheckPrincessPosition();
        }
    }
}

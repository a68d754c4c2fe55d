/*
 * Runs a princess unit's combat turn: a basic or ranged attack that zooms the camera and fires an
 * animator trigger, and a skill handler that checks and spends this unit's Behavior points
 * according to Princess_Type and the skill number before handing control back to TCM. The other
 * objects are reached mostly through SendMessage, carrying either the shared ht hashtable (camera
 * zoom settings) or the shared arr list (sound clip names). Those two fields are cleared and
 * refilled before every message so keys from an earlier call never leak into the next one. An
 * accepted skill hides this unit's CanvasUI/Menu, then either resets the TCM action (guard skills)
 * or registers this unit as the team attacker, and finally fires the matching animator trigger.
 * Delayed InitAction calls made with Invoke hand the turn back to TCM once the animation has had
 * time to play.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class Princess_Cntr : MonoBehaviour {
    /// <summary>
    /// Princess_No 4 takes the ranged branch, picked by the action name stored in
    /// TCM.Selected_Princess_Action. Every other unit does the normal attack. An action name not
    /// listed in the switch does nothing at all: no zoom, no trigger and no InitAction.
    /// </summary>
    public void Attack()
    {
        if (Princess_No.Equals(4))
        {
            // Arrow Attack
            switch (TCM.Selected_Princess_Action)
            {
                // The zoom centre is 2.5 units right of this unit at a fixed height of -2.5, with
                // z -1000 keeping the camera in front of the scene. The zoom goes to size 3,
                // taking 0.1s in and 0.3s out, and is sent to ShortZoom_Support rather than to the
                // ShortZoom used by the normal attack.
                case "AttackTargetEnemy":
                    ht.Clear();
                    ht.Add("Position", new Vector3(this.transform.position.x + 2.5f, -2.5f, -1000));                                    // 상단에서 3x 확대면 사람 가슴
                    ht.Add("InSize", 3.0f);
                    ht.Add("InTime", 0.1f);
                    ht.Add("OutTime", 0.3f);
                    MainCamera.SendMessage("ShortZoom_Support", ht);               // 카메라 줌인, 줌아웃 (특수공주유닛 줌인은 0.25초가 자연스러움)
                    AnimatorPrincess.SetTrigger("Attack");
                    // The turn is reset through TCM 0.4s later so the Attack animation can play
                    // before the next action is allowed.
                    Invoke("InitAction", 0.4f);
                    break;
                // The triple shot has no camera zoom, and it waits 0.8s before InitAction, twice
                // the delay of the single shots.
                case "AttackTarget3Shot":
                    AnimatorPrincess.SetTrigger("skill_1");
                    Invoke("InitAction", 0.8f);
                    break;
                // Uses the same zoom parameters as AttackTargetEnemy but fires the skill_2 trigger
                // instead of Attack.
                case "AttackTargetPowerShot":
                    ht.Clear();
                    ht.Add("Position", new Vector3(this.transform.position.x + 2.5f, -2.5f, -1000));                        
                    ht.Add("InSize", 3.0f);
                    ht.Add("InTime", 0.1f);
                    ht.Add("OutTime", 0.3f);
                    MainCamera.SendMessage("ShortZoom_Support", ht);               // 카메라 줌인, 줌아웃 (특수공주유닛 줌인은 0.25초가 자연스러움)
                    AnimatorPrincess.SetTrigger("skill_2");
                    Invoke("InitAction", 0.4f);
                    break;
            }
        } else
        {
            // Normal Attack
            ht.Clear();
            // The normal attack aims further right (6.0 units) and lower (y -0.95) than the ranged
            // shots, and zooms back out after 0.1s instead of 0.3s. This branch schedules no
            // InitAction, so nothing here ends the turn.
            ht.Add("Position", new Vector3(this.transform.position.x + 6.0f, -0.95f, -1000));                                       // 상단에서 3x 확대면 사람 가슴
            ht.Add("InSize", 3.0f);
            ht.Add("InTime", 0.1f);
            ht.Add("OutTime", 0.1f);
            MainCamera.SendMessage("ShortZoom", ht);               // 카메라 줌인, 줌아웃 (특수공주유닛 줌인은 0.25초가 자연스러움)

            if (Princess_Type != "K")           // 이순신은 기본공격 후 제자리
            {
                // Each SendMessage runs the receiver's MoveRight once, so the team control is
                // stepped twice per action. The same pair of calls appears after most skills
                // below.
                TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
            }
            
            AnimatorPrincess.SetTrigger("Attack");
        }
    }
    /// <summary>
    /// Takes no parameters and lives on this component so that Invoke can call it by name after a
    /// delay, passing the reset on to TCM.
    /// </summary>
    public void InitAction()
    {
        TCM.InitAction();
    }
    /// <summary>
    /// No is a skill number such as "1" or "2", or the guard toggle "defensive_start". The value is
    /// matched first against Princess_Type and later reused as the animator trigger name.
    /// </summary>
    public void Skill(string No)
    {
        // The click sound plays before any cost check, so it is heard even when a skill is
        // rejected for lack of Behavior.
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        switch (Princess_Type)
        {
            case "A":       // 최무선
                switch (No)
                {
                    case "1":           // 주화입마
                        // Cost comes from Common.getSkillBehaviorCount(type, index, "int") and is
                        // read once for the check and once for the deduction. For example, with
                        // Behavior 5 and a cost of 3, Behavior drops to 2. With Behavior 2 and a
                        // cost of 3, the method returns.
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            // Returning here skips the shared tail, so the menu stays open, TCM is
                            // not touched and no trigger fires. The player can then pick again.
                            return;
                        }
                        break;
                    case "2":           // 상궁 시상식
                        // Skill 2 of type A reads cost index 3, while skill 1 reads index 2. The
                        // index depends on the type and skill pair, not simply on No.
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                break;
            case "B":       // 강감찬
                switch (No)
                {
                    case "1":       // 강감찬 - 기마부대
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                break;
            case "D":           // 계연수
                switch (No)
                {
                    case "1":       // 계연수 - 게이트러치
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case "2":       // 계연수 - 스타벅스 만보기
                        // Skill 2 of type D reads cost index 4.
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            Invoke("InitAction", 0.7f);                                     // 스킬을 사용하면 Status가 idle로 가지만 행동력 소모가 있기 때문에 팀어택으로 가면 안됨
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                break;
            case "E":           // 류관순
                switch (No)
                {
                    case "1":       // 류관순 - 코앞까지
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                break;
            case "F":           // 신사임당
                switch (No)
                {
                    case "1":       // 신사임당 - 기도
                        // Skill 1 of type F reads cost index 1.
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case "2":       // 신사임당 - 천운
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                break;
            case "G":           // 안중근
                switch (No)
                {
                    // Besides paying and moving, this skill drops any active guard by setting
                    // Status_Guard to "Idle". It also sets both the button sprite and its child
                    // Image back to the DefenceStart icon, so the toggle button matches the
                    // cleared state.
                    case "1":
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            Status_Guard = "Idle";                                          // 팀어택 Str 보강 스킬 Idle 상태로 해제
                            Image_Button_Skill_1.sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                            Image_Button_Skill_1.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                        }
                        else
                        {
                            return;
                        }
                        break;
                    // This acts as a toggle. When not guarding, it pays the index-1 cost, enters
                    // Guard, switches the icons to DefenceEnd, plays the shield-up clip, and then
                    // continues to the tail. When already guarding, it ends the guard without any
                    // cost.
                    case "defensive_start":         // 방어막 발동 
                        if (Status_Guard != "Guard")
                        {
                            if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                            {
                                Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");  // 행동력 사용
                                Status_Guard = "Guard";
                                Image_Button_Skill_1.sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceEnd");
                                Image_Button_Skill_1.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceEnd");

                                arr.Clear();
                                arr.Add("Princess_Shield_Up_G");
                                Sound_Manager.SendMessage("CallClip", arr);
                            }
                            else
                            {
                                return;
                            }
                        } else
                        {
                            // Ending the guard hides the menu and resets TCM here itself, because
                            // the return below skips the shared tail.
                            DefensiveEnd();                                 // 방어 종료
                            this.transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);     // 방어 종료 후 메뉴창 숨김
                            TCM.InitAction();
                            Image_Button_Skill_1.sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                            Image_Button_Skill_1.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");

                            arr.Clear();
                            arr.Add("Princess_Shield_Down_G");
                            Sound_Manager.SendMessage("CallClip", arr);
                            // Returning here keeps the tail from calling TCM.InitAction a second
                            // time and from firing a "defensive_start" animator trigger while the
                            // shield is lowered.
                            return;
                        }
                        break;
                }
                break;
            case "H":           // 안창호
                switch (No)
                {
                    case "1":
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                        }
                        else
                        {
                            return;
                        }
                        break;                   
                }
                break;
            case "J":           // 윤동주
                switch (No)
                {
                    case "1":
                        // Types J and K only spend Behavior. They send no MoveRight, so the team
                        // control does not move for these skills.
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                        }
                        else
                        {
                            return;
                        }
                        break;                    
                }
                break;
            case "K":           // 이순신
                switch (No)
                {
                    case "1":
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");  // 행동력 사용
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case "2":
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
                break;
            // Type L repeats the G logic step for step, differing only in the _L sound clip names.
            case "L":           // 선덕 여왕
                switch (No)
                {
                    case "1":       // 선덕여왕 - 실천
                        if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                        {
                            Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");  // 행동력 사용
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            TeamControl_Manager.SendMessage("MoveRight");                   // 팀컨트롤 이동
                            Status_Guard = "Idle";                                          // 팀어택 Str 보강 스킬 Idle 상태로 해제
                            Image_Button_Skill_1.sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                            Image_Button_Skill_1.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case "defensive_start":         // 방어막 발동 
                        // Same toggle as type G: raise the guard with a cost, or lower it for free
                        // and return early.
                        if (Status_Guard != "Guard")
                        {
                            if (Behavior >= Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                            {
                                Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");  // 행동력 사용
                                Status_Guard = "Guard";
                                Image_Button_Skill_1.sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceEnd");
                                Image_Button_Skill_1.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceEnd");
                                
                                arr.Clear();
                                arr.Add("Princess_Shield_Up_L");
                                Sound_Manager.SendMessage("CallClip", arr);
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            DefensiveEnd();                                 // 방어 종료
                            this.transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);     // 방어 종료 후 메뉴창 숨김
                            TCM.InitAction();
                            Image_Button_Skill_1.sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");
                            Image_Button_Skill_1.transform.Find("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DefenceStart");

                            arr.Clear();
                            arr.Add("Princess_Shield_Down_L");
                            Sound_Manager.SendMessage("CallClip", arr);
                            return;
                        }
                        break;
                }
                break;
        }

        // Reached only when a skill was accepted, or when Princess_Type or No matched no case. In
        // the unmatched case nothing is charged, but the menu still closes and a trigger still
        // fires.
        this.transform.Find("CanvasUI").transform.Find("Menu").gameObject.SetActive(false);     // 메뉴창을 숨김
        // Raising the guard resets the action instead of registering a team attack. The comment
        // below gives the reason.
        if (No.Equals("defensive_start"))
        {
            TCM.InitAction();       // 방어막은 팀어택 발동하지 않도록 함
        }
        else
        {
            // Stores this unit as both the team attacker and the selected princess, and sets the
            // status to "Attacking". TCM reads these fields when carrying out the team attack.
            TCM.TeamAttack_No = Princess_No;     // 팀어택 1; app(스킬) 2; 이순신(스킬); 3; 이성계(기본)
            TCM.TeamAttack_Status = "Attacking";
            TCM.Selected_Princess_No = Princess_No;                 // 팀 어택 준비시에도 선정 프린세스 No 등록
        }
        
        // Casting to object and calling ToString gives back the same string. Numbers "1" to "6"
        // become triggers "skill_1" to "skill_6", so No "2" fires "skill_2".
        if (((object)No).ToString().Equals("1") || ((object)No).ToString().Equals("2") || ((object)No).ToString().Equals("3") || ((object)No).ToString().Equals("4") || ((object)No).ToString().Equals("5") || ((object)No).ToString().Equals("6"))
        {
            AnimatorPrincess.SetTrigger("skill_" + ((object)No).ToString());
        } else
        {
            // Any other value is used as the trigger name itself. For a raised guard this fires
            // "defensive_start", so the animator needs a parameter with that exact name.
            AnimatorPrincess.SetTrigger(((object)No).ToString());
        }
        

    }

    /// <summary>
    /// The coroutine is started by its name string with a single argument, which is the form Unity
    /// requires for StopCoroutine("IE_AniEffect") to be able to stop it later.
    /// </summary>
    public void AniEffect(string type)
    {
        StartCoroutine("IE_AniEffect", type);
    }
}

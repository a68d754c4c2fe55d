/*
 * Shows floating combat numbers and short labels on the UI and reuses their text objects through
 * one stack per display type. A caller passes an ArrayList to CallDamageValue, which starts a
 * coroutine. That coroutine pops an object from the stack matching the type string, or
 * instantiates a prefab from Resources when that stack is empty. It then parents, scales, fills
 * and places the object, and tweens it a type-specific distance up or down over 0.2 seconds. After
 * 0.4 seconds it hands the object to UncallDamageValue, which hides it and pushes it back onto the
 * stack named by the same type string. Awake must have found the damage canvas before any call
 * that passes no parent object.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds eighteen independent pools keyed by type string. A popped object belongs to one coroutine
/// until it is pushed back, so two numbers of the same type on screen at once never share an
/// object. Nothing in this class destroys a pooled object, so each stack ends up holding as many
/// objects as were ever shown at the same moment for that type.
/// </summary>
public class DamageValue_Manager_Cntr : MonoBehaviour {

    // 노말 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Normal = new Stack<GameObject>();
    // 힐 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Heal = new Stack<GameObject>();
    // 회피 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Avoid = new Stack<GameObject>();
    // 스턴저항 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Stun_Resist = new Stack<GameObject>();
    // 무적 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Invincible = new Stack<GameObject>();
    // 스턴 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Stun = new Stack<GameObject>();
    // 출혈 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Bleeding = new Stack<GameObject>();
    // 중독 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Poison = new Stack<GameObject>();
    // 경험치 데미지 숫자 오브젝트가 들어갈 스택 자료구조.
    private Stack<GameObject> StackDamageValue_Exp = new Stack<GameObject>();
    /// <summary>
    /// The _Support stacks serve the type strings ending in _Support. Each loads the same prefab as
    /// its plain counterpart but is kept apart, so an object is only reused under the type string
    /// it was returned with.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Normal_Support = new Stack<GameObject>();
    /// <summary>
    /// Heal_Support objects come from the Heal prefab, the same one Heal uses.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Heal_Support = new Stack<GameObject>();
    /// <summary>
    /// Avoid_Support objects come from the Avoid prefab and rise 2 units, like Avoid.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Avoid_Support = new Stack<GameObject>();
    /// <summary>
    /// Stun_Resist_Support objects rise 2 units, while Stun_Resist objects rise 3.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Stun_Resist_Support = new Stack<GameObject>();
    /// <summary>
    /// Invincible_Support objects rise 2 units, while Invincible objects rise 3.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Invincible_Support = new Stack<GameObject>();
    /// <summary>
    /// Stun_Support objects rise 2 units, while Stun objects rise 3.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Stun_Support = new Stack<GameObject>();
    /// <summary>
    /// Bleeding_Support objects are built from the Normal prefab, as Bleeding and Normal are, yet
    /// stay in their own stack.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Bleeding_Support = new Stack<GameObject>();
    /// <summary>
    /// Poison_Support objects use the Poison prefab and sink half a unit instead of rising.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Poison_Support = new Stack<GameObject>();
    /// <summary>
    /// Exp_Support objects rise 30 units, far more than the 4 units used for Exp.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Exp_Support = new Stack<GameObject>();


    // 캔버스 데미지 트랜스폼 변수.
    private Transform CanvasDamage_Transform;
    // 데미지 숫자가 들어갈 대상자의 차일드 인덱스 번호.
    private int SiblingIndex;
    /// <summary>
    /// 데미지 밸류를 호출하는 함수.
    /// </summary>
    public void CallDamageValue(ArrayList arrCallDamageValue) {

        // The string overload looks the coroutine up by name at run time, so renaming
        // IE_CallDamageValue without changing this string fails only when the game runs. That
        // overload takes a single argument, which is why every input travels in one ArrayList. The
        // call returns at once, and the number appears now and goes back to its pool 0.4 seconds
        // later. If this component's GameObject is disabled during that wait, Unity stops the
        // coroutine and the number is neither hidden nor returned.
        StartCoroutine("IE_CallDamageValue", arrCallDamageValue);
    }
    /// <summary>
    /// 데미지 밸류를 호출하는 코루틴.
    /// </summary>
    private IEnumerator IE_CallDamageValue(ArrayList arrCallDamageValue) {

        // This list stays empty until after the wait. It is then filled with exactly two entries,
        // type at index 0 and object at index 1, the layout UncallDamageValue reads.
        ArrayList arrUnCallDamageValue = new ArrayList();
        string TextValue = string.Empty;
        
        // Indexes 0 to 3 are required; a list shorter than four throws ArgumentOutOfRangeException
        // before anything appears. The casts unbox, so index 1 must hold a boxed float and index 3
        // a boxed int. An int at index 1 or a float at index 3 throws InvalidCastException.
        string Type = (string)arrCallDamageValue[0];
        // The value is rounded up only for display. For example, 12.1 shows as 13, 12.0 as 12, and
        // -3.7 as -3, because CeilToInt rounds toward positive infinity.
        float Damage = (float)arrCallDamageValue[1];
        // Read as a world-space point; the number starts there and the tween offset is added to
        // it.
        Vector3 Position = (Vector3)arrCallDamageValue[2];
        // Size becomes both the x and y scale: 1 keeps the prefab's size, 2 doubles it, and 0
        // makes the number invisible.
        int Size = (int)arrCallDamageValue[3];
        GameObject Parent_Object;
        // Index 4 is optional. When it is absent, or present but null, the number goes under the
        // damage canvas found in Awake instead of under a given object.
        if (arrCallDamageValue.Count > 4)
            Parent_Object = (GameObject)arrCallDamageValue[4];
        else
            Parent_Object = null;
        // Index 5 is optional. A non-empty string replaces the numeric text, while an empty string
        // or a missing entry keeps the rounded damage. A null stored there is not equal to
        // string.Empty, so the text is set to null rather than to the number.
        if (arrCallDamageValue.Count > 5)
            TextValue = (string)arrCallDamageValue[5];
        else
            TextValue = string.Empty;

        // Assigned in every case below. A type string that matches no case leaves the switch with
        // nothing created, shown or pooled, and the coroutine simply ends.
        GameObject DamageValue;

        // Every case repeats the same steps on its own stack and prefab. Only the prefab path, the
        // tween offset and, for bleeding and poison, an extra deactivate and reactivate differ. A
        // change to the shared steps therefore has to be made in all eighteen cases and mirrored
        // in UncallDamageValue.
        switch (Type) {

            // Normal numbers rise 2 units, for example from y 5 to y 7.
            case "Normal":
                // A count below 1 means the stack is empty, so a new object is built from the
                // prefab. Resources.Load returns null for a path it cannot find, and Instantiate
                // then throws. The as-cast yields null if the loaded asset is not a GameObject.
                if (StackDamageValue_Normal.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Normal_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Normal.Pop();

                // Reparenting happens on every use, because a pooled object still sits under
                // whatever parent it had when it was returned.
                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                // The scale is written after SetParent, so it is measured in the new parent's
                // local space. It also replaces the local scale SetParent computed to keep the old
                // world size.
                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                // The text is written on every use, because a popped object still shows whatever
                // the previous call put there.
                if(TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                // Position is set as a world position after reparenting, so the number starts
                // exactly at the given point whatever offset the parent has.
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                // Moving to the last sibling makes the number draw over the parent's other UI
                // children, including older numbers still on screen.
                DamageValue.transform.SetAsLastSibling();
                // The tween moves the world position from the start point to 2 units above it in
                // 0.2 seconds, fast at first and slowing toward the end.
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                // The wait outlasts the 0.2 second tween, so the number rests at its end point for
                // about 0.2 seconds before being hidden.
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                // Passing the same type string returns the object to the stack it was popped from,
                // or to the stack a new object was built for.
                UncallDamageValue(arrUnCallDamageValue);
                break;

            // Shares the Normal prefab and the 2 unit rise but draws from and returns to its own
            // stack.
            case "Normal_Support":
                if (StackDamageValue_Normal_Support.Count < 1) 
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Normal_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Normal_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Heal numbers load their own prefab and rise 2 units, for example from y 0 to y 2.
            case "Heal":
                if (StackDamageValue_Heal.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Heal_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Heal.Pop();
                
                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Same prefab and 2 unit rise as Heal, with its own stack.
            case "Heal_Support":
                if (StackDamageValue_Heal_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Heal_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Heal_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                // This case activates the object before positioning it, the reverse of the other
                // cases. Both steps still finish before the tween starts, so the tween begins at
                // the right point.
                DamageValue.SetActive(true);
                DamageValue.transform.position = Position;
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Avoid numbers load their own prefab. A caller can pass a label at index 5 so that
            // text shows instead of a number.
            case "Avoid":
                if (StackDamageValue_Avoid.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Avoid_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Avoid.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Same Avoid prefab and 2 unit rise, kept in the Avoid_Support stack.
            case "Avoid_Support":
                if (StackDamageValue_Avoid_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Avoid_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Avoid_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Stun_Resist numbers rise 3 units, one more than most types.
            case "Stun_Resist":
                if (StackDamageValue_Stun_Resist.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Stun_Resist_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Stun_Resist.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                // Ends 3 units above the start, for example y 5 to y 8, within the same 0.2
                // seconds, so it moves faster than a 2 unit rise.
                DamageValue.transform.DOMove(Position + new Vector3(0, 3f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Unlike plain Stun_Resist, this variant rises only 2 units.
            case "Stun_Resist_Support":
                if (StackDamageValue_Stun_Resist_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Stun_Resist_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Stun_Resist_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Stun numbers load their own prefab and rise 3 units.
            case "Stun":
                if (StackDamageValue_Stun.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Stun_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Stun.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 3f, 0), 0.2f).SetEase(Ease.OutQuint); 
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Same Stun prefab but only a 2 unit rise, kept in the Stun_Support stack.
            case "Stun_Support":
                if (StackDamageValue_Stun_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Stun_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Stun_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Invincible numbers load their own prefab and rise 3 units.
            case "Invincible":
                if (StackDamageValue_Invincible.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Invincible_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Invincible.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 3f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Same Invincible prefab with a 2 unit rise, kept in the Invincible_Support stack.
            case "Invincible_Support":
                if (StackDamageValue_Invincible_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Invincible_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Invincible_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                DamageValue.transform.DOMove(Position + new Vector3(0, 2f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Exp numbers load their own prefab and rise 4 units, the highest of the plain types.
            case "Exp":
                if (StackDamageValue_Exp.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Exp_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Exp.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                // Ends 4 units above the start, for example y 5 to y 9.
                DamageValue.transform.DOMove(Position + new Vector3(0, 4f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Same Exp prefab, but with a much larger rise than plain Exp.
            case "Exp_Support":
                if (StackDamageValue_Exp_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Exp_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Exp_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                // The 30 unit offset is in world units like every other offset, so this number
                // travels much farther than any other type, for example from y 5 to y 35, in the
                // same 0.2 seconds.
                DamageValue.transform.DOMove(Position + new Vector3(0, 30f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Bleeding numbers are built from the Normal prefab yet pooled in their own stack, and
            // they move down instead of up.
            case "Bleeding":
                if (StackDamageValue_Bleeding.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Normal_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Bleeding.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                // DOTween 함수가 원할하게 돌아가지 않을 시, 비활성 후 다시 활성화.
                DamageValue.SetActive(false);
                DamageValue.SetActive(true);
                // The tween starts only after the off-and-on toggle, so it runs on the re-enabled
                // object. It drops 1 unit, for example from y 5 to y 4.
                DamageValue.transform.DOMove(Position + new Vector3(0, -1f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Mirrors Bleeding: same Normal prefab, same toggle and 1 unit drop, with its own
            // stack.
            case "Bleeding_Support":
                if (StackDamageValue_Bleeding_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Normal_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Bleeding_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                // DOTween 함수가 원할하게 돌아가지 않을 시, 비활성 후 다시 활성화.
                DamageValue.SetActive(false);
                DamageValue.SetActive(true);
                DamageValue.transform.DOMove(Position + new Vector3(0, -1f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Poison numbers load their own prefab and, like bleeding, move downward after the
            // toggle below.
            case "Poison":
                if (StackDamageValue_Poison.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Poison_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Poison.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                // DOTween 함수가 원할하게 돌아가지 않을 시, 비활성 후 다시 활성화.
                DamageValue.SetActive(false);
                DamageValue.SetActive(true);
                // Sinks half a unit, for example from y 5 to y 4.5, the shortest travel of any
                // type.
                DamageValue.transform.DOMove(Position + new Vector3(0, -0.5f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                break;

            // Mirrors Poison: same prefab, toggle and half-unit drop, kept in the Poison_Support
            // stack.
            case "Poison_Support":
                if (StackDamageValue_Poison_Support.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/Damage_Value/Poison_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Poison_Support.Pop();

                if (Parent_Object != null)
                    DamageValue.transform.SetParent(Parent_Object.transform);
                else
                    DamageValue.transform.SetParent(CanvasDamage_Transform);

                DamageValue.transform.localScale = new Vector3(Size, Size, 0);
                if (TextValue == string.Empty)
                    DamageValue.GetComponent<Text>().text = Mathf.CeilToInt(Damage).ToString();
                else
                    DamageValue.GetComponent<Text>().text = TextValue;
                DamageValue.transform.position = Position;
                DamageValue.SetActive(true);
                DamageValue.transform.SetAsLastSibling();
                // DOTween 함수가 원할하게 돌아가지 않을 시, 비활성 후 다시 활성화.
                DamageValue.SetActive(false);
                DamageValue.SetActive(true);
                DamageValue.transform.DOMove(Position + new Vector3(0, -0.5f, 0), 0.2f).SetEase(Ease.OutQuint);
                yield return new WaitForSeconds(0.4f);
                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);
                UncallDamageValue(arrUnCallDamageValue);

                // After the last case the coroutine ends. The object stays pooled and inactive
                // until a later call of the same type pops it.
                break;
        }
    }
    /// <summary>
    /// 데미지 밸류 스택에 반납하는 함수.
    /// </summary>
    public void UncallDamageValue(ArrayList arrUnCallDamageValue) {

        // Index 0 must name one of the eighteen types and index 1 must hold the object. An unknown
        // type falls through every case, so the object stays active and joins no stack. The method
        // is public, so any caller can return an object. Each object should come back only once,
        // because a second push would leave it in the stack twice and let two later calls pop the
        // same object.
        switch ((string)arrUnCallDamageValue[0]) {

            // 일반 공격.
            case "Normal":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Normal.Push(((GameObject)arrUnCallDamageValue[1]));
                // Hiding before pushing keeps every object in a stack inactive. That is why
                // CallDamageValue can reuse one just by reparenting it, refilling it and switching
                // it on.
                break;

            // 회복 공격.
            case "Heal":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Heal.Push(((GameObject)arrUnCallDamageValue[1]));
                // Heal objects return only to the Heal stack, never to Heal_Support, even though
                // both hold the same prefab.
                break;

            // 회피.
            case "Avoid":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Avoid.Push(((GameObject)arrUnCallDamageValue[1]));
                // The object keeps its last parent, text and position while it waits in the stack.
                break;

            // 스턴저항.
            case "Stun_Resist":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Stun_Resist.Push(((GameObject)arrUnCallDamageValue[1]));
                break;

            // 스턴.
            case "Stun":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Stun.Push(((GameObject)arrUnCallDamageValue[1]));
                break;
            // Invincible objects are hidden and pushed the same way as the commented cases above.
            case "Invincible":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Invincible.Push(((GameObject)arrUnCallDamageValue[1]));
                // A later Invincible call pops the most recently returned object first, because a
                // stack is last-in, first-out.
                break;

            // 출혈.
            case "Bleeding":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Bleeding.Push(((GameObject)arrUnCallDamageValue[1]));
                break;
            // Poison objects go back to their own stack, separate from Poison_Support.
            case "Poison":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Poison.Push(((GameObject)arrUnCallDamageValue[1]));
                break;

            // 경험치 획득.
            case "Exp":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Exp.Push(((GameObject)arrUnCallDamageValue[1]));
                break;

            // The _Support cases mirror the plain ones, each pushing onto its own _Support stack.
            // A Normal_Support object therefore never re-enters through Normal, and the reverse is
            // also true.
            case "Normal_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Normal_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                break;
            // Heal_Support objects return to the Heal_Support stack only.
            case "Heal_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Heal_Support.Push(((GameObject)arrUnCallDamageValue[1]));

                break;
            // Avoid_Support objects return to the Avoid_Support stack only.
            case "Avoid_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Avoid_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                break;

            // Stun_Resist_Support objects return to their own stack. Their next use gets the 2
            // unit rise again, not the 3 units of plain Stun_Resist.
            case "Stun_Resist_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Stun_Resist_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                break;
            // Stun_Support objects return to their own stack only.
            case "Stun_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Stun_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                break;

            // Invincible_Support objects return to their own stack only.
            case "Invincible_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Invincible_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                break;

            // 출혈.
            case "Bleeding_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Bleeding_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                break;
            // Poison_Support objects return to their own stack only.
            case "Poison_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Poison_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                break;

            // 경험치 획득.
            case "Exp_Support":
                // 오브젝트 비활성화.
                ((GameObject)arrUnCallDamageValue[1]).SetActive(false);
                // 스택에 반납.
                StackDamageValue_Exp_Support.Push(((GameObject)arrUnCallDamageValue[1]));
                // This is the last type. Any other string reaches the end of the switch with no
                // effect.
                break;
        }
    }

    /// <summary>
    /// The canvas is looked up once here rather than on every call. GameObject.Find returns only an
    /// active object with exactly this name. When none exists, reading .transform on the null
    /// result throws NullReferenceException and CanvasDamage_Transform stays null for calls that
    /// pass no parent.
    /// </summary>
    private void Awake() {

        // 캔버스 데미지 트랜스폼 변수 초기화.
        CanvasDamage_Transform =
            GameObject.Find("CanvasDamage").transform;
    }
}

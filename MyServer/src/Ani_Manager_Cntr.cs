/*
 * Shows named battle effects by reusing instances from a separate object pool for each effect,
 * then returns them to their pool after a fixed delay. CallAni passes an ArrayList to the
 * IE_CallAni coroutine. The coroutine maps the name to a switch case, then pops an idle instance
 * from that effect's Stack or instantiates the prefab under Prefab/Animation. It places the
 * instance, optionally parents it to a target and activates it. For every shown effect except
 * Ani_Bleeding and Ani_Poison, it waits a per-effect time and then hands the name and object to
 * UncallAni. UncallAni deactivates the object and pushes it onto the stack picked by that name.
 * The floor effects also set a flag and a fill value on the battle manager found in Awake, and
 * schedule a Cancel method by name that clears the flag ten seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Needs an active GameObject, because both its coroutines and its Invoke timers run on this
/// behaviour. The effect names in aniIndexMap, the stack fields and the cases in both switches must
/// be kept in step. A name that IE_CallAni handles but UncallAni does not would be shown but never
/// pooled again.
/// </summary>
public class Ani_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Battle manager component looked up in Awake. Only the floor cases and the Cancel methods use
    /// it: they write its floor flags (fields ending in _YN, set to "Y" or "N") and the fillAmount
    /// of its matching floor fields.
    /// </summary>
    Battle_Manager_Cntr BMC;   

    GameObject[] Floors;

    /// <summary>
    /// Each Stack field below is the idle pool for one effect. UncallAni pushes deactivated
    /// instances and IE_CallAni pops them, so the most recently returned instance is reused first.
    /// All pools start empty and grow only when a request finds its stack empty. A stack therefore
    /// ends up holding as many instances as were out at the same time at the busiest moment.
    /// Entries leave only through Pop.
    /// </summary>
    Stack<GameObject> StackAniBlood1 = new Stack<GameObject>();

    Stack<GameObject> StackAni_Weakness_Analysis = new Stack<GameObject>();

    Stack<GameObject> StackAni_Attack_Up = new Stack<GameObject>();
    Stack<GameObject> StackAni_Attack_Down = new Stack<GameObject>();
    Stack<GameObject> StackAni_Attack_Up_Black = new Stack<GameObject>();
    Stack<GameObject> StackAni_Attack_Up_Red = new Stack<GameObject>();
    Stack<GameObject> StackAni_Attack_Up_White = new Stack<GameObject>();

    Stack<GameObject> StackAni_Damage_Bounce = new Stack<GameObject>();
    Stack<GameObject> StackAni_Damage_Bounce_Pink = new Stack<GameObject>();
    Stack<GameObject> StackAni_Treatment = new Stack<GameObject>();
    Stack<GameObject> StackAni_Speed_Up = new Stack<GameObject>();
    Stack<GameObject> StackAni_Speed_Up_Pink = new Stack<GameObject>();
    Stack<GameObject> StackAni_Transfer = new Stack<GameObject>();
    Stack<GameObject> StackAni_Stun = new Stack<GameObject>();
    Stack<GameObject> StackAni_Blood = new Stack<GameObject>();
    Stack<GameObject> StackAni_Suck_Blood = new Stack<GameObject>();

    /// <summary>
    /// These two pools are filled only when some caller passes bleeding or poison instances to
    /// UncallAni. IE_CallAni shows these two effects but never returns them itself.
    /// </summary>
    Stack<GameObject> StackAni_Bleeding = new Stack<GameObject>();
    Stack<GameObject> StackAni_Poison = new Stack<GameObject>();

    Stack<GameObject> StackAni_Concentration = new Stack<GameObject>();    

    Stack<GameObject> StackAni_DefenceByShield = new Stack<GameObject>();
    Stack<GameObject> StackAni_DefenceBySand = new Stack<GameObject>();


    Stack<GameObject> StackAni_Slash = new Stack<GameObject>();    
    Stack<GameObject> StackAni_Slash_2 = new Stack<GameObject>();
    Stack<GameObject> StackAni_Laser = new Stack<GameObject>();
    Stack<GameObject> StackAni_Mine = new Stack<GameObject>();
    Stack<GameObject> StackAni_EarthQuake = new Stack<GameObject>();
    Stack<GameObject> StackAni_PowerShot = new Stack<GameObject>();
    Stack<GameObject> StackAni_Crash = new Stack<GameObject>();

    Stack<GameObject> StackAni_Meteo = new Stack<GameObject>();
    Stack<GameObject> StackAni_Blizard = new Stack<GameObject>();
    Stack<GameObject> StackAni_Shock = new Stack<GameObject>();
    Stack<GameObject> StackAni_Shock_Blue = new Stack<GameObject>();
    Stack<GameObject> StackAni_ShockWave = new Stack<GameObject>();
    Stack<GameObject> StackAni_Parasite = new Stack<GameObject>();
    Stack<GameObject> StackAni_BloodSpear = new Stack<GameObject>();

    Stack<GameObject> StackAni_NeedleRain = new Stack<GameObject>();
    /// <summary>
    /// Shared by Ani_Orbital and Ani_Orbital_No_Sound. Both cases pop from this one stack and
    /// UncallAni pushes both names back onto it, so either variant may get an instance last used by
    /// the other.
    /// </summary>
    Stack<GameObject> StackAni_Orbital = new Stack<GameObject>();
    Stack<GameObject> StackAni_Cyclone = new Stack<GameObject>();

    Stack<GameObject> StackAni_WindAttack = new Stack<GameObject>();

    Stack<GameObject> StackAni_Invincible = new Stack<GameObject>();
    Stack<GameObject> StackAni_Invincible_Red = new Stack<GameObject>();
    Stack<GameObject> StackAni_RedFlame = new Stack<GameObject>();
    Stack<GameObject> StackAni_FlameBall = new Stack<GameObject>();
    Stack<GameObject> StackAni_Recovery = new Stack<GameObject>();
    Stack<GameObject> StackAni_RemoveBuff = new Stack<GameObject>();
    Stack<GameObject> StackAni_RemoveBehavior = new Stack<GameObject>();
    Stack<GameObject> StackAni_BlackPoison = new Stack<GameObject>();

    Stack<GameObject> StackAni_CriticalUp_Blue = new Stack<GameObject>();
    Stack<GameObject> StackAni_CriticalUp_Black = new Stack<GameObject>();
    Stack<GameObject> StackAni_Level_Up = new Stack<GameObject>();

    Stack<GameObject> StackAni_PoisonSnake = new Stack<GameObject>();

    /// <summary>
    /// Pools for the timed floor visuals. These are used only when the floor effect option is "Y";
    /// the battle manager flags are set whatever the option says.
    /// </summary>
    Stack<GameObject> StackAni_BloodFloor = new Stack<GameObject>();
    Stack<GameObject> StackAni_SmokeFloor = new Stack<GameObject>();
    Stack<GameObject> StackAni_EnergyFloor = new Stack<GameObject>();
    Stack<GameObject> StackAni_YellowSmokeFloor = new Stack<GameObject>();
    Stack<GameObject> StackAni_IceFloor = new Stack<GameObject>();
    Stack<GameObject> StackAni_BlackFloor = new Stack<GameObject>();
    Stack<GameObject> StackAni_TargetFloor = new Stack<GameObject>();
    Stack<GameObject> StackAni_HealFloor = new Stack<GameObject>();

    /// <summary>
    /// The HurtByFloor visual has its own pool and is shown without checking the floor option,
    /// unlike the floor pools above.
    /// </summary>
    Stack<GameObject> StackAni_HurtByFloor = new Stack<GameObject>();

    Stack<GameObject> StackAni_WindBlade = new Stack<GameObject>();

    Stack<GameObject> StackAni_BloodShot = new Stack<GameObject>();

    Stack<GameObject> StackAni_ColdWind = new Stack<GameObject>();

    Stack<GameObject> StackAni_IceSpear = new Stack<GameObject>();

    /// <summary>
    /// Runs once when the component wakes, before any effect can be requested through this
    /// instance.
    /// </summary>
    private void Awake()
    {
        // Finds the battle manager by exact object name. GameObject.Find only sees active objects;
        // if none matches, it returns null and the GetComponent call throws
        // NullReferenceException, leaving BMC unset for the floor cases and Cancel methods.
        BMC = GameObject.Find("Battle_Manager").GetComponent<Battle_Manager_Cntr>();
    }

    /// <summary>
    /// Public entry point. The coroutine is started by its string name, which allows only this
    /// single argument and lets StopCoroutine("IE_CallAni") stop it. A run that is stopped, or cut
    /// off because this GameObject is deactivated, never reaches UncallAni, so its effect stays
    /// active and out of its pool.
    /// </summary>
    public void CallAni(ArrayList arrAni)
    {
        // Returns right away; the effect's lifetime is carried by the coroutine, so callers get no
        // handle to the shown object.
        StartCoroutine("IE_CallAni", arrAni);
    }

    /// <summary>
    /// Layout of arrAni: [0] effect name, [1] world position, then optional [2] scale, [3] Euler
    /// angles and [4] parent GameObject. Optional items are read by position, so a caller that
    /// wants a parent must also pass scale and angle. Example: {"Ani_Slash", pos} gives scale (0.5,
    /// 0.5, 1), angle (0, 0, 0) and no parent. That is valid only for cases that never use
    /// Ani_Object.
    /// </summary>
    IEnumerator IE_CallAni(ArrayList arrAni)
    {
        // Unboxing throws InvalidCastException if [0] is not a string or [1] is not a Vector3; a
        // null [0] casts to null and is filtered below. With fewer than two items, the index
        // throws ArgumentOutOfRangeException before anything is shown.
        string Ani_Name = (string)arrAni[0];
        Vector3 Ani_Position = (Vector3)arrAni[1];

        Vector3 Ani_Scale;
        // The default scale keeps z at 1 and halves x and y. It is applied as localScale while the
        // instance has no parent.
        if (arrAni.Count > 2) { Ani_Scale = (Vector3)arrAni[2]; }
        else { Ani_Scale = new Vector3(0.5f, 0.5f, 1f); }

        Vector3 Ani_Angle;
        // Applied as world Euler angles before any parenting, so with no fourth item the effect is
        // placed unrotated in world space.
        if (arrAni.Count > 3) { Ani_Angle = (Vector3)arrAni[3]; }
        else { Ani_Angle = new Vector3(0f, 0f, 0f); }

        GameObject Ani_Object;
        // Parent target. Cases that call Ani_Object.transform need this fifth item; without it
        // they throw NullReferenceException after the instance has been taken and positioned, and
        // that instance is never returned to its stack. Cases that keep the effect unparented
        // ignore the item.
        if (arrAni.Count > 4) { Ani_Object = (GameObject)arrAni[4]; }
        else { Ani_Object = null; }

        // Two-item list [name, object] handed to UncallAni. It is cleared before each fill so the
        // name stays at index 0 and the object at index 1, where UncallAni reads them.
        ArrayList arrUnCallAni = new ArrayList();

        // A null name does nothing at all. Any name missing from the map below is also dropped
        // without an error.
        if (Ani_Name != null)
        {
            // Maps each accepted effect name to a switch case, and is rebuilt on every call. The
            // numbers only select a case; the pool and the prefab come from the case body. Adding
            // an effect needs an entry here, a case, a stack field and a matching case in
            // UncallAni. Ani_Orbital_No_Sound has its own index but uses the Ani_Orbital pool.
            Dictionary<string, int> aniIndexMap = new Dictionary<string, int> {{ "Ani_Blood_1", 0 },{ "Ani_Weakness_Analysis", 1 },{ "Ani_Attack_Up", 2 },{ "Ani_Attack_Up_Black", 3 },{ "Ani_Attack_Up_Red", 4 },{ "Ani_Attack_Up_White", 5 },{ "Ani_Attack_Down", 6 },{ "Ani_Damage_Bounce", 7 },{ "Ani_Damage_Bounce_Pink", 8 },{ "Ani_Treatment", 9 },{ "Ani_Speed_Up", 10 },{ "Ani_Speed_Up_Pink", 11 },{ "Ani_Transfer", 12 },{ "Ani_Stun", 13 },{ "Ani_Blood", 14 },{ "Ani_Suck_Blood", 15 },{ "Ani_Bleeding", 16 },{ "Ani_Poison", 17 },{ "Ani_Concentration", 18 },{ "Ani_DefenceByShield", 19 },{ "Ani_DefenceBySand", 20 },{ "Ani_Slash", 21 },{ "Ani_Slash_2", 22 },{ "Ani_Laser", 23 },{ "Ani_Mine", 24 },{ "Ani_EarthQuake", 25 },{ "Ani_PowerShot", 26 },{ "Ani_Crash", 27 },{ "Ani_Meteo", 28 },{ "Ani_Blizard", 29 },{ "Ani_BloodSpear", 30 },{ "Ani_Shock", 31 },{ "Ani_Shock_Blue", 32 },{ "Ani_ShockWave", 33 },{ "Ani_Parasite", 34 },{ "Ani_NeedleRain", 35 },{ "Ani_Orbital", 36 },{ "Ani_Orbital_No_Sound", 37 },{ "Ani_Cyclone", 38 },{ "Ani_WindAttack", 39 },{ "Ani_Invincible", 40 },{ "Ani_Invincible_Red", 41 },{ "Ani_RedFlame", 42 },{ "Ani_FlameBall", 43 },{ "Ani_Recovery", 44 },{ "Ani_RemoveBuff", 45 },{ "Ani_RemoveBehavior", 46 },{ "Ani_BlackPoison", 47 },{ "Ani_CriticalUp_Blue", 48 },{ "Ani_CriticalUp_Black", 49 },{ "Ani_Level_Up", 50 },{ "Ani_PoisonSnake", 51 },{ "Ani_BloodFloor", 52 },{ "Ani_SmokeFloor", 53 },{ "Ani_EnergyFloor", 54 },{ "Ani_YellowSmokeFloor", 55 },{ "Ani_IceFloor", 56 },{ "Ani_BlackFloor", 57 },{ "Ani_TargetFloor", 58 },{ "Ani_HealFloor", 59 },{ "Ani_HurtByFloor", 60 },{ "Ani_WindBlade", 61 },{ "Ani_BloodShot", 62 },{ "Ani_ColdWind", 63 },{ "Ani_IceSpear", 64 } };
            int aniIndex;
            // Exact, case-sensitive lookup with the default string comparer, so "ani_slash" would
            // be dropped as unknown.
            if (aniIndexMap.TryGetValue(Ani_Name, out aniIndex))
            {
                GameObject ObjectAni;

                switch (aniIndex)
                {
                    // Unparented blood effect. The steps here repeat across the cases: take an
                    // idle instance or create one, place it in world space, show it, wait, then
                    // return it. It stays where it was put, and is back in StackAniBlood1 0.2 s
                    // after activation.
                    case 0:

                        // Empty pool: load the prefab from Resources and instantiate it. Traced:
                        // the first request creates instance A. A second request 0.1 s later still
                        // finds the pool empty, because A is out until 0.2 s, so it creates B.
                        // Once both finish, the stack holds two instances.
                        if (StackAniBlood1.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAniBlood1.Pop();
                            // A popped entry compares equal to null when its Unity object was
                            // destroyed while pooled, for example together with a parent it was
                            // still attached to. In that case a fresh instance replaces it.
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        // Detaching first means the world position, scale and angle set below are
                        // not bent by whatever the instance was attached to during an earlier use.
                        ObjectAni.transform.SetParent(null);
                        // Instantiate names copies with a "(Clone)" suffix. Resetting the name
                        // keeps new and reused instances named alike.
                        ObjectAni.name = "Ani_Blood_1";

                        ObjectAni.transform.position = Ani_Position;
                        // With no parent, localScale is also the world scale, so Ani_Scale is the
                        // size the effect actually shows at.
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        // Pooled instances come back inactive from UncallAni. Activating the
                        // instance only after it is fully placed keeps it from showing at a stale
                        // spot. A freshly instantiated copy of an active prefab is already active,
                        // so this has no effect on it.
                        ObjectAni.SetActive(true);

                        // Hold time for this effect. Only this delay decides when the instance
                        // goes back to the pool, whatever the effect itself is doing.
                        yield return new WaitForSeconds(0.2f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        // UncallAni reads "Ani_Blood_1" from index 0 to choose StackAniBlood1,
                        // deactivates the instance and pushes it there.
                        UncallAni(arrUnCallAni);

                        break;

                    // Weakness analysis: placed, then attached to Ani_Object, and pooled after 0.5
                    // s. The fifth item is required here.
                    case 1:

                        if (StackAni_Weakness_Analysis.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Weakness_Analysis.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Weakness_Analysis";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        // SetParent keeps the world position, rotation and scale by default, so
                        // the placement above holds and the effect then moves with Ani_Object. The
                        // parent is not cleared when the instance is pooled, which is why every
                        // case detaches it before reuse.
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        // Sets all four channels of the colour of child "weakness_analysis" to 255
                        // on every use, so a colour change made while the instance was out does
                        // not carry into its next use. A missing child makes Find return null and
                        // this line throw before activation.
                        ObjectAni.transform.Find("weakness_analysis").GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 255f);

                        ObjectAni.SetActive(true);

                        // Half a second on the target, then back to StackAni_Weakness_Analysis
                        // through the shared list.
                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Attack-up effect attached to the target given as the fifth item. It is held
                    // 0.6 s, the same as its black, red and white variants below.
                    case 2:

                        if (StackAni_Attack_Up.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Attack_Up.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Attack_Up";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        // Parenting comes last in the placement, so the world values above are
                        // kept while the effect starts following the target.
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Black variant of attack-up, with its own pool and prefab chosen by name. It
                    // follows Ani_Object and is recycled after 0.6 s.
                    case 3:

                        if (StackAni_Attack_Up_Black.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Attack_Up_Black.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Attack_Up_Black";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Red variant with its own pool. It needs Ani_Object and stays out 0.6 s, so
                    // back-to-back requests within that time each use a separate instance.
                    case 4:

                        if (StackAni_Attack_Up_Red.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Attack_Up_Red.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Attack_Up_Red";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // White variant. It goes through the same attach, show, wait 0.6 s and return
                    // steps, with StackAni_Attack_Up_White as its pool.
                    case 5:

                        if (StackAni_Attack_Up_White.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Attack_Up_White.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Attack_Up_White";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Attack-down effect attached to Ani_Object. It is held 0.5 s, a tenth of a
                    // second less than the attack-up variants.
                    case 6:

                        if (StackAni_Attack_Down.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Attack_Down.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Attack_Down";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Damage bounce follows its target for 1 s before going back to
                    // StackAni_Damage_Bounce.
                    case 7:

                        if (StackAni_Damage_Bounce.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Damage_Bounce.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Damage_Bounce";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        // The longer 1 s hold means more instances build up in this pool when hits
                        // come in quickly: five hits in one second can leave five pooled
                        // instances.
                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Pink damage bounce: the same 1 s attached lifetime as the plain one, with a
                    // separate pool so the two prefabs never mix.
                    case 8:

                        if (StackAni_Damage_Bounce_Pink.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Damage_Bounce_Pink.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Damage_Bounce_Pink";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Treatment effect attached to Ani_Object, shown 0.6 s, then returned by name
                    // to StackAni_Treatment.
                    case 9:

                        if (StackAni_Treatment.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Treatment.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Treatment";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Speed-up effect that follows its target. It is held 0.6 s and pooled in
                    // StackAni_Speed_Up.
                    case 10:

                        if (StackAni_Speed_Up.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Speed_Up.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Speed_Up";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Pink speed-up variant: attached, 0.6 s, returned to its own stack.
                    case 11:

                        if (StackAni_Speed_Up_Pink.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Speed_Up_Pink.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Speed_Up_Pink";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Transfer effect attached to Ani_Object for 0.6 s. Without a fifth item it
                    // throws before activation.
                    case 12:

                        if (StackAni_Transfer.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Transfer.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Transfer";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Stun effect attached to the stunned object. It is pooled again after 0.5 s,
                    // regardless of how long the effect itself lasts elsewhere.
                    case 13:

                        if (StackAni_Stun.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Stun.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Stun";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Attached blood effect, separate from the unparented Ani_Blood_1 above. It is
                    // held 0.6 s.
                    case 14:

                        if (StackAni_Blood.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Blood.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Blood";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Suck-blood effect attached to Ani_Object for 1 s before returning to
                    // StackAni_Suck_Blood.
                    case 15:

                        if (StackAni_Suck_Blood.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Suck_Blood.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Suck_Blood";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Bleeding is attached and activated, but this coroutine never waits for it or
                    // returns it. It stays active under Ani_Object until it is passed to UncallAni
                    // with its name or destroyed with that parent. Each request made while the
                    // pool is empty adds a new instance.
                    case 16:

                        if (StackAni_Bleeding.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Bleeding.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Bleeding";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        // The coroutine ends here for bleeding, so arrUnCallAni is left empty.
                        break;

                    // Poison works like bleeding: shown on Ani_Object and left active, with no
                    // wait and no return to StackAni_Poison from this coroutine.
                    case 17:

                        if (StackAni_Poison.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Poison.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Poison";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        break;

                    // Concentration effect attached to its target for 1 s.
                    case 18:

                        if (StackAni_Concentration.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Concentration.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Concentration";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Shield defence: attached, then returned after only 0.2 s.
                    case 19:

                        if (StackAni_DefenceByShield.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_DefenceByShield.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_DefenceByShield";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.2f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Sand defence, a short-lived attached effect like the shield one: 0.2 s, its
                    // own pool.
                    case 20:

                        if (StackAni_DefenceBySand.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_DefenceBySand.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_DefenceBySand";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.2f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Slash is unparented, so it stays at Ani_Position even if the attacker or
                    // target moves; any fifth item is ignored. It is pooled after 0.2 s.
                    case 21:

                        if (StackAni_Slash.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Slash.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Slash";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.2f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Second slash effect, unparented and held twice as long as Ani_Slash (0.4 s).
                    case 22:

                        if (StackAni_Slash_2.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Slash_2.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Slash_2";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.4f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Laser effect placed in world space and held 0.6 s. Rotation comes only from
                    // the fourth item, since nothing is parented.
                    case 23:

                        if (StackAni_Laser.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Laser.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Laser";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Unparented mine effect, returned after 0.6 s.
                    case 24:

                        if (StackAni_Mine.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Mine.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Mine";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Earthquake effect in world space, held 0.6 s. Its size is set only by the
                    // scale item, or the default (0.5, 0.5, 1).
                    case 25:

                        if (StackAni_EarthQuake.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_EarthQuake.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_EarthQuake";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Power shot in world space. At 0.3 s it is one of the shorter holds, so its
                    // pool rarely grows beyond a few instances unless shots overlap.
                    case 26:

                        if (StackAni_PowerShot.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_PowerShot.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_PowerShot";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.3f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Crash effect, unparented and held 0.3 s like the power shot.
                    case 27:

                        if (StackAni_Crash.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Crash.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Crash";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.3f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Meteor effect placed in world space for 1 s.
                    case 28:

                        if (StackAni_Meteo.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Meteo.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Meteo";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // World-space blizzard, held 0.4 s.
                    case 29:

                        if (StackAni_Blizard.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Blizard.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Blizard";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.4f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Blood spear, unparented, held 0.4 s and pooled in StackAni_BloodSpear.
                    case 30:

                        if (StackAni_BloodSpear.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_BloodSpear.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_BloodSpear";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.4f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Shock effect in world space for 1 s.
                    case 31:

                        if (StackAni_Shock.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Shock.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Shock";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Blue shock: the same 1 s unparented lifetime as Ani_Shock, with its own
                    // pool.
                    case 32:

                        if (StackAni_Shock_Blue.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Shock_Blue.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Shock_Blue";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Shock wave, placed in world space for 1 s.
                    case 33:

                        if (StackAni_ShockWave.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_ShockWave.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_ShockWave";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Parasite effect, unparented, held 1 s.
                    case 34:

                        if (StackAni_Parasite.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Parasite.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Parasite";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Needle rain in world space, returned after 0.5 s.
                    case 35:

                        if (StackAni_NeedleRain.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_NeedleRain.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_NeedleRain";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Orbital with sound: unparented and held 4 s. It shares StackAni_Orbital with
                    // the silent variant, so the audio children are set up again on every use.
                    case 36:

                        if (StackAni_Orbital.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Orbital.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Orbital";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        // The volume of each of the three audio children is read from the
                        // EffectVolume preference on every use, so a volume changed between uses
                        // applies from the next launch. A missing child throws
                        // NullReferenceException here.
                        ObjectAni.transform.Find("Orbital_Laser_Audio").gameObject.GetComponent<AudioSource>().volume = ObscuredPrefs.GetFloat("EffectVolume");
                        ObjectAni.transform.Find("Orbital_Laser_Charge_Audio").gameObject.GetComponent<AudioSource>().volume = ObscuredPrefs.GetFloat("EffectVolume");
                        ObjectAni.transform.Find("Orbital_Laser_Stop_Audio").gameObject.GetComponent<AudioSource>().volume = ObscuredPrefs.GetFloat("EffectVolume");

                        // Switched back on because an instance last used as Ani_Orbital_No_Sound
                        // comes back from the shared pool with these children off.
                        ObjectAni.transform.Find("Orbital_Laser_Audio").gameObject.SetActive(true);
                        ObjectAni.transform.Find("Orbital_Laser_Charge_Audio").gameObject.SetActive(true);
                        ObjectAni.transform.Find("Orbital_Laser_Stop_Audio").gameObject.SetActive(true);

                        ObjectAni.SetActive(true);

                        // The instance is out for 4 s, so orbital requests overlapping within that
                        // time each take or create a separate instance.
                        yield return new WaitForSeconds(4f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Silent orbital: the same prefab, pool and 4 s hold as Ani_Orbital, but with
                    // its three audio children switched off.
                    case 37:

                        // When the shared pool is empty, this loads the Ani_Orbital prefab by a
                        // fixed path instead of building the path from Ani_Name.
                        if (StackAni_Orbital.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/Ani_Orbital")) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Orbital.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        // Named Ani_Orbital, not Ani_Orbital_No_Sound, so instances of both
                        // variants carry the same name.
                        ObjectAni.name = "Ani_Orbital";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        // Turning the audio children off keeps this use silent. The next
                        // Ani_Orbital use turns them on again, so neither case can skip its own
                        // audio setup.
                        ObjectAni.transform.Find("Orbital_Laser_Audio").gameObject.SetActive(false);
                        ObjectAni.transform.Find("Orbital_Laser_Charge_Audio").gameObject.SetActive(false);
                        ObjectAni.transform.Find("Orbital_Laser_Stop_Audio").gameObject.SetActive(false);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(4f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        // UncallAni's case for "Ani_Orbital_No_Sound" pushes this instance back
                        // onto StackAni_Orbital.
                        UncallAni(arrUnCallAni);

                        break;

                    // Cyclone in world space, held 0.8 s.
                    case 38:

                        if (StackAni_Cyclone.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Cyclone.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Cyclone";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.8f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Wind attack, unparented, pooled after 0.4 s.
                    case 39:

                        if (StackAni_WindAttack.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_WindAttack.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_WindAttack";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.4f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Invincible effect. Unlike the buff effects above, it is not parented, so it
                    // stays at Ani_Position for its 0.8 s.
                    case 40:

                        if (StackAni_Invincible.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Invincible.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Invincible";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.8f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Red invincible variant: unparented, 0.8 s, its own stack.
                    case 41:

                        if (StackAni_Invincible_Red.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Invincible_Red.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Invincible_Red";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.8f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Red flame in world space, held 1.5 s, one of the longer non-floor holds.
                    case 42:

                        if (StackAni_RedFlame.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_RedFlame.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_RedFlame";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Flame ball placed at Ani_Position for 1 s without a parent.
                    case 43:

                        if (StackAni_FlameBall.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_FlameBall.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_FlameBall";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Recovery effect, unparented, held 1 s.
                    case 44:

                        if (StackAni_Recovery.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Recovery.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Recovery";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Remove-buff effect shown at a fixed world spot for 1 s.
                    case 45:

                        if (StackAni_RemoveBuff.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_RemoveBuff.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_RemoveBuff";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Remove-behavior effect, unparented, 1 s.
                    case 46:

                        if (StackAni_RemoveBehavior.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_RemoveBehavior.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_RemoveBehavior";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Black poison is timed and unparented: it is held 0.6 s and returned, unlike
                    // Ani_Poison, which is attached and left out.
                    case 47:

                        if (StackAni_BlackPoison.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_BlackPoison.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_BlackPoison";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.6f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Blue critical-up effect attached to Ani_Object for 0.5 s; the fifth item is
                    // required.
                    case 48:

                        if (StackAni_CriticalUp_Blue.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_CriticalUp_Blue.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_CriticalUp_Blue";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Black critical-up, attached like the blue one and pooled after 0.5 s.
                    case 49:

                        if (StackAni_CriticalUp_Black.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_CriticalUp_Black.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_CriticalUp_Black";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Level-up effect that follows Ani_Object and is returned after 0.5 s.
                    case 50:

                        if (StackAni_Level_Up.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_Level_Up.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_Level_Up";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Poison snake in world space, held 0.55 s.
                    case 51:

                        if (StackAni_PoisonSnake.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_PoisonSnake.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_PoisonSnake";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.55f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Blood floor: always sets battle state, and adds a 12 s visual attached to
                    // Ani_Object only when floor effects are enabled in options.
                    case 52:

                        // The flag and fillAmount = 1 are written before the option check, so the
                        // floor state exists even with floor visuals turned off.
                        BMC.BloodFloor_YN = "Y";
                        BMC.BloodFloor.fillAmount = 1f;

                        // Cancelling any pending CancelBloodFloor before scheduling a new one
                        // restarts the 10 s window: triggers at t = 0 and t = 6 clear the flag at
                        // t = 16, not t = 10. The method is found by its string name, so renaming
                        // it without updating these strings stops the flag from clearing.
                        CancelInvoke("CancelBloodFloor");
                        Invoke("CancelBloodFloor", 10f);

                        // The visual is shown only when the stored option string is exactly "Y".
                        // Any other value goes straight to the outer break, with nothing
                        // instantiated.
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_BloodFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_BloodFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_BloodFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            // The visual stays 12 s, 2 s longer than the flag window, and a later
                            // trigger does not extend it: a second trigger shows a second instance
                            // with its own 12 s timer.
                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            // This break leaves the switch from inside the if block; the break
                            // below handles the path where the option is off.
                            break;
                        }

                        break;

                    // Smoke floor: sets SmokeFloor_YN and a full fillAmount, restarts the
                    // CancelSmokeFloor timer, then shows the attached 12 s visual if the option is
                    // "Y".
                    case 53:

                        BMC.SmokeFloor_YN = "Y";
                        BMC.SmokeFloor.fillAmount = 1f;

                        // Same restart rule as the blood floor: only the latest trigger's 10 s
                        // countdown clears SmokeFloor_YN.
                        CancelInvoke("CancelSmokeFloor");
                        Invoke("CancelSmokeFloor", 10f);

                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_SmokeFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_SmokeFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_SmokeFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            break;
                        }

                        break;

                    // Energy floor: flag and fill on the battle manager, a 10 s reset through
                    // CancelEnergyFloor, and an optional 12 s visual under Ani_Object.
                    case 54:

                        BMC.EnergyFloor_YN = "Y";
                        BMC.EnergyFloor.fillAmount = 1f;

                        CancelInvoke("CancelEnergyFloor");
                        Invoke("CancelEnergyFloor", 10f);

                        // Re-reads the option on every trigger, so turning floor visuals off stops
                        // new visuals without removing ones already shown.
                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_EnergyFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_EnergyFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_EnergyFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            break;
                        }

                        break;

                    // Yellow smoke floor follows the same flag, timer and optional-visual steps,
                    // with CancelYellowSmokeFloor and StackAni_YellowSmokeFloor.
                    case 55:

                        BMC.YellowSmokeFloor_YN = "Y";
                        BMC.YellowSmokeFloor.fillAmount = 1f;

                        CancelInvoke("CancelYellowSmokeFloor");
                        Invoke("CancelYellowSmokeFloor", 10f);

                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_YellowSmokeFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_YellowSmokeFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_YellowSmokeFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            break;
                        }

                        break;

                    // Ice floor: IceFloor_YN is "Y" for 10 s after the latest trigger, and its
                    // visual, when enabled, stays 12 s.
                    case 56:

                        BMC.IceFloor_YN = "Y";
                        BMC.IceFloor.fillAmount = 1f;

                        CancelInvoke("CancelIceFloor");
                        Invoke("CancelIceFloor", 10f);

                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_IceFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_IceFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_IceFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            break;
                        }

                        break;

                    // Black floor: state on the battle manager, a restarted CancelBlackFloor
                    // timer, and an attached visual only when the option is "Y".
                    case 57:

                        BMC.BlackFloor_YN = "Y";
                        BMC.BlackFloor.fillAmount = 1f;

                        CancelInvoke("CancelBlackFloor");
                        Invoke("CancelBlackFloor", 10f);

                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_BlackFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_BlackFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_BlackFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            break;
                        }

                        break;

                    // Target floor: the same steps, with TargetFloor_YN cleared by
                    // CancelTargetFloor 10 s after the last trigger.
                    case 58:

                        BMC.TargetFloor_YN = "Y";
                        BMC.TargetFloor.fillAmount = 1f;

                        CancelInvoke("CancelTargetFloor");
                        Invoke("CancelTargetFloor", 10f);

                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_TargetFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_TargetFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_TargetFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            break;
                        }

                        break;

                    // Heal floor: flag and fill set on every trigger; the 12 s visual goes to
                    // StackAni_HealFloor when done.
                    case 59:

                        BMC.HealFloor_YN = "Y";
                        BMC.HealFloor.fillAmount = 1f;

                        CancelInvoke("CancelHealFloor");
                        Invoke("CancelHealFloor", 10f);

                        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("OptionDetail_Floor_Effect_YN").Equals("Y"))
                        {
                            if (StackAni_HealFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            else
                            {
                                ObjectAni = StackAni_HealFloor.Pop();
                                if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                            }

                            ObjectAni.transform.SetParent(null);
                            ObjectAni.name = "Ani_HealFloor";

                            ObjectAni.transform.position = Ani_Position;
                            ObjectAni.transform.localScale = Ani_Scale;
                            ObjectAni.transform.eulerAngles = Ani_Angle;
                            ObjectAni.transform.SetParent(Ani_Object.transform);

                            ObjectAni.SetActive(true);

                            yield return new WaitForSeconds(12f);

                            arrUnCallAni.Clear();
                            arrUnCallAni.Add(Ani_Name);
                            arrUnCallAni.Add(ObjectAni);
                            UncallAni(arrUnCallAni);

                            break;
                        }

                        break;

                    // Hurt-by-floor differs from the floor cases above. Its visual is shown
                    // without checking the floor option, and it is returned after 10 s, the same
                    // delay used for CancelHurtByFloor.
                    case 60:

                        BMC.HurtByFloor_YN = "Y";
                        BMC.HurtByFloor.fillAmount = 1f;

                        CancelInvoke("CancelHurtByFloor");
                        Invoke("CancelHurtByFloor", 10f);

                        if (StackAni_HurtByFloor.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_HurtByFloor.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_HurtByFloor";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        // Requires Ani_Object. If it is missing, the flag and timer are already
                        // set when the throw happens, so the state clears on schedule even though
                        // no visual appears.
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(10f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Wind blade, unparented, returned after 0.5 s.
                    case 61:

                        if (StackAni_WindBlade.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_WindBlade.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_WindBlade";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(0.5f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Blood shot in world space, held 1.4 s.
                    case 62:

                        if (StackAni_BloodShot.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_BloodShot.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_BloodShot";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1.4f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;

                    // Cold wind, one of the few late cases that attaches to Ani_Object. It needs
                    // the fifth item and is held 1 s.
                    case 63:

                        if (StackAni_ColdWind.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_ColdWind.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_ColdWind";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;
                        ObjectAni.transform.SetParent(Ani_Object.transform);

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;


                    // Ice spear, unparented, pooled after 1 s.
                    case 64:

                        if (StackAni_IceSpear.Count < 1) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        else
                        {
                            ObjectAni = StackAni_IceSpear.Pop();
                            if (ObjectAni == null) { ObjectAni = Instantiate(Resources.Load("Prefab/Animation/" + Ani_Name)) as GameObject; }
                        }

                        ObjectAni.transform.SetParent(null);
                        ObjectAni.name = "Ani_IceSpear";

                        ObjectAni.transform.position = Ani_Position;
                        ObjectAni.transform.localScale = Ani_Scale;
                        ObjectAni.transform.eulerAngles = Ani_Angle;

                        ObjectAni.SetActive(true);

                        yield return new WaitForSeconds(1f);

                        arrUnCallAni.Clear();
                        arrUnCallAni.Add(Ani_Name);
                        arrUnCallAni.Add(ObjectAni);
                        UncallAni(arrUnCallAni);

                        break;
                }
            }

        }
    }

    /// <summary>
    /// Called by Invoke 10 s after the latest Ani_BloodFloor trigger. It only resets the flag and
    /// leaves fillAmount as it was. A direct call clears the flag at once, and any scheduled call
    /// still runs later.
    /// </summary>
    public void CancelBloodFloor()
    {
        BMC.BloodFloor_YN = "N";
    }

    /// <summary>
    /// Scheduled by the smoke floor case; sets SmokeFloor_YN back to "N" and changes nothing else.
    /// </summary>
    public void CancelSmokeFloor()
    {
        BMC.SmokeFloor_YN = "N";
    }

    /// <summary>
    /// Timer target for the energy floor: clears EnergyFloor_YN when the 10 s window ends.
    /// </summary>
    public void CancelEnergyFloor()
    {
        BMC.EnergyFloor_YN = "N";
    }

    /// <summary>
    /// Ends the yellow smoke floor state by setting its flag to "N".
    /// </summary>
    public void CancelYellowSmokeFloor()
    {
        BMC.YellowSmokeFloor_YN = "N";
    }

    /// <summary>
    /// Invoked by name from the ice floor case to clear IceFloor_YN.
    /// </summary>
    public void CancelIceFloor()
    {
        BMC.IceFloor_YN = "N";
    }

    /// <summary>
    /// Clears BlackFloor_YN when the latest black floor window expires.
    /// </summary>
    public void CancelBlackFloor()
    {
        BMC.BlackFloor_YN = "N";
    }

    /// <summary>
    /// Clears TargetFloor_YN 10 s after the last target floor trigger.
    /// </summary>
    public void CancelTargetFloor()
    {
        BMC.TargetFloor_YN = "N";
    }

    /// <summary>
    /// Heal floor timer target: sets HealFloor_YN to "N".
    /// </summary>
    public void CancelHealFloor()
    {
        BMC.HealFloor_YN = "N";
    }

    /// <summary>
    /// Clears HurtByFloor_YN. Its pooled visual is returned separately by the coroutine after the
    /// same 10 s.
    /// </summary>
    public void CancelHurtByFloor()
    {
        BMC.HurtByFloor_YN = "N";
    }

    /// <summary>
    /// Returns an effect instance to its pool, taking a [name, object] list. The name, not the
    /// object's own name, chooses the stack, so it must be the name the effect was requested with.
    /// The object keeps its parent while pooled. Unknown names do nothing, and the object stays
    /// active. Passing the same object twice pushes it twice, after which two requests would get
    /// the same instance, so each instance must be returned exactly once.
    /// </summary>
    public void UncallAni(ArrayList arrUnCallAni)
    {
        string Ani_Name = (string)arrUnCallAni[0];
        GameObject ObjectAni = (GameObject)arrUnCallAni[1];

        // An object destroyed during the wait, for example with its parent, compares equal to null
        // here and is dropped instead of pooled.
        if (ObjectAni != null)
        {
            // Matches the same exact strings as aniIndexMap, so a name added there also needs a
            // case here or its instances are never reused.
            switch (Ani_Name)
            {
                case "Ani_Blood_1":
                    // Deactivating before pushing keeps pooled instances hidden until IE_CallAni
                    // activates them again.
                    ObjectAni.SetActive(false);
                    StackAniBlood1.Push(ObjectAni);

                    break;

                case "Ani_Weakness_Analysis":
                    ObjectAni.SetActive(false);
                    StackAni_Weakness_Analysis.Push(ObjectAni);

                    break;

                case "Ani_Attack_Up":
                    ObjectAni.SetActive(false);
                    StackAni_Attack_Up.Push(ObjectAni);

                    break;

                case "Ani_Attack_Up_Black":
                    ObjectAni.SetActive(false);
                    StackAni_Attack_Up_Black.Push(ObjectAni);

                    break;

                case "Ani_Attack_Up_Red":
                    ObjectAni.SetActive(false);
                    StackAni_Attack_Up_Red.Push(ObjectAni);

                    break;

                case "Ani_Attack_Up_White":
                    ObjectAni.SetActive(false);
                    StackAni_Attack_Up_White.Push(ObjectAni);

                    break;

                case "Ani_Attack_Down":
                    ObjectAni.SetActive(false);
                    StackAni_Attack_Down.Push(ObjectAni);

                    break;

                case "Ani_Damage_Bounce":
                    ObjectAni.SetActive(false);
                    StackAni_Damage_Bounce.Push(ObjectAni);

                    break;

                case "Ani_Damage_Bounce_Pink":
                    ObjectAni.SetActive(false);
                    StackAni_Damage_Bounce_Pink.Push(ObjectAni);

                    break;

                case "Ani_Treatment":
                    ObjectAni.SetActive(false);
                    StackAni_Treatment.Push(ObjectAni);

                    break;

                case "Ani_Speed_Up":
                    ObjectAni.SetActive(false);
                    StackAni_Speed_Up.Push(ObjectAni);

                    break;

                case "Ani_Speed_Up_Pink":
                    ObjectAni.SetActive(false);
                    StackAni_Speed_Up_Pink.Push(ObjectAni);

                    break;

                case "Ani_Transfer":
                    ObjectAni.SetActive(false);
                    StackAni_Transfer.Push(ObjectAni);

                    break;

                case "Ani_Stun":
                    ObjectAni.SetActive(false);
                    StackAni_Stun.Push(ObjectAni);

                    break;

                case "Ani_Blood":
                    ObjectAni.SetActive(false);
                    StackAni_Blood.Push(ObjectAni);

                    break;

                case "Ani_Suck_Blood":
                    ObjectAni.SetActive(false);
                    StackAni_Suck_Blood.Push(ObjectAni);

                    break;

                // Reached only when a caller hands back a bleeding instance itself, because
                // IE_CallAni never returns this effect.
                case "Ani_Bleeding":
                    ObjectAni.SetActive(false);
                    StackAni_Bleeding.Push(ObjectAni);

                    break;

                // The same holds for poison: only an outside call puts instances into
                // StackAni_Poison.
                case "Ani_Poison":
                    ObjectAni.SetActive(false);
                    StackAni_Poison.Push(ObjectAni);

                    break;

                case "Ani_Concentration":
                    ObjectAni.SetActive(false);
                    StackAni_Concentration.Push(ObjectAni);

                    break;

                case "Ani_DefenceByShield":
                    ObjectAni.SetActive(false);
                    StackAni_DefenceByShield.Push(ObjectAni);

                    break;

                case "Ani_DefenceBySand":
                    ObjectAni.SetActive(false);
                    StackAni_DefenceBySand.Push(ObjectAni);

                    break;

                case "Ani_Slash":
                    ObjectAni.SetActive(false);
                    StackAni_Slash.Push(ObjectAni);

                    break;

                case "Ani_Slash_2":
                    ObjectAni.SetActive(false);
                    StackAni_Slash_2.Push(ObjectAni);

                    break;

                case "Ani_Laser":
                    ObjectAni.SetActive(false);
                    StackAni_Laser.Push(ObjectAni);

                    break;

                case "Ani_Mine":
                    ObjectAni.SetActive(false);
                    StackAni_Mine.Push(ObjectAni);

                    break;

                case "Ani_EarthQuake":
                    ObjectAni.SetActive(false);
                    StackAni_EarthQuake.Push(ObjectAni);

                    break;

                case "Ani_PowerShot":
                    ObjectAni.SetActive(false);
                    StackAni_PowerShot.Push(ObjectAni);

                    break;

                case "Ani_Crash":
                    ObjectAni.SetActive(false);
                    StackAni_Crash.Push(ObjectAni);

                    break;

                case "Ani_Meteo":
                    ObjectAni.SetActive(false);
                    StackAni_Meteo.Push(ObjectAni);

                    break;

                case "Ani_Blizard":
                    ObjectAni.SetActive(false);
                    StackAni_Blizard.Push(ObjectAni);

                    break;

                case "Ani_BloodSpear":
                    ObjectAni.SetActive(false);
                    StackAni_BloodSpear.Push(ObjectAni);

                    break;

                case "Ani_Shock":
                    ObjectAni.SetActive(false);
                    StackAni_Shock.Push(ObjectAni);

                    break;

                case "Ani_Shock_Blue":
                    ObjectAni.SetActive(false);
                    StackAni_Shock_Blue.Push(ObjectAni);

                    break;

                case "Ani_ShockWave":
                    ObjectAni.SetActive(false);
                    StackAni_ShockWave.Push(ObjectAni);

                    break;

                case "Ani_Parasite":
                    ObjectAni.SetActive(false);
                    StackAni_Parasite.Push(ObjectAni);

                    break;

                case "Ani_NeedleRain":
                    ObjectAni.SetActive(false);
                    StackAni_NeedleRain.Push(ObjectAni);

                    break;

                // Returns sound-enabled orbital instances; they keep their audio children on until
                // a silent use turns them off.
                case "Ani_Orbital":
                    ObjectAni.SetActive(false);
                    StackAni_Orbital.Push(ObjectAni);

                    break;

                // The silent variant goes back into the shared Orbital stack, so either orbital
                // case may pop it next.
                case "Ani_Orbital_No_Sound":
                    ObjectAni.SetActive(false);
                    StackAni_Orbital.Push(ObjectAni);

                    break;

                case "Ani_Cyclone":
                    ObjectAni.SetActive(false);
                    StackAni_Cyclone.Push(ObjectAni);

                    break;

                case "Ani_WindAttack":
                    ObjectAni.SetActive(false);
                    StackAni_WindAttack.Push(ObjectAni);

                    break;

                case "Ani_Invincible":
                    ObjectAni.SetActive(false);
                    StackAni_Invincible.Push(ObjectAni);

                    break;

                case "Ani_Invincible_Red":
                    ObjectAni.SetActive(false);
                    StackAni_Invincible_Red.Push(ObjectAni);

                    break;

                case "Ani_RedFlame":
                    ObjectAni.SetActive(false);
                    StackAni_RedFlame.Push(ObjectAni);

                    break;

                case "Ani_FlameBall":
                    ObjectAni.SetActive(false);
                    StackAni_FlameBall.Push(ObjectAni);

                    break;
                case "Ani_Recovery":
                    ObjectAni.SetActive(false);
                    StackAni_Recovery.Push(ObjectAni);

                    break;

                case "Ani_RemoveBuff":
                    ObjectAni.SetActive(false);
                    StackAni_RemoveBuff.Push(ObjectAni);

                    break;

                case "Ani_RemoveBehavior":
                    ObjectAni.SetActive(false);
                    StackAni_RemoveBehavior.Push(ObjectAni);

                    break;
                case "Ani_BlackPoison":
                    ObjectAni.SetActive(false);
                    StackAni_BlackPoison.Push(ObjectAni);

                    break;

                case "Ani_CriticalUp_Blue":
                    ObjectAni.SetActive(false);
                    StackAni_CriticalUp_Blue.Push(ObjectAni);

                    break;

                case "Ani_CriticalUp_Black":
                    ObjectAni.SetActive(false);
                    StackAni_CriticalUp_Black.Push(ObjectAni);

                    break;

                case "Ani_Level_Up":
                    ObjectAni.SetActive(false);
                    StackAni_Level_Up.Push(ObjectAni);

                    break;

                case "Ani_PoisonSnake":
                    ObjectAni.SetActive(false);
                    StackAni_PoisonSnake.Push(ObjectAni);

                    break;

                // Floor visuals come back here after their 12 s hold. The floor flag on the battle
                // manager is cleared separately by its Cancel method.
                case "Ani_BloodFloor":
                    ObjectAni.SetActive(false);
                    StackAni_BloodFloor.Push(ObjectAni);

                    break;

                case "Ani_SmokeFloor":
                    ObjectAni.SetActive(false);
                    StackAni_SmokeFloor.Push(ObjectAni);

                    break;

                case "Ani_EnergyFloor":
                    ObjectAni.SetActive(false);
                    StackAni_EnergyFloor.Push(ObjectAni);

                    break;

                case "Ani_YellowSmokeFloor":
                    ObjectAni.SetActive(false);
                    StackAni_YellowSmokeFloor.Push(ObjectAni);

                    break;

                case "Ani_IceFloor":
                    ObjectAni.SetActive(false);
                    StackAni_IceFloor.Push(ObjectAni);

                    break;

                case "Ani_BlackFloor":
                    ObjectAni.SetActive(false);
                    StackAni_BlackFloor.Push(ObjectAni);

                    break;

                case "Ani_TargetFloor":
                    ObjectAni.SetActive(false);
                    StackAni_TargetFloor.Push(ObjectAni);

                    break;

                case "Ani_HealFloor":
                    ObjectAni.SetActive(false);
                    StackAni_HealFloor.Push(ObjectAni);

                    break;

                // Hurt-by-floor visuals return after 10 s. They are pooled whether or not floor
                // visuals are enabled, since that case never checks the option.
                case "Ani_HurtByFloor":
                    ObjectAni.SetActive(false);
                    StackAni_HurtByFloor.Push(ObjectAni);

                    break;

                case "Ani_WindBlade":
                    ObjectAni.SetActive(false);
                    StackAni_WindBlade.Push(ObjectAni);

                    break;

                case "Ani_BloodShot":
                    ObjectAni.SetActive(false);
                    StackAni_BloodShot.Push(ObjectAni);

                    break;

                case "Ani_ColdWind":
                    ObjectAni.SetActive(false);
                    StackAni_ColdWind.Push(ObjectAni);

                    break;

                // Last case. A name missing from this switch falls through without pushing, and
                // its instance is left active where it was.
                case "Ani_IceSpear":
                    ObjectAni.SetActive(false);
                    StackAni_IceSpear.Push(ObjectAni);

                    break;
            }
        }
    }
}

/*
 * Warms up the battle's visual effects for one princess type by asking an animation manager to
 * spawn each effect once, at the position of a scene object named FarAway. A single method maps a
 * one-letter type to a fixed list of effect names. For each name not yet in HT_LoadedEffect, it
 * refills the shared list arr, sends it to Ani_Manager through Unity's SendMessage("CallAni"), and
 * then records the name with the value "Y" so later calls skip it. Type C also sends eight
 * labelled requests to Damage_Value_Manager through "CallDamageValue"; these have no guard and
 * repeat on every call. Because arr is one list reused for every request, each request has to be
 * cleared, filled and sent before the next one starts.
 */
using UnityEngine;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Takes a case-sensitive one-letter type from A to L. Any other string, including null or a
    /// lower-case letter, matches no case, so the method only does the FarAway lookup and returns.
    /// Nothing is returned; the method's effect is the messages it sends and the names it adds to
    /// HT_LoadedEffect. HT_LoadedEffect is a member and keeps its entries between calls, so a
    /// second call with the same type sends no CallAni messages unless entries were removed in
    /// between.
    /// </summary>
    public void ResourcePreLoad_Princess(string PrincessType)
    {
        // GameObject.Find searches by name and returns null when no active object named FarAway
        // exists. The first request built would then throw a NullReferenceException on
        // TempObject.transform. A call whose effects are all recorded already, and whose type is
        // not C, never reads TempObject at all.
        GameObject TempObject = GameObject.Find("FarAway");

        // Each case lists its effects in a fixed order and ends with break, and no case falls
        // through, so one call touches only the set for the given type.
        switch (PrincessType)
        {

            // Case A queues up to four effects. Ani_Laser and Ani_Mine send four entries, while
            // Ani_Attack_Up and Ani_CriticalUp_Blue add a fifth, the FarAway object itself. For
            // example, if only Ani_Mine was recorded already, three CallAni messages go out and
            // three names are added.
            case "A":
                {
                    // The Contains check skips names already in HT_LoadedEffect, so each effect is
                    // requested at most once while its name stays recorded; the Add below stays
                    // inside this guard, so a name is never added twice by this method.
                    if (HT_LoadedEffect.Contains("Ani_Laser") == false)
                    {
                        // arr still holds the previous request's entries at this point. Without
                        // Clear, the new entries would be appended after the old ones and CallAni
                        // would receive a mixed list.
                        arr.Clear();
                        arr.Add("Ani_Laser");
                        // Each request uses FarAway's world position, read again from its
                        // transform for every request.
                        arr.Add(TempObject.transform.position);
                        // The two Vector3 values that follow differ per effect; Ani_Laser uses (2,
                        // 2, 0) and then (0, 0, 0), a pair many effects below share.
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        // SendMessage runs CallAni on each MonoBehaviour of the Ani_Manager object
                        // before it returns, so arr can be cleared and refilled for the next
                        // request right after this line. With Unity's default options, an error is
                        // logged if no component there has a CallAni method.
                        Ani_Manager.SendMessage("CallAni", arr);
                        // The value "Y" is stored with the name; this method only tests whether
                        // the key is present and never reads the value.
                        HT_LoadedEffect.Add("Ani_Laser", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Mine") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Mine");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Mine", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Attack_Up") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Attack_Up");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        // Adding TempObject as a fifth entry makes this request carry the FarAway
                        // object itself, so CallAni receives five entries here instead of the four
                        // sent for Ani_Laser and Ani_Mine.
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Attack_Up", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_CriticalUp_Blue") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_CriticalUp_Blue");
                        arr.Add(TempObject.transform.position);
                        // Ani_CriticalUp_Blue uses the smaller (0.8, 0.8, 0) where the other three
                        // case A effects use (2, 2, 0).
                        arr.Add(new Vector3(0.8f, 0.8f, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_CriticalUp_Blue", "Y");
                    }

                    break;
                }
            // Case B queues up to four effects. Ani_Attack_Up_Red and Ani_Damage_Bounce carry the
            // FarAway object as a fifth entry; Ani_Slash and Ani_RedFlame do not.
            case "B":
                {
                    if (HT_LoadedEffect.Contains("Ani_Attack_Up_Red") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Attack_Up_Red");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Attack_Up_Red", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Slash") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Slash");
                        arr.Add(TempObject.transform.position);
                        // Ani_Slash uses (3, 3, 0), larger than the (2, 2, 0) of its neighbours in
                        // case B.
                        arr.Add(new Vector3(3, 3, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Slash", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Damage_Bounce") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Damage_Bounce");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Damage_Bounce", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_RedFlame") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_RedFlame");
                        arr.Add(TempObject.transform.position);
                        // Ani_RedFlame is the only case B effect with a non-zero second Vector3,
                        // (0, 20, 0), and its first Vector3, (3, 3, 3), has a non-zero third
                        // component.
                        arr.Add(new Vector3(3, 3, 3));
                        arr.Add(new Vector3(0, 20, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_RedFlame", "Y");
                    }

                    break;
                }
            // Case C queues up to three guarded effects and then eight CallDamageValue requests
            // that have no HT_LoadedEffect guard. Each call with C sends those eight again and
            // records nothing for them, so a first call sends eleven messages and a repeat call
            // sends eight.
            case "C":
                {
                    // Ani_PowerShot is the one case C effect sent without the fifth FarAway entry.
                    if (HT_LoadedEffect.Contains("Ani_PowerShot") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_PowerShot");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_PowerShot", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Treatment") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Treatment");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1.5f, 1.5f, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Treatment", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Weakness_Analysis") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Weakness_Analysis");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Weakness_Analysis", "Y");
                    }

                    // Damage_Value_Manager requests use a different five-entry layout: a label,
                    // the float 1f, FarAway's position, the int 3 and CanvasPad. Because arr holds
                    // strings, vectors and objects alike, 1f and 3 are boxed and keep their exact
                    // types, float and int.
                    arr.Clear();
                    arr.Add("Normal_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    // The same CanvasPad reference goes into all eight requests; only the first
                    // entry, the label, changes between the blocks.
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    // Each block clears arr again because the previous CallDamageValue request
                    // left its five entries in it.
                    arr.Clear();
                    arr.Add("Heal_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    arr.Clear();
                    arr.Add("Avoid_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    arr.Clear();
                    arr.Add("Stun_Resist_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    arr.Clear();
                    arr.Add("Stun_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    arr.Clear();
                    arr.Add("Bleeding_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    arr.Clear();
                    arr.Add("Poison_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    arr.Clear();
                    arr.Add("Recovery_Support");
                    arr.Add(1f);
                    arr.Add(TempObject.transform.position);
                    arr.Add(3);
                    arr.Add(CanvasPad);
                    // Recovery_Support is the last of the eight labels; the sends happen in the
                    // order written, each finishing before the next list is built.
                    Damage_Value_Manager.SendMessage("CallDamageValue", arr);

                    break;
                }
            // Case D queues up to three effects. Ani_Speed_Up and Ani_Speed_Up_Pink carry the
            // FarAway object; Ani_Slash_2 does not.
            case "D":
                {
                    if (HT_LoadedEffect.Contains("Ani_Speed_Up") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Speed_Up");
                        arr.Add(TempObject.transform.position);
                        // Ani_Speed_Up uses (4, 4, 0), twice the (2, 2, 0) used for
                        // Ani_Speed_Up_Pink below.
                        arr.Add(new Vector3(4, 4, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Speed_Up", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Speed_Up_Pink") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Speed_Up_Pink");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Speed_Up_Pink", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Slash_2") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Slash_2");
                        arr.Add(TempObject.transform.position);
                        // Ani_Slash_2 has a negative component in its first Vector3, (3, -6, 0),
                        // and a second Vector3 of (0, 0, 100); like every value here, they are
                        // passed on unchanged.
                        arr.Add(new Vector3(3, -6, 0));
                        arr.Add(new Vector3(0, 0, 100));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Slash_2", "Y");
                    }

                    break;
                }
            // Case E queues up to three effects, and only Ani_Damage_Bounce_Pink adds the FarAway
            // object as a fifth entry.
            case "E":
                {
                    if (HT_LoadedEffect.Contains("Ani_EarthQuake") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_EarthQuake");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(3, 3, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_EarthQuake", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_FlameBall") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_FlameBall");
                        arr.Add(TempObject.transform.position);
                        // Ani_FlameBall's first Vector3, (4, 4, 4), has a non-zero third
                        // component, unlike Ani_EarthQuake's (3, 3, 0).
                        arr.Add(new Vector3(4, 4, 4));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_FlameBall", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Damage_Bounce_Pink") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Damage_Bounce_Pink");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Damage_Bounce_Pink", "Y");
                    }

                    break;
                }
            // Case F queues up to four effects. Ani_Attack_Up_White and Ani_Recovery carry FarAway
            // as a fifth entry, while Ani_Cyclone and Ani_Shock_Blue send four.
            case "F":
                {
                    if (HT_LoadedEffect.Contains("Ani_Attack_Up_White") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Attack_Up_White");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2f, 2f, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Attack_Up_White", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Cyclone") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Cyclone");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(3, 3, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Cyclone", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Recovery") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Recovery");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Recovery", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Shock_Blue") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Shock_Blue");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Shock_Blue", "Y");
                    }

                    break;
                }
            // Case G queues up to four effects, and only Ani_DefenceByShield carries FarAway as a
            // fifth entry.
            case "G":
                {
                    if (HT_LoadedEffect.Contains("Ani_WindAttack") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_WindAttack");
                        arr.Add(TempObject.transform.position);
                        // Ani_WindAttack's first Vector3 has a negative x, (-3, 3, 1).
                        arr.Add(new Vector3(-3, 3, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_WindAttack", "Y");
                    }

                    if (HT_LoadedEffect.Contains("Ani_DefenceByShield") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_DefenceByShield");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_DefenceByShield", "Y");
                    }

                    if (HT_LoadedEffect.Contains("Ani_Orbital_No_Sound") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Orbital_No_Sound");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Orbital_No_Sound", "Y");
                    }

                    if (HT_LoadedEffect.Contains("Ani_Invincible") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Invincible");
                        arr.Add(TempObject.transform.position);
                        // Ani_Invincible uses (5, 5, 1), the largest first Vector3 in case G.
                        arr.Add(new Vector3(5, 5, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Invincible", "Y");
                    }

                    break;
                }
            // Case H queues up to five effects, more than any case except I. The two Attack and
            // Critical effects carry FarAway; Ani_ShockWave, Ani_Shock and Ani_PoisonSnake send
            // four entries.
            case "H":
                {
                    if (HT_LoadedEffect.Contains("Ani_Attack_Up_Black") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Attack_Up_Black");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(2, 2, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Attack_Up_Black", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_CriticalUp_Black") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_CriticalUp_Black");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(0.8f, 0.8f, 0));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(TempObject);
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_CriticalUp_Black", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_ShockWave") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_ShockWave");
                        arr.Add(TempObject.transform.position);
                        // Ani_ShockWave pairs a flat first Vector3, (3, 0.1, 3), with a second
                        // Vector3 of (-90, 0, 0).
                        arr.Add(new Vector3(3, 0.1f, 3));
                        arr.Add(new Vector3(-90, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_ShockWave", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_Shock") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_Shock");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_Shock", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_PoisonSnake") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_PoisonSnake");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_PoisonSnake", "Y");
                    }

                    break;
                }
            case "I":
                {
                    if (HT_LoadedEffect.Contains("Ani_BloodFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_BloodFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-82.6f, 0, 0));
                        // This lookup searches the same name as TempObject, so each of these
                        // requests does one more scene search by name before it is sent.
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_BloodFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_SmokeFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_SmokeFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-82.6f, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_SmokeFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_EnergyFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_EnergyFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-78.3f, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_EnergyFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_YellowSmokeFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_YellowSmokeFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-104.42f, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_YellowSmokeFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_HealFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_HealFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-90, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_HealFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_DefenceBySand") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_DefenceBySand");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_DefenceBySand", "Y");
                    }

                    break;
                }
            // Case J queues up to four effects; Ani_RemoveBuff is the only one here without a
            // fifth entry.
            case "J":
                {
                    if (HT_LoadedEffect.Contains("Ani_IceFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_IceFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        // Ani_IceFloor's second Vector3, -265.1 on x, is the largest-magnitude
                        // component passed anywhere in this method.
                        arr.Add(new Vector3(-265.1f, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_IceFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_BlackFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_BlackFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-101.75f, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_BlackFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_RemoveBuff") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_RemoveBuff");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_RemoveBuff", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_WindBlade") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_WindBlade");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        // Ani_WindBlade has a positive second Vector3, (180, 0, 0), unlike the
                        // negative x values of the two floor effects in this case.
                        arr.Add(new Vector3(180f, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_WindBlade", "Y");
                    }

                    break;
                }
            // Case K queues up to three effects, and only Ani_TargetFloor carries a fifth entry
            // from a new Find call.
            case "K":
                {
                    if (HT_LoadedEffect.Contains("Ani_RemoveBehavior") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_RemoveBehavior");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_RemoveBehavior", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_BloodShot") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_BloodShot");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_BloodShot", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_TargetFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_TargetFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-96.3f, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_TargetFloor", "Y");
                    }

                    break;
                }
            // Case L queues up to three effects. Ani_HurtByFloor and Ani_ColdWind carry a fifth
            // entry from a new Find call; Ani_IceSpear sends four entries with (-96.3, 0, 0) as
            // its second Vector3.
            case "L":
                {
                    if (HT_LoadedEffect.Contains("Ani_HurtByFloor") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_HurtByFloor");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_HurtByFloor", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_ColdWind") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_ColdWind");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(0, 0, 0));
                        arr.Add(GameObject.Find("FarAway"));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_ColdWind", "Y");
                    }
                    if (HT_LoadedEffect.Contains("Ani_IceSpear") == false)
                    {
                        arr.Clear();
                        arr.Add("Ani_IceSpear");
                        arr.Add(TempObject.transform.position);
                        arr.Add(new Vector3(1, 1, 1));
                        arr.Add(new Vector3(-96.3f, 0, 0));
                        Ani_Manager.SendMessage("CallAni", arr);
                        HT_LoadedEffect.Add("Ani_IceSpear", "Y");
                    }

                    // arr is not cleared on exit. It still holds the last request built here, or
                    // its earlier contents if this call sent nothing.
                    break;
                }
        }
    }

}

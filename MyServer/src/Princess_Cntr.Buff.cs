/*
 * Spends the princess's Behavior points to start a named buff or skill. A click sound is always
 * requested first, through the shared arr list and UI_Sound_Manager. The switch then maps BuffType
 * to a slot index from 0 to 4 and asks Common.getSkillBehaviorCount for that slot's cost for this
 * Princess_Type. If Behavior is below the cost, the method returns at once. Otherwise the cost is
 * deducted, DefensiveEnd runs, and the IE_Buff coroutine is started by name with the same BuffType
 * string. A BuffType that no case lists costs nothing and still goes on to DefensiveEnd and
 * IE_Buff.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public partial class Princess_Cntr : MonoBehaviour
{
    /// <summary>
    /// Takes the buff or skill name as a plain string, so it can be wired to UI buttons. The click
    /// sound plays before the cost check, so a refused cast still makes a sound. Only a paid cast,
    /// or a name that falls to default, reaches DefensiveEnd and IE_Buff.
    /// </summary>
    public void Buff(string BuffType)
    {
        // arr is a shared field that is reused on every call. Clearing it first means CallClip
        // receives only this click's clip name and none left from an earlier use.
        arr.Clear();
        arr.Add("ButtonClick_1");
        // Unity's SendMessage looks up a method named CallClip on the scripts of that object and
        // passes arr as its single argument. By default Unity logs an error if no script has a
        // CallClip method.
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // String cases match exactly and are case-sensitive, so a name spelled differently by the
        // caller drops to default. Every listed case follows the same rule: return if Behavior is
        // below the cost for its slot, otherwise subtract that cost. For example, if slot 1 costs
        // 5 and Behavior is 7, Behavior becomes 2 and the cast goes ahead. If Behavior is 4, the
        // method returns with nothing spent.
        switch (BuffType)
        {
            case "BuffTargetPhygicsDamageUp":
                // The check uses strict less-than, so a Behavior exactly equal to the cost is
                // accepted and leaves Behavior at 0. The cost is looked up twice, once for the
                // check and once for the subtraction, with the same arguments.
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                {
                    // An early return here skips DefensiveEnd and the coroutine, so the princess's
                    // state is left as it was apart from the sound already sent.
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");
                }
                break;
            case "BuffTargetPhygicsDefenceUp":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");
                }
                break;
            case "BuffTargetStaminaRegenUp":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");
                }
                break;
            case "TargetHeal":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");
                }
                break;
            // Invincible is charged at slot 3, along with IceSpear, RemoveBehavior, RemoveBuff,
            // ShockWave, ATKUp, ATKUp2, StaminaRegenUp2, DEFUp, YellowSmokeFloor and IceFloor.
            case "Invincible":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "IceSpear":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            // TargetRecovery is charged at slot 2, as are TargetConcentration, ATKUp3, PoisonSnake
            // and EnergyFloor.
            case "TargetRecovery":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");
                }
                break;
            // StunTargetEnemy is charged at slot 1, the same slot as the three BuffTarget cases,
            // TargetHeal and SmokeFloor.
            case "StunTargetEnemy":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");
                }
                break;
            case "RemoveBehavior":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "RemoveBuff":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "TargetConcentration":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");
                }
                break;
            case "ShockWave":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            // Orbital opens the slot 4 group, which also covers Cyclone, RedFlame, FlameBall,
            // CriticalUp, CriticalUp2, HealFloor, HurtByFloor, BlackFloor and TargetFloor.
            case "Orbital":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "Cyclone":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "RedFlame":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "FlameBall":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "CriticalUp":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            // CriticalUp2 is its own label with its own slot lookup. To change its cost, edit this
            // case; editing CriticalUp does not affect it.
            case "CriticalUp2":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "ATKUp":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "ATKUp2":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "ATKUp3":
                // ATKUp3 uses slot 2, while ATKUp and ATKUp2 use slot 3, so the numbered variants
                // do not share a cost.
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");
                }
                break;
            case "PoisonSnake":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");
                }
                break;
            case "StaminaRegenUp2":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "DEFUp":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            // BloodFloor is the only name charged at slot 0.
            case "BloodFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 0, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 0, "int");
                }
                break;
            case "SmokeFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 1, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 1, "int");
                }
                break;
            case "EnergyFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 2, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 2, "int");
                }
                break;
            case "YellowSmokeFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "HealFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "HurtByFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "IceFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 3, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 3, "int");
                }
                break;
            case "BlackFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            case "TargetFloor":
                if (Behavior < Common.getSkillBehaviorCount(Princess_Type, 4, "int"))
                {
                    return;
                }
                else
                {
                    Behavior -= Common.getSkillBehaviorCount(Princess_Type, 4, "int");
                }
                break;
            // An unlisted name spends no Behavior but does not return. Execution falls through to
            // DefensiveEnd and IE_Buff with that name, so the coroutine receives whatever string
            // was passed in.
            default:
                break;
        }

        // DefensiveEnd runs only after the cost step has passed, so starting a buff ends the
        // defensive state only when the buff actually goes ahead.
        DefensiveEnd();

        // The string overload of StartCoroutine finds IE_Buff on this MonoBehaviour by name at
        // runtime and allows exactly one argument, here BuffType. A coroutine started this way can
        // be stopped with StopCoroutine using the same name. Renaming IE_Buff without updating
        // this string gives no compile error; the start then fails at runtime instead.
        StartCoroutine("IE_Buff", BuffType);
    }    

}

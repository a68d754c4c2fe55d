/*
 * Preloads the visual effects an enemy type needs, and picks the battle background sprites.
 * ResourcePreLoad_Enemy maps an enemy type code to one or more effect names. For each name not yet
 * recorded in HT_LoadedEffect, it refills the shared arr list and sends it to Ani_Manager through
 * Unity's SendMessage to "CallAni", spawning the effect at the FarAway object's position.
 * Recording the name afterwards makes every later call that needs the same effect skip it,
 * whatever enemy code asks. SetBattleBackGround works on its own: it switches between the
 * Dungeon_A and Dungeon_B children of BG and loads one sprite into all four background renderers
 * of the visible one.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using BackEnd;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Runs one switch on the enemy code. Many codes reuse another code's body through goto case,
    /// and several codes test the same HT_LoadedEffect key, so only the first call that needs an
    /// effect sends it. For example, calling with "I" and then "J" sends Ani_Treatment and
    /// Ani_Poison on the first call; the second call finds Ani_Poison already recorded and sends
    /// nothing. A code with no case, or a null string, reaches default and changes nothing.
    /// </summary>
    public void ResourcePreLoad_Enemy(string EnemyType)
    {
        // Looked up by name on every call, before the switch. If no active object named FarAway
        // exists, Find returns null. Any branch that still has an effect to send then throws when
        // it reads FarAway.transform. Branches whose keys are all recorded, and the default
        // branch, never read it.
        GameObject FarAway = GameObject.Find("FarAway");

        switch (EnemyType)
        {
            case "B":
                // The empty then-branch is the already-loaded path. Only the key's presence
                // counts; the stored "Y" value is never read here.
                if (HT_LoadedEffect.Contains("Ani_Attack_Down") == true) { }
                else
                {
                    // arr is a field shared by every send in this method, so it is cleared first.
                    // Without the Clear, the previous effect's entries would stay ahead of these
                    // in the list.
                    arr.Clear();
                    arr.Add("Ani_Attack_Down");
                    // Entries go in a fixed order: effect name, FarAway's current position, a
                    // vector that differs per effect ((2,2,0) here), a zero vector, and the
                    // FarAway object itself.
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(2.0f, 2.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    // SendMessage calls CallAni synchronously on the components of the Ani_Manager
                    // object, so the receiver gets the list as it is at this moment. The next send
                    // clears and refills this same list object. If no component there has CallAni,
                    // Unity logs an error, and the key below is still recorded.
                    Ani_Manager.SendMessage("CallAni", arr);

                    // Added only after the send and only in this else branch. The Contains check
                    // above keeps Add from ever being given a key that is already present.
                    HT_LoadedEffect.Add("Ani_Attack_Down", "Y");
                }
                break;
            // "C" is the goto target of E, G, L, N, X and Z, so all of those share Ani_Attack_Up.
            // AA, AG, AI, Boss_H and the third block of W test the same key with the same values,
            // so whichever of them runs first sends it.
            case "C":
                if (HT_LoadedEffect.Contains("Ani_Attack_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Attack_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Attack_Up", "Y");
                }
                break;
            case "E":
                // goto case jumps into the "C" body as though "C" had been passed. Control does
                // not come back here; the break at the end of "C" ends the switch.
                goto case "C";
            // "F" is also reached from M and R. S and Boss_G check the same Ani_Damage_Bounce key
            // with identical entries.
            case "F":
                if (HT_LoadedEffect.Contains("Ani_Damage_Bounce") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Damage_Bounce");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Damage_Bounce", "Y");
                }
                break;
            case "G":
                goto case "C";
            // "H" is reached from P, Q and Y. W, AH and Boss_F check the same Ani_Speed_Up key
            // with identical entries.
            case "H":
                if (HT_LoadedEffect.Contains("Ani_Speed_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Speed_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Speed_Up", "Y");
                }
                break;
            // Two separate checks, so each effect is sent or skipped on its own. If only
            // Ani_Treatment is already recorded, this call still sends Ani_Poison.
            case "I":
                if (HT_LoadedEffect.Contains("Ani_Treatment") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Treatment");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Treatment", "Y");
                }
                // Same key and values as the "J" and Boss_H blocks. Any one of I, J or Boss_H
                // loads Ani_Poison for all three.
                if (HT_LoadedEffect.Contains("Ani_Poison") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Poison");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.0f, 1.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Poison", "Y");
                }
                break;
            case "J":
                // Sends only Ani_Poison. After "I" or Boss_H has run, this case does nothing.
                if (HT_LoadedEffect.Contains("Ani_Poison") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Poison");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.0f, 1.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Poison", "Y");
                }
                break;
            case "L":
                goto case "C";
            case "M":
                goto case "F";
            case "N":
                goto case "C";
            case "O":
                // "O" shares Ani_Meteo with AD, so either one loads it for both.
                if (HT_LoadedEffect.Contains("Ani_Meteo") == true) { }
                else
                {
                    arr.Clear();
                    // This send has four items and no FarAway object at the end. Ani_Blizard,
                    // Ani_Parasite, Ani_BloodSpear, Ani_NeedleRain, Ani_BlackPoison and
                    // Ani_Invincible_Red are sent the same way wherever they appear.
                    arr.Add("Ani_Meteo");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Meteo", "Y");
                }
                break;
            case "P":
                goto case "H";
            case "Q":
                goto case "H";
            case "R":
                goto case "F";
            case "S":
                // "S" needs Ani_Blizard and Ani_Damage_Bounce. Ani_Blizard is also checked by AM;
                // Ani_Damage_Bounce is shared with F and its aliases.
                if (HT_LoadedEffect.Contains("Ani_Blizard") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Blizard");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.0f, 1.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Blizard", "Y");
                }
                // Checked separately from the block above. If F, M, R or Boss_G ran earlier, only
                // Ani_Blizard is sent here.
                if (HT_LoadedEffect.Contains("Ani_Damage_Bounce") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Damage_Bounce");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Damage_Bounce", "Y");
                }
                break;
            // Ani_Parasite is checked by this case alone, so it loads only when "T" is passed.
            case "T":
                if (HT_LoadedEffect.Contains("Ani_Parasite") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Parasite");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.0f, 1.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Parasite", "Y");
                }
                break;
            // Ani_BloodSpear is checked by this case alone.
            case "U":
                if (HT_LoadedEffect.Contains("Ani_BloodSpear") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_BloodSpear");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.0f, 1.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_BloodSpear", "Y");
                }
                break;
            // Shares the Ani_NeedleRain key and the (2,2,0) vector with the last block of AE.
            case "V":
                if (HT_LoadedEffect.Contains("Ani_NeedleRain") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_NeedleRain");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(2.0f, 2.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_NeedleRain", "Y");
                }
                break;
            // "W" needs three effects, each gated separately. If "H" and "C" have already run,
            // only Ani_Treatment can still be sent by this call.
            case "W":
                if (HT_LoadedEffect.Contains("Ani_Speed_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Speed_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Speed_Up", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Treatment") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Treatment");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Treatment", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Attack_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Attack_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Attack_Up", "Y");
                }
                break;
            case "X":
                goto case "C";
            case "Y":
                goto case "H";
            case "Z":
                goto case "C";
            // Writes out the "C" body in place instead of using goto, with the same key and
            // values. It therefore loads or skips Ani_Attack_Up exactly as "C" would.
            case "AA":
                if (HT_LoadedEffect.Contains("Ani_Attack_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Attack_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Attack_Up", "Y");
                }
                break;
            // Ani_BlackPoison is checked only here. Its vector is (3.5,3.5,0). Ani_Treatment is
            // shared with I, W, AE and Boss_B.
            case "AB":
                if (HT_LoadedEffect.Contains("Ani_BlackPoison") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_BlackPoison");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(3.5f, 3.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_BlackPoison", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Treatment") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Treatment");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Treatment", "Y");
                }
                break;
            // Three effects in sequence. Ani_RemoveBuff is checked only here. Ani_Meteo shares its
            // key with "O", and Ani_Invincible_Red shares its key with AE and AM.
            case "AD":
                if (HT_LoadedEffect.Contains("Ani_RemoveBuff") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_RemoveBuff");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(3.5f, 3.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_RemoveBuff", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Meteo") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Meteo");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Meteo", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Invincible_Red") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Invincible_Red");
                    arr.Add(FarAway.transform.position);
                    // This vector's third component is 1 instead of 0. Every Ani_Invincible_Red
                    // block and the Ani_RemoveBehavior block use (5,5,1).
                    arr.Add(new Vector3(5.0f, 5.0f, 1.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Invincible_Red", "Y");
                }
                break;
            case "AE":
                if (HT_LoadedEffect.Contains("Ani_Invincible_Red") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Invincible_Red");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(5.0f, 5.0f, 1.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Invincible_Red", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Treatment") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Treatment");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Treatment", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_NeedleRain") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_NeedleRain");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(2.0f, 2.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_NeedleRain", "Y");
                }
                break;
            // Same block as "C" and AA. It only sends when none of the codes sharing Ani_Attack_Up
            // has run yet.
            case "AG":
                if (HT_LoadedEffect.Contains("Ani_Attack_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Attack_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Attack_Up", "Y");
                }
                break;
            // Same block as "H". P, Q, Y, W and Boss_F share this key.
            case "AH":
                if (HT_LoadedEffect.Contains("Ani_Speed_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Speed_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Speed_Up", "Y");
                }
                break;
            // Third inline copy of the Ani_Attack_Up block, identical to AA and AG.
            case "AI":
                if (HT_LoadedEffect.Contains("Ani_Attack_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Attack_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Attack_Up", "Y");
                }
                break;
            // Same key, vector (2,2,0) and five entries as "B". Whichever of the two runs first
            // loads Ani_Attack_Down for both.
            case "AJ":
                if (HT_LoadedEffect.Contains("Ani_Attack_Down") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Attack_Down");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(2.0f, 2.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Attack_Down", "Y");
                }
                break;
            // Loads Ani_Invincible_Red, Ani_RemoveBehavior and Ani_Blizard. Only
            // Ani_RemoveBehavior is unique to this case; it is sent with FarAway as its fifth
            // entry.
            case "AM":
                if (HT_LoadedEffect.Contains("Ani_Invincible_Red") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Invincible_Red");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(5.0f, 5.0f, 1.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Invincible_Red", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_RemoveBehavior") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_RemoveBehavior");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(5.0f, 5.0f, 1.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_RemoveBehavior", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Blizard") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Blizard");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.0f, 1.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Blizard", "Y");
                }
                break;
            // Boss_B is also the goto target of Boss_C and Boss_E. All three rely on the
            // Ani_Treatment key that I, W, AB and AE also check.
            case "Boss_B":
                if (HT_LoadedEffect.Contains("Ani_Treatment") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Treatment");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.5f, 1.5f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Treatment", "Y");
                }
                break;
            case "Boss_C":
                // Jumps into the Boss_B body. The break there ends the switch.
                goto case "Boss_B";
            case "Boss_E":
                goto case "Boss_B";
            // Boss_F sends the same Ani_Speed_Up entries as "H", so it loads nothing new once any
            // Ani_Speed_Up case has run.
            case "Boss_F":
                if (HT_LoadedEffect.Contains("Ani_Speed_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Speed_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Speed_Up", "Y");
                }
                break;
            // Same entries as "F" for Ani_Damage_Bounce.
            case "Boss_G":
                if (HT_LoadedEffect.Contains("Ani_Damage_Bounce") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Damage_Bounce");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Damage_Bounce", "Y");
                }
                break;
            // Boss_H needs Ani_Attack_Up and Ani_Poison. Each is gated separately, so one can be
            // sent while the other is skipped.
            case "Boss_H":
                if (HT_LoadedEffect.Contains("Ani_Attack_Up") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Attack_Up");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(4.0f, 4.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Attack_Up", "Y");
                }
                if (HT_LoadedEffect.Contains("Ani_Poison") == true) { }
                else
                {
                    arr.Clear();
                    arr.Add("Ani_Poison");
                    arr.Add(FarAway.transform.position);
                    arr.Add(new Vector3(1.0f, 1.0f, 0.0f));
                    arr.Add(new Vector3(0, 0, 0));
                    arr.Add(FarAway);
                    Ani_Manager.SendMessage("CallAni", arr);

                    HT_LoadedEffect.Add("Ani_Poison", "Y");
                }
                break;
            // Any code without a case ends here. Nothing is sent, nothing is recorded, and FarAway
            // is not read.
            default:
                break;
        }
    }

    /// <summary>
    /// Compares Type with exact, case-sensitive Equals. "Z" and "UNLIMITED" show Dungeon_A with the
    /// lobby sprite. Any other value shows Dungeon_B with a sprite named after the value; for
    /// example, "unlimited" goes to the else branch. A null Type throws at the first Equals call.
    /// </summary>
    public void SetBattleBackGround(string Type)
    {
        if (Type.Equals("Z") || Type.Equals("UNLIMITED"))
        {
            // Turning one child on and the other off keeps exactly one background set visible.
            // Transform.Find returns null when no child has the given name, and the following
            // .gameObject or GetComponent call would then throw.
            BG.transform.Find("Dungeon_A").gameObject.SetActive(true);
            BG.transform.Find("Dungeon_B").gameObject.SetActive(false);
            // All four renderers get the same lobby sprite. Resources.Load runs once per line. If
            // nothing exists at the path, it returns null and the renderer is left with no sprite.
            BG.transform.Find("Dungeon_A").Find("BackGround_1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_Lobby");
            BG.transform.Find("Dungeon_A").Find("BackGround_2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_Lobby");
            BG.transform.Find("Dungeon_A").Find("BackGround_3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_Lobby");
            BG.transform.Find("Dungeon_A").Find("BackGround_4").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_Lobby");
        }
        else
        {
            // Dungeon_A is only hidden here; its renderers keep whatever sprites they last had.
            BG.transform.Find("Dungeon_A").gameObject.SetActive(false);
            BG.transform.Find("Dungeon_B").gameObject.SetActive(true);
            // The path is built by appending Type: for Type "C" it is "Sprite/BG/BG_C". The same
            // path is loaded into all four Dungeon_B renderers.
            BG.transform.Find("Dungeon_B").Find("BackGround_1").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_" + Type);
            BG.transform.Find("Dungeon_B").Find("BackGround_2").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_" + Type);
            BG.transform.Find("Dungeon_B").Find("BackGround_3").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_" + Type);
            BG.transform.Find("Dungeon_B").Find("BackGround_4").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/BG/BG_" + Type);
        }
    }
}

/*
 * Steps the princess status view back to the previous princess whose online flag is set.
 * OpenPrincessStatusPrev reads the current letter from InvPrincessType. It then checks the stored
 * ObscuredPrefs values "Princess_X_Online_YN" for the other eleven letters in descending order,
 * wrapping from A round to L, and stops at the first one equal to "Y". The chosen letter is handed
 * to OpenPrincessStatus. If no other princess is online, or the current letter is not one of A to
 * L, an empty string is handed on instead.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

//공주 인벤토리가 진행하고 있는 업무를 관리하는 곳
public partial class Inventory_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Picks the nearest online princess before the current one in the cycle L, K, ..., B, A, L and
    /// opens her status. The current princess is never tested. So when she is the only one online,
    /// the key stays empty rather than pointing back at her.
    /// </summary>
    public void OpenPrincessStatusPrev()
    {
        // Runs before the search and whatever it finds, so the princess item info window is closed
        // even when OpenKey ends up empty.
        CloseItemInfoWindow_Princess();
        // Stays empty when no branch matches. That happens when InvPrincessType is not one of the
        // twelve letters, or when no other princess has her flag stored as "Y".
        string OpenKey = string.Empty;
        // Each case tests letters in reverse alphabetical order, starting just below the current
        // one and wrapping from A to L. Because the tests are chained with else if, the first "Y"
        // wins and later flags are not read. Example: with InvPrincessType "D" and only C and K
        // online, C is tested first and chosen. With only K and J online, the order C, B, A, L, K
        // reaches K before J, so K is chosen.
        switch (InvPrincessType)
        {
            // A is the first letter, so the search wraps at once to L and walks down to B. B is
            // the last candidate and is chosen only if no other princess is online.
            case "A":
                // The flag is read from ObscuredPrefs on every call, so the result follows
                // whatever was last saved. Equals is an ordinal, case-sensitive comparison, so
                // only an exact "Y" counts as online.
                if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))      OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))      OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))      OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))      OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))      OpenKey = "D"; 
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))      OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))      OpenKey = "B";
                // Leaves the switch with OpenKey holding the first matching letter, or still empty
                // if none of the eleven flags was "Y".
                break;
            // From B the only letter below is A, so A is tried first. The search then wraps to L
            // and ends with C, the letter just above B.
            case "B":
                // Example for this case: if A is offline and both L and C are online, L is chosen
                // because it comes earlier in the wrapped order.
                if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))      OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))      OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))      OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))      OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))      OpenKey = "D"; 
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))      OpenKey = "C";
                break;
            // From C the order is B, A, then the wrap to L and down to D. D is the last fallback
            // because it is the next letter above C.
            case "C":
                if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))      OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))      OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))      OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))      OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))      OpenKey = "D"; 
                break;
            // From D the order is C, B, A, then L down to E. The pattern is the same: letters
            // below the current one first, then the wrap from the top.
            case "D":
                // Only the first branch whose flag is "Y" assigns OpenKey. The remaining pref
                // reads in this chain are skipped once one matches.
                if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))      OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))      OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))      OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))      OpenKey = "E";
                break;
            // From E the order is D, C, B, A, then L down to F. F is tried last.
            case "E":
                if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))      OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))      OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))      OpenKey = "F";
                break;
            // From F the order is E down to A, then L down to G. Each case still covers exactly
            // the eleven other letters.
            case "F":
                if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))     OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))      OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))      OpenKey = "G";
                break;
            // From G the order is F down to A, then L down to H. H is chosen only when every other
            // princess is offline.
            case "G":
                if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))     OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))     OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))      OpenKey = "H";
                break;
            case "H" :
                if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))     OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))     OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))     OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))      OpenKey = "I";
                break;
            case "I" :
                if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))     OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))     OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))     OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))     OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K"; 
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))      OpenKey = "J";
                break;
            case "J" :
                if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))     OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))     OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))     OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))     OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))     OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))     OpenKey = "L";
                else if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))      OpenKey = "K";
                break;
            // From K the order is J down to A, then L alone after the wrap. L is the only letter
            // above K, so it is the last candidate.
            case "K" :
                if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))     OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))     OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))     OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))     OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))     OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))     OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))     OpenKey = "A";
                else if(ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y"))      OpenKey = "L";
                break;
            // L is the last letter, so the search runs straight from K down to A and never wraps.
            // A is the final fallback here.
            case "L" :
                // Example for this case: with only A and F online, F comes first in the order K,
                // J, ..., A and is chosen.
                if(ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y"))     OpenKey = "K";
                else if(ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y"))     OpenKey = "J";
                else if(ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y"))     OpenKey = "I";
                else if(ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y"))     OpenKey = "H";
                else if(ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y"))     OpenKey = "G";
                else if(ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y"))     OpenKey = "F";
                else if(ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y"))     OpenKey = "E";
                else if(ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y"))     OpenKey = "D";
                else if(ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y"))     OpenKey = "C";
                else if(ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y"))     OpenKey = "B";
                else if(ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y"))      OpenKey = "A";
                // After this break, OpenKey is either one of the eleven letters other than L or
                // empty.
                break;
        }
        // Reached on every path, including when OpenKey is empty. What happens with an empty key
        // is decided inside OpenPrincessStatus, not here.
        OpenPrincessStatus(OpenKey);
    }
}

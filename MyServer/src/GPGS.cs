/*
 * Reports one named achievement as fully complete to Unity's active social platform and, once the
 * platform confirms it, marks that achievement as done in obscured local preferences. A caller
 * passes an achievement name, and the method first checks the Market value held on
 * Data_Manager_Cntr; when it equals "S", nothing happens at all. Otherwise a string switch maps
 * the name to a platform achievement ID and calls Social.ReportProgress with 100 percent. Its
 * success callback then writes the same name as a preference key with the value "Y". Names that
 * match no case are ignored without error, and the component keeps no state of its own between
 * calls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public partial class GPGS : MonoBehaviour
{

    /// <summary>
    /// Takes the exact, case-sensitive name, such as "Achievement_A_Level_5", and returns before
    /// the platform replies. The only lasting effect, the "Y" flag, comes later in a callback and
    /// only on success. There is no return value and no error path of its own. A caller therefore
    /// can't tell from the call whether anything was reported, skipped because of Market, or
    /// ignored as an unknown name. A null name matches no case in a C# string switch, so it is
    /// ignored in the same way.
    /// </summary>
    public void SendAchievement(string AchievementName)
    {
        
        // The comparison is on the string's value, so only an exact "S" skips the work; any other
        // value, including "s", lets reporting go ahead. When the call is skipped, neither the
        // platform nor the stored flag is touched. The key therefore stays as it was, and a later
        // call made while Market differs from "S" reports normally.
        if (Data_Manager_Cntr.Market != "S")
        {
            // Every case follows one pattern. The platform ID is "ACHIEVEMENT_ID_" followed by the
            // part of the name after "Achievement_" in upper case, and the flag key is the name
            // itself. For example, "Achievement_B_Kill_10" reports "ACHIEVEMENT_ID_B_KILL_10" and,
            // on success, stores "Achievement_B_Kill_10" = "Y". The cases form three groups: Get
            // with 6 names, Level with 96 and Kill with 80, which makes 182 in all. There is no
            // default branch, so any other name leaves the switch with no call, no write and no
            // log.
            switch (AchievementName)
            {
                // The Get group covers only the letters B, D, E, F, G and H. A name such as
                // "Achievement_A_Get" or "Achievement_C_Get" matches nothing, and the call has no
                // effect.
                case "Achievement_B_Get":
                    // Social.ReportProgress forwards to Social.Active, the currently configured
                    // platform, and takes progress as a percentage from 0 to 100. The literal
                    // 100.0f is widened to the double 100.0, which marks the achievement complete
                    // in one step; no case in this switch sends partial progress. The lambda is
                    // the completion callback and may run after SendAchievement has returned. Code
                    // that calls this method therefore can't expect the flag to be written by the
                    // time the call comes back.
                    Social.ReportProgress("ACHIEVEMENT_ID_B_GET", 100.0f, (bool success) => {
                        // success is false when the platform reports that the report failed. In
                        // that case nothing is stored and the key stays absent, so a later call
                        // with the same name sends the report again and gets another chance to set
                        // the flag.
                        if (success)
                        {
                            // ObscuredPrefs stores the key and value in Unity's player preferences
                            // in an obscured form, so reading the flag back as plain "Y" goes
                            // through ObscuredPrefs with the same key. The key is the exact case
                            // label, so renaming a label without renaming this literal, or the
                            // other way round, splits the name a caller sends from the flag that
                            // gets written. A repeated success simply overwrites "Y" with "Y".
                            ObscuredPrefs.SetString("Achievement_B_Get", "Y");
                        }
                    });
                    // Each case ends in break because C# does not allow control to fall from one
                    // non-empty case into the next. The flag write above is not tied to this
                    // break; it happens whenever the callback fires.
                    break;
                // Get names carry no number, unlike the Level and Kill names further down, so
                // their IDs end in "_GET" rather than a threshold. Apart from that, the D case is
                // shaped exactly like the B case above it.
                case "Achievement_D_Get":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_GET", 100.0f, (bool success) => {
                        // A failed report is not retried by this method, here or in any other
                        // case. Retrying means calling SendAchievement again with the same name,
                        // which repeats both the Market check and the platform report.
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Get", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Get":
                    // Market is read only once, before the switch. If it changes to "S" while this
                    // report is in flight, the callback still stores the flag on success, because
                    // the lambda does not look at Market again.
                    Social.ReportProgress("ACHIEVEMENT_ID_E_GET", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Get", "Y");
                        }
                    });
                    break;
                // Matching is exact. "achievement_f_get", "Achievement_F_Get " with a trailing
                // space, and "Achievement_F_GET" all miss this case and the others, so such names
                // fall out of the switch with no report and no flag.
                case "Achievement_F_Get":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_GET", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Get", "Y");
                        }
                    });
                    break;
                // The lambda captures no locals, only string constants. A callback that arrives
                // late still writes the key belonging to this case, even if SendAchievement has
                // been called again with another name in the meantime.
                case "Achievement_G_Get":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_GET", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Get", "Y");
                        }
                    });
                    break;
                // H is the last Get name. After it the switch moves to the Level group, which
                // starts again from letter A.
                case "Achievement_H_Get":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_GET", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Get", "Y");
                        }
                    });
                    break;
                // The Level group runs from 5 to 60 in steps of 5 for each letter from A to H,
                // giving twelve cases per letter and 96 in total. The number is part of the string
                // and is not parsed, so "Achievement_A_Level_7" and "Achievement_A_Level_05" match
                // nothing. Reporting one threshold does not report the lower ones; a caller going
                // from 0 to 15 has to send the 5, 10 and 15 names separately if all three should
                // unlock.
                case "Achievement_A_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_10":
                    // Two calls with the same name each send a report, because nothing here checks
                    // the stored flag before contacting the platform. For example, sending
                    // "Achievement_A_Level_10" twice makes two reports, and a second success
                    // rewrites "Y" on the same key.
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_20", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_25":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_25", "Y");
                        }
                    });
                    break;
                // 30 is the sixth of the twelve steps, since 30 / 5 = 6, and it holds that
                // position in every letter's ladder. The index is only a way to count; the code
                // matches the text "30" and does no arithmetic.
                case "Achievement_A_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_30", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_35", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_40", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_45", "Y");
                        }
                    });
                    break;
                // With Market set to "S", a call with "Achievement_A_Level_50" returns at the
                // outer check and never reaches this case. With any other value, it lands here and
                // reports "ACHIEVEMENT_ID_A_LEVEL_50" at 100.0.
                case "Achievement_A_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_55", "Y");
                        }
                    });
                    break;
                // 60 is the highest Level threshold for every letter. A name ending in 65 or above
                // falls through the switch untouched.
                case "Achievement_A_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Level_60", "Y");
                        }
                    });
                    break;
                // Letter B starts the same 5-to-60 ladder again. Within each case, the letter in
                // the label, the ID and the key always match, so a B report never writes an A key
                // and the reverse is also true.
                case "Achievement_B_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_20", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_25":
                    // Several calls in a row give several reports whose callbacks may come back in
                    // any order the platform chooses. Each callback writes only its own key, so
                    // the order does not change the final set of flags; it only changes when each
                    // one appears.
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_25", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_30", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_35", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_40", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_45", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_55", "Y");
                        }
                    });
                    break;
                // 60 / 5 = 12, which makes this the last of the twelve B steps. The next case
                // starts the C ladder again at 5.
                case "Achievement_B_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Level_60", "Y");
                        }
                    });
                    break;
                // Case sensitivity matters here as everywhere else: "Achievement_C_Level_5"
                // matches this case, but "achievement_C_level_5" does not, and nothing normalises
                // the name before the switch.
                case "Achievement_C_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_20", "Y");
                        }
                    });
                    break;
                // A new threshold or letter needs its own case with the label, the ID and the key
                // all in the same form, for example "Achievement_C_Level_65",
                // "ACHIEVEMENT_ID_C_LEVEL_65" and "Achievement_C_Level_65". The flag is stored
                // only if the platform accepts the report for that ID. C# rejects two cases with
                // the same label, so a copy-paste that repeats a label is caught when the code is
                // built.
                case "Achievement_C_Level_25":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_25", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_30", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_35", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_40", "Y");
                        }
                    });
                    break;
                // C 45 tells the platform nothing about C 40 or C 50. Each threshold is its own
                // achievement ID, and only the one named in the case is reported.
                case "Achievement_C_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_45", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_55", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Level_60", "Y");
                        }
                    });
                    break;
                // The D Level ladder writes D Level keys only. The D Get flag set earlier in the
                // switch is a separate key, "Achievement_D_Get", so reaching any D Level step
                // neither needs that flag nor sets it.
                case "Achievement_D_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_20", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_25":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_25", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_30", "Y");
                        }
                    });
                    break;
                // The literal inside the lambda decides the stored key, not the AchievementName
                // parameter. Here both are "Achievement_D_Level_35", and they have to be edited
                // together to stay in step.
                case "Achievement_D_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_35", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_40", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_45", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_55", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Level_60", "Y");
                        }
                    });
                    break;
                // Keys from different groups never collide. "Achievement_E_Get",
                // "Achievement_E_Level_5" and "Achievement_E_Kill_5" are three distinct preference
                // entries, even though they share a letter and the last two share the number 5.
                case "Achievement_E_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_20", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_25":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_25", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_30", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_35", "Y");
                        }
                    });
                    break;
                // The ID and the 100.0 progress are all the platform receives; the preference key
                // is never sent. The platform record and the local flag are linked only because
                // this case writes them side by side.
                case "Achievement_E_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_40", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_45", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_55", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Level_60", "Y");
                        }
                    });
                    break;
                // "Achievement_F_Level_5" and "Achievement_F_Level_50" are different labels, so
                // sending one never triggers the other, even though one is a prefix of the other.
                case "Achievement_F_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_20", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_25":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_25", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_30", "Y");
                        }
                    });
                    break;
                // A 100 percent report for an ID the platform already shows as complete is sent
                // again anyway. Whether that counts as success is up to the platform; on success,
                // the F 35 flag is rewritten with the same "Y".
                case "Achievement_F_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_35", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_40", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_45", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_55", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Level_60", "Y");
                        }
                    });
                    break;
                // A failed report leaves its key absent; no negative value is stored. This method
                // only ever writes "Y" and never removes a key, so once set, a flag stays set as
                // far as this code is concerned.
                case "Achievement_G_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_20", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_25":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_25", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_30", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_35", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_40", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_45", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_55", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Level_60", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_5", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_10", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_15":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_15", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_15", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_20", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_25":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_25", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_25", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_30", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_35":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_35", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_35", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_40", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_45":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_45", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_45", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_50", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Level_55":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_55", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_55", "Y");
                        }
                    });
                    break;
                // This is the last Level case; 8 letters times 12 steps gives the 96 Level cases
                // that end here.
                case "Achievement_H_Level_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_LEVEL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Level_60", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Kill_1":
                    // For "Achievement_A_Kill_1", the platform receives "ACHIEVEMENT_ID_A_KILL_1"
                    // with 100.0. If the callback says true, "Achievement_A_Kill_1" is stored as
                    // "Y"; if it says false, the key stays as it was.
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_10", "Y");
                        }
                    });
                    break;
                // The step widens after 10: the ladder goes 1, 5, 10 and then every 10 up to 60.
                // Names such as "Achievement_A_Kill_15" or "Achievement_A_Kill_25" match nothing.
                case "Achievement_A_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_A_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_50", "Y");
                        }
                    });
                    break;
                // 60 is the top Kill threshold, the same as the top Level threshold. The two
                // ladders share 5, 10, 20, 30, 40, 50 and 60; 1 exists only for Kill, and 15, 25,
                // 35, 45 and 55 exist only for Level.
                case "Achievement_A_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_A_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_A_Kill_60", "Y");
                        }
                    });
                    break;
                // The B Kill ladder is independent of the B Level ladder and the B Get case. A
                // platform failure on one B name does not affect the flags of the others, because
                // each callback writes only its own key.
                case "Achievement_B_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_B_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_B_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_B_Kill_60", "Y");
                        }
                    });
                    break;
                // Like A, C has Level and Kill cases but no Get case. C names in these two groups
                // are handled exactly like any other letter's.
                case "Achievement_C_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_C_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_C_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_C_Kill_60", "Y");
                        }
                    });
                    break;
                // Which case runs depends only on the label, never on where the case sits in the
                // switch. The cases can be reordered or regrouped without changing behaviour, as
                // long as each label, ID and key stay together in one case.
                case "Achievement_D_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_20", "Y");
                        }
                    });
                    break;
                // Tracing "Achievement_D_Kill_30": Market is not "S", so the switch lands here.
                // The platform gets "ACHIEVEMENT_ID_D_KILL_30" at 100.0. When the callback reports
                // true, ObscuredPrefs gets the key "Achievement_D_Kill_30" with the value "Y";
                // when it reports false, nothing changes.
                case "Achievement_D_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_D_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_D_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_D_Kill_60", "Y");
                        }
                    });
                    break;
                // Each case makes exactly one platform call and at most one preference write.
                // Sending all eight E Kill names therefore means eight separate reports and up to
                // eight flags, one for each successful callback.
                case "Achievement_E_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_E_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_E_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_E_Kill_60", "Y");
                        }
                    });
                    break;
                // If the platform never calls back, the F flag is simply never written.
                // SendAchievement has already returned and keeps no record of pending reports, so
                // there is no timeout or cleanup here.
                case "Achievement_F_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_F_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_F_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_F_Kill_60", "Y");
                        }
                    });
                    break;
                // Because the flag is written only inside the callback, its presence means the
                // platform accepted a report for this name at some point. Its absence can mean the
                // name was never sent, Market was "S", or the report failed, and the key alone
                // can't tell these apart.
                case "Achievement_G_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_G_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_G_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_G_Kill_60", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_30", "Y");
                        }
                    });
                    break;
                // For "Achievement_H_Kill_40", the ID is "ACHIEVEMENT_ID_H_KILL_40". Only the
                // "Achievement_" prefix is replaced and the rest put in upper case, so the letter
                // and the number carry over unchanged.
                case "Achievement_H_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_H_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_H_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_H_Kill_60", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_50", "Y");
                        }
                    });
                    break;
                case "Achievement_I_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_I_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_I_Kill_60", "Y");
                        }
                    });
                    break;
                case "Achievement_Z_Kill_1":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_1", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_1", "Y");
                        }
                    });
                    break;
                case "Achievement_Z_Kill_5":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_5", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_5", "Y");
                        }
                    });
                    break;
                case "Achievement_Z_Kill_10":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_10", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_10", "Y");
                        }
                    });
                    break;
                case "Achievement_Z_Kill_20":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_20", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_20", "Y");
                        }
                    });
                    break;
                case "Achievement_Z_Kill_30":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_30", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_30", "Y");
                        }
                    });
                    break;
                case "Achievement_Z_Kill_40":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_40", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_40", "Y");
                        }
                    });
                    break;
                case "Achievement_Z_Kill_50":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_50", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_50", "Y");
                        }
                    });
                    break;
                // This is the last case. The switch has no default, so after this break, or after
                // any unmatched name, the method simply ends, and any stored result arrives later
                // through the callback.
                case "Achievement_Z_Kill_60":
                    Social.ReportProgress("ACHIEVEMENT_ID_Z_KILL_60", 100.0f, (bool success) => {
                        if (success)
                        {
                            ObscuredPrefs.SetString("Achievement_Z_Kill_60", "Y");
                        }
                    });
                    break;
            }
        }
    }
}

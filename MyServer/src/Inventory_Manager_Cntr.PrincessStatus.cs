/*
 * Drives the inventory's princess status panel, the shop toggle and the two-step discarding of
 * items. OpenPrincessStatusNext picks the next princess whose online flag in ObscuredPrefs reads
 * "Y" and passes her letter to OpenPrincessStatus. OpenPrincessStatus resets the panel through
 * ClosePrincessStatus, shows that princess's portrait and reopens the inventory, or posts a chat
 * line when she is not online. Discarding runs in two steps: Step_1 plays a sound and asks
 * System_Manager for a confirmation, and Step_2 turns the item into material count, deletes its
 * saved key and destroys its scene objects. Every sound and chat call reuses the shared arr list,
 * which is cleared before each message is built.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public partial class Inventory_Manager_Cntr : MonoBehaviour {

    /// <summary>
    /// Moves the panel to the next online princess in the cyclic order A, B, ... L, A. The search
    /// starts at the letter after InvPrincessType, wraps past L back to A, and stops just before
    /// the current letter, so the current princess is never chosen again. For example, if the
    /// current letter is "C", D and E are offline and F is online, the result is "F". If the
    /// current letter is "K", L is offline and A is online, the search wraps and the result is "A".
    /// </summary>
    public void OpenPrincessStatusNext() {

        // The princess item info window is closed first, so it does not stay open over a panel
        // that is switching to a different princess.
        CloseItemInfoWindow_Princess();

        // Stays empty when no other princess is online, or when InvPrincessType is not one of A to
        // L. The empty value is still passed on, and OpenPrincessStatus then reads the key
        // "Princess__Online_YN".
        string Next = string.Empty;

        // Each case checks the remaining letters in order and keeps the first one whose flag
        // equals "Y" exactly. Any other stored value, such as "N" or an empty string, counts as
        // offline.
        switch (InvPrincessType) {
            // A is the first letter, so its list runs straight through B to L and needs no
            // wrap-around.
            case "A": {
                    if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    }
                    break;
                }
            // From B onward, each list runs to L and then continues from A up to the letter just
            // before the current one.
            case "B": {
                    if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    }
                    break;
                }
            case "C": {
                    if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    }
                    break;
                }
            case "D": {
                    if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    }
                    break;
                }
            case "E": {
                    if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    }
                    break;
                }
            case "F": {
                    if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    }
                    break;
                }
            case "G": {
                    if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    }
                    break;
                }
            case "H": {
                    if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    }
                    break;
                }
            case "I": {
                    if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    }
                    break;
                }
            case "J": {
                    if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    } else if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    }
                    break;
                }
            case "K": {
                    if (ObscuredPrefs.GetString("Princess_L_Online_YN").Equals("Y")) {
                        Next = "L";
                    } else if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    }
                    break;
                }
            // L is the last letter, so its whole list is the wrap-around, from A through K.
            case "L": {
                    if (ObscuredPrefs.GetString("Princess_A_Online_YN").Equals("Y")) {
                        Next = "A";
                    } else if (ObscuredPrefs.GetString("Princess_B_Online_YN").Equals("Y")) {
                        Next = "B";
                    } else if (ObscuredPrefs.GetString("Princess_C_Online_YN").Equals("Y")) {
                        Next = "C";
                    } else if (ObscuredPrefs.GetString("Princess_D_Online_YN").Equals("Y")) {
                        Next = "D";
                    } else if (ObscuredPrefs.GetString("Princess_E_Online_YN").Equals("Y")) {
                        Next = "E";
                    } else if (ObscuredPrefs.GetString("Princess_F_Online_YN").Equals("Y")) {
                        Next = "F";
                    } else if (ObscuredPrefs.GetString("Princess_G_Online_YN").Equals("Y")) {
                        Next = "G";
                    } else if (ObscuredPrefs.GetString("Princess_H_Online_YN").Equals("Y")) {
                        Next = "H";
                    } else if (ObscuredPrefs.GetString("Princess_I_Online_YN").Equals("Y")) {
                        Next = "I";
                    } else if (ObscuredPrefs.GetString("Princess_J_Online_YN").Equals("Y")) {
                        Next = "J";
                    } else if (ObscuredPrefs.GetString("Princess_K_Online_YN").Equals("Y")) {
                        Next = "K";
                    }
                    break;
                }
        }

        // Called even when Next is empty. In that case OpenPrincessStatus usually takes its
        // offline branch and shows the online-only message.
        OpenPrincessStatus(Next);

    }


    /// <summary>
    /// Opens the status panel for one princess, given as a single letter. The panel is shown only
    /// when her online flag reads "Y". The skin button is set first, outside that check: it is
    /// shown for A through K and hidden for L or any other value.
    /// </summary>
    public void OpenPrincessStatus(string Princess_Type) {

        // Only A to K are listed, so for "L", an empty string or any other value the Button_Skin
        // child is deactivated. ClosePrincessStatus does not touch this button, so this setting
        // survives the reset that follows.
        if (Princess_Type.Equals("A") || Princess_Type.Equals("B") || Princess_Type.Equals("C") || Princess_Type.Equals("D") || Princess_Type.Equals("E") || Princess_Type.Equals("F") || Princess_Type.Equals("G") || Princess_Type.Equals("H") || Princess_Type.Equals("I") || Princess_Type.Equals("J") || Princess_Type.Equals("K")) {
            InvPrincess.transform.Find("Button_Skin").gameObject.SetActive(true);
        } else {
            InvPrincess.transform.Find("Button_Skin").gameObject.SetActive(false);
        }

        // The key is built from the letter, for example "C" gives "Princess_C_Online_YN".
        // Everything below runs only for an online princess.
        if (ObscuredPrefs.GetString("Princess_" + Princess_Type + "_Online_YN").Equals("Y")) {

            //공용초기화
            InitBeforeStat();

            //클릭 사운드
            arr.Clear();
            // The clip name is built from the letter, so each princess plays her own click sound,
            // for example "PrincessClick_C".
            arr.Add("PrincessClick_" + Princess_Type);
            // arr was cleared on the line above, so the sound manager receives a list holding only
            // this clip name.
            UI_Sound_Manager.SendMessage("CallClip", arr);

            //공용
            ClosePrincessStatus();

            //Portrait 세팅
            GameObject InvPortrait = CanvasInv.transform.Find("Portrait").gameObject;

            // Every portrait child is hidden first, so only the selected princess's portrait
            // remains visible after the next steps.
            for (int i = 0; i < InvPortrait.transform.childCount; i++) {
                InvPortrait.transform.GetChild(i).gameObject.SetActive(false);
            }

            // Used only to build the sprite resource paths below.
            string Princess_Name = "Princess_" + Princess_Type;

            // Picks the portrait child whose name matches the letter.
            GameObject PortraitBase = CanvasInv.transform.Find("Portrait").Find("Princess_" + Princess_Type).gameObject;

            if (PortraitBase != null) {
                PortraitBase.SetActive(true);
            }

            // The face is a child of the base portrait, so the two are found and shown as a pair.
            GameObject PortraitFace = CanvasInv.transform.Find("Portrait").Find("Princess_" + Princess_Type).Find("Face").gameObject;

            if (PortraitFace != null) {
                PortraitFace.SetActive(true);
            }

            // Sprites are loaded only when the base image has none yet, so the first open of each
            // princess loads from Resources and later opens reuse the assigned sprites. For the
            // letter "C", the paths are "Sprite/Princess/Portrait/Princess_C_Idle" for the base
            // and "…_Basic" for the face.
            if (PortraitBase != null && PortraitBase.GetComponent<Image>().sprite == null) {
                PortraitBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Princess/Portrait/" + Princess_Name + "_Idle");
                // Tied to the same check as the base sprite. A face whose base already has a
                // sprite is left unchanged.
                PortraitFace.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Princess/Portrait/" + Princess_Name + "_Basic");
            }

            // The Portrait container must be shown again here because ClosePrincessStatus, called
            // earlier in this method, deactivated it.
            CanvasInv.transform.Find("Portrait").gameObject.SetActive(true);

            // Runs after the reset in ClosePrincessStatus, so the values it fills are not cleared
            // again in this call.
            LoadPrincessStatus(Princess_Type);

            // Turned back on after ClosePrincessStatus deactivated it. Blur is re-evaluated once
            // the panel and the inventory are open.
            InvPrincess.SetActive(true);

            // Reopens the inventory that ClosePrincessStatus closed with CloseInventory("N").
            OpenInventory();

            CheckBlur();

            // If the item info window is open for an inventory slot (its SlotName contains
            // "Inv_"), it is opened again now that the princess panel is active.
            // ClosePrincessStatus hid that window's equip and unequip buttons earlier in this
            // call.
            if (ItemInfoItem != null) {
                if (ItemInfoItem.GetComponent<Item_Cntr>().SlotName.IndexOf("Inv_") != -1) {
                    if (CanvasItemInfo.transform.Find("ItemInfoWindow").gameObject.activeSelf) {
                        ItemInfoItem.GetComponent<Item_Cntr>().OpenItemInfoWindow("Item");
                    }
                }
            }
        } else {
            // Offline branch: the panel is not touched, and a chat line is sent instead.
            arr.Clear();
            // The chat message is one pipe-separated string of Character, Face and Text fields. It
            // always uses Princess_A with the Basic face, and the text is localized through LC
            // under the key ONLINE_ONLY_CHECK.
            arr.Add("Character:Princess_A|Face:Basic|Text:" + LC.GetText("ONLINE_ONLY_CHECK"));
            // The chat manager receives arr through SendMessage, so the list must hold only this
            // one entry at this point.
            Chat_Manager.SendMessage("Say", arr);
        }
    }

    /// <summary>
    /// Button handler that forwards to ClosePrincessStatus, so one shared routine handles both
    /// closing by the player and the reset inside OpenPrincessStatus.
    /// </summary>
    public void ButtonClick_ClosePrincessStatus() {
        ClosePrincessStatus();
    }

    /// <summary>
    /// Tears down the princess panel: hides the panel and the portrait, closes the inventory and
    /// the side windows, removes the item objects created under the panel, and clears
    /// InvPrincessType. OpenPrincessStatus calls this as a reset before it rebuilds the panel, so
    /// anything done here runs on every switch between princesses too.
    /// </summary>
    public void ClosePrincessStatus() {
        // Cleared before the other steps and again at the end, so the closing calls in between and
        // any code they trigger see no princess selected.
        InvPrincessType = string.Empty;
        InvPrincess.SetActive(false);
        // Runs after the panel is hidden, so the blur check sees the panel as closed.
        CheckBlur();
        CanvasInv.transform.Find("Portrait").gameObject.SetActive(false);
        CloseInventory("N");
        CloseSetApplyInfoWindow();
        CloseSkillWindow();
        CloseSkinInfoWIndow();

        // Only children tagged "Item" are removed, and all other panel children are kept. Unity's
        // Destroy takes effect at the end of the frame, so childCount and the child indices stay
        // stable while this loop runs.
        for (int i = 0; i < InvPrincess.transform.childCount; i++) {
            if (InvPrincess.transform.GetChild(i).gameObject.tag.Equals("Item")) {
                Destroy(InvPrincess.transform.GetChild(i).gameObject);
            }
        }

        // The two checks are independent. A SlotName containing "InvPrincess" closes the info
        // window entirely. A SlotName containing "Inv_" keeps the window but hides its equip and
        // unequip buttons while no princess panel is open.
        if (ItemInfoItem != null) {
            if (ItemInfoItem.GetComponent<Item_Cntr>().SlotName.IndexOf("InvPrincess") != -1) {
                CloseItemInfoWindow();
            }
            if (ItemInfoItem.GetComponent<Item_Cntr>().SlotName.IndexOf("Inv_") != -1) {
                CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_Equip").gameObject.SetActive(false);
                CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_UnEquip").gameObject.SetActive(false);
            }
        }

        InvPrincessType = string.Empty;

        // Runs last, once the panel state has been cleared.
        UnShowSameTypeItem();

    }

    //인벤토리 상점 버튼 클릭
    public void OpenShop() {

        // Acts as a toggle: when the Shop object under CanvasShop is already active it is closed,
        // otherwise it is opened. GameObject.Find only returns active objects, so CanvasShop
        // itself must be active.
        if (GameObject.Find("CanvasShop").transform.Find("Shop").gameObject.activeSelf) {
            CloseShop();
        } else {
            //사운드 플레이
            arr.Clear();
            // The open sound goes through Sound_Manager, while the princess and item sounds in
            // this class go through UI_Sound_Manager.
            arr.Add("ShopOpen");
            Sound_Manager.SendMessage("CallClip", arr);

            GameObject.Find("CanvasShop").transform.Find("Shop").gameObject.SetActive(true);
        }
    }

    //인벤토리 상점 X 클릭
    public void CloseShop() {
        //사운드 플레이
        arr.Clear();
        // CloseShop plays its close sound whether the shop was open or not, so every call,
        // including the toggle path in OpenShop, plays it.
        arr.Add("ShopClose");
        Sound_Manager.SendMessage("CallClip", arr);

        GameObject.Find("CanvasShop").transform.Find("Shop").gameObject.SetActive(false);
    }

    //아이템 버리기 단계1
    public void ThrowItem_Step_1() {

        //사운드 플레이
        arr.Clear();
        // Only a click sound and the confirmation request happen here; nothing is removed yet.
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // The string "ThrowItem" is passed to System_Manager's OpenConfirmCommon to name this
        // action. The removal itself is done in ThrowItem_Step_2.
        System_Manager.SendMessage("OpenConfirmCommon", "ThrowItem");
    }

    //아이템 버리기 단계2
    public void ThrowItem_Step_2() {

        // Discards the item in ItemInfoSlot. The order matters: ItemInfoSlot is read for the item
        // info, then for the saved key to delete, then to match scene objects, and it is set to
        // null only at the end.
        arr.Clear();
        arr.Add("Trash");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        //버릴창을 닫고
        CanvasItemInfo.transform.Find("ItemInfoWindow").gameObject.SetActive(false);

        // The item data is read before the slot's saved key is deleted.
        Item InventoryItem = ItemInfoSlot.GetComponent<Slot_Cntr>().GetItemInfo();
        //버리다
        ObscuredPrefs.SetInt("Material_Count_" + InventoryItem.SetNo, ObscuredPrefs.GetInt("Material_Count_" + InventoryItem.SetNo) + ((InventoryItem.UpgradeLevel + 1) * 1));
        // Removes the saved item stored under the slot's own name, which clears the slot's
        // persisted contents.
        ObscuredPrefs.DeleteKey(ItemInfoSlot.GetComponent<Slot_Cntr>().SlotName);

        //아이템 태그 오브젝트를 모두 가져오는데
        GameObject[] InventoryItems = GameObject.FindGameObjectsWithTag("Item");

        //반복문을 돌려서
        for (int i = 0; i < InventoryItems.Length; i++) {
            //슬롯이 같으면
            if (InventoryItems[i].GetComponent<Item_Cntr>().Slot.Equals(ItemInfoSlot)) {
                //삭제
                Destroy(InventoryItems[i]);
            }
        }

        // Cleared only after every step that dereferences it has run.
        ItemInfoSlot = null;
    }

    //전탑 아이템 버리기 단계1
    public void ThrowItem_Princess_Step_1() {

        //사운드 플레이
        arr.Clear();
        // Same as ThrowItem_Step_1, but for an item shown in the princess item info window.
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // Uses the confirmation name "ThrowItem_Princess", so the confirmation can tell this
        // discard apart from the plain inventory one.
        System_Manager.SendMessage("OpenConfirmCommon", "ThrowItem_Princess");
    }

    //전탑 아이템 버리기 단계2
    public void ThrowItem_Princess_Step_2() {

        // Mirrors ThrowItem_Step_2, but works on ItemInfoSlot_Princess and closes
        // ItemInfoWindow_Princess.
        arr.Clear();
        arr.Add("Trash");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        //버릴창을 닫고
        CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").gameObject.SetActive(false);

        // Read before the slot's key is deleted.
        Item InventoryPrincessItem = ItemInfoSlot_Princess.GetComponent<Slot_Cntr>().GetItemInfo();
        //버리다
        ObscuredPrefs.SetInt("Material_Count_" + InventoryPrincessItem.SetNo, ObscuredPrefs.GetInt("Material_Count_" + InventoryPrincessItem.SetNo) + ((InventoryPrincessItem.UpgradeLevel + 1) * 1));
        // Deletes the saved entry named by the princess slot's SlotName.
        ObscuredPrefs.DeleteKey(ItemInfoSlot_Princess.GetComponent<Slot_Cntr>().SlotName);

        //아이템 태그 오브젝트를 모두 가져오는데
        GameObject[] InventoryPrincessItems = GameObject.FindGameObjectsWithTag("Item");

        //반복문을 돌려서
        for (int i = 0; i < InventoryPrincessItems.Length; i++) {
            //슬롯이 같으면
            if (InventoryPrincessItems[i].GetComponent<Item_Cntr>().Slot.Equals(ItemInfoSlot_Princess)) {
                //삭제
                Destroy(InventoryPrincessItems[i]);
            }
        }

        // Cleared last, after every earlier step that reads ItemInfoSlot_Princess has run.
        ItemInfoSlot_Princess = null;

    }

}

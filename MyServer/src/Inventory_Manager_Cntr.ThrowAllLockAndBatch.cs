/*
 * Handles inventory actions for one part of this controller: discarding unlocked items in bulk by
 * rarity, setting lock and new flags on the item shown in an info window, closing info windows,
 * building the princess placement panel, and the checks and transition for entering a dungeon.
 * Item and slot state lives in ObscuredPrefs as '|'-separated 'key:value' records under keys such
 * as Inv_<n> and InvBatchPrincess_<n>. Methods edit those records, either by splitting them or by
 * string replacement, and then update the on-screen objects by destroying, refreshing or creating
 * them. UI sounds are requested through the shared arr list via SendMessage. Entering a dungeon
 * takes two steps: EnterDungeon validates the party and starts the fades, and Invoke_EnterDungeon,
 * scheduled 3 s later, changes the scene.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;
using System.Security;
using System.Security.Cryptography;

using DG.Tweening;

using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine.SceneManagement;

using UnityEngine.UI;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Plays a click and asks System_Manager to open the shared confirm dialog with the "ThrowAll"
    /// tag. No item is touched here; ThrowAll_Step_2 does the removal.
    /// </summary>
    public void ThrowAll_Step_1()
    {
        // arr is a field shared by every sound and chat call in this class, so it is cleared
        // first; otherwise CallClip would receive entries left over from an earlier call.
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        System_Manager.SendMessage("OpenConfirmCommon", "ThrowAll");
    }

    public void InvenToggle()
    {
        arr.Clear();

        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // The save is deferred 0.1 s through Invoke instead of being called directly, so
        // SaveTrashToggle reads the toggles as they stand at that later moment rather than during
        // this handler.
        Invoke("SaveTrashToggle", 0.1f); 
    }

    /// <summary>
    /// Stores each of the six rarity toggles under the TrashAll panel as "Y" or "N" in a key of the
    /// form Trash_&lt;Level&gt;_YN. All six keys are rewritten on each call, so the stored set
    /// reflects the toggles together. ThrowAll_Step_2 reads the toggles themselves, not these keys.
    /// </summary>
    public void SaveTrashToggle()
    {
        if (InvCommon.transform.Find("TrashAll").Find("Toggle_Normal").GetComponent<Toggle>().isOn)
            ObscuredPrefs.SetString("Trash_Normal_YN", "Y");
        else
            ObscuredPrefs.SetString("Trash_Normal_YN", "N");

        if (InvCommon.transform.Find("TrashAll").Find("Toggle_Magic").GetComponent<Toggle>().isOn)
            ObscuredPrefs.SetString("Trash_Magic_YN", "Y");
        else
            ObscuredPrefs.SetString("Trash_Magic_YN", "N");

        if (InvCommon.transform.Find("TrashAll").Find("Toggle_Rare").GetComponent<Toggle>().isOn)
            ObscuredPrefs.SetString("Trash_Rare_YN", "Y");
        else
            ObscuredPrefs.SetString("Trash_Rare_YN", "N");

        if (InvCommon.transform.Find("TrashAll").Find("Toggle_Epic").GetComponent<Toggle>().isOn)
            ObscuredPrefs.SetString("Trash_Epic_YN", "Y");
        else
            ObscuredPrefs.SetString("Trash_Epic_YN", "N");

        if (InvCommon.transform.Find("TrashAll").Find("Toggle_Legend").GetComponent<Toggle>().isOn)
            ObscuredPrefs.SetString("Trash_Legend_YN", "Y");
        else
            ObscuredPrefs.SetString("Trash_Legend_YN", "N");

        if (InvCommon.transform.Find("TrashAll").Find("Toggle_Artifact").GetComponent<Toggle>().isOn)
            ObscuredPrefs.SetString("Trash_Artifact_YN", "Y");
        else
            ObscuredPrefs.SetString("Trash_Artifact_YN", "N");
    }

    /// <summary>
    /// Discards each unlocked common inventory item whose class matches a checked rarity toggle.
    /// Each match adds to a material count and loses its stored record; afterwards the matching
    /// on-screen object is destroyed.
    /// </summary>
    public void ThrowAll_Step_2()
    {
        arr.Clear();
        arr.Add("Trash");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // ar_Lvl collects the checked rarity names and ar_Slot collects the slot keys that get
        // deleted, which are used later to find the matching scene objects. With no toggle
        // checked, ar_Lvl stays empty and nothing is discarded.
        ArrayList ar_Lvl = new ArrayList();
        ArrayList ar_Slot = new ArrayList();
        string type = string.Empty;

        if(InvCommon.transform.Find("TrashAll").Find("Toggle_Normal").GetComponent<Toggle>().isOn)
            ar_Lvl.Add("Normal");
        if(InvCommon.transform.Find("TrashAll").Find("Toggle_Magic").GetComponent<Toggle>().isOn)
            ar_Lvl.Add("Magic");
        if(InvCommon.transform.Find("TrashAll").Find("Toggle_Rare").GetComponent<Toggle>().isOn)
            ar_Lvl.Add("Rare");
        if(InvCommon.transform.Find("TrashAll").Find("Toggle_Epic").GetComponent<Toggle>().isOn)
            ar_Lvl.Add("Epic");
        if(InvCommon.transform.Find("TrashAll").Find("Toggle_Legend").GetComponent<Toggle>().isOn)
            ar_Lvl.Add("Legend");
        if(InvCommon.transform.Find("TrashAll").Find("Toggle_Artifact").GetComponent<Toggle>().isOn)
            ar_Lvl.Add("Artifact");

        string value;

        // Slots are numbered from 1, so the bound is InvCommonSize + 1. With InvCommonSize 30, the
        // keys read are Inv_1 to Inv_30.
        for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++)
        {
            value = ObscuredPrefs.GetString("Inv_" + i);
            // An empty slot yields a single empty entry whose name matches no case, so it is
            // skipped without split[1] ever being read.
            string[] values = value.Split('|');

            for (int j = 0; j < values.Length; j++)
            {
                string[] split = values[j].Split(':');
                switch (split[0])
                {
                    // type is set only here, so the Class entry has to come before Lock_YN in the
                    // record for the lock check to compare against this slot's class. An empty
                    // class value leaves type unchanged.
                    case "Class":
                        if(!split[1].Equals(string.Empty))
                            type = split[1];
                        
                        break;
                    case "Lock_YN":
                        // Anything other than "Y" counts as unlocked, including an empty value, so
                        // only slots explicitly locked with "Y" are kept.
                        if (!split[1].Equals("Y"))
                        {
                            // ar_Lvl holds each rarity name once, so at most one k matches, and a
                            // slot is credited and deleted at most once.
                            for (int k = 0; k < ar_Lvl.Count; k++)
                            {
                                if (type.Equals(ar_Lvl[k].ToString()))
                                {
                                    Slot_Cntr sc = new Slot_Cntr();
                                    sc.SlotName = "Inv_" + i;

                                    // The material count for the item's SetNo grows by
                                    // UpgradeLevel + 1. For example, an item at upgrade level 3
                                    // with SetNo 5 adds 4 to Material_Count_5. GetItemInfo is
                                    // called while the slot's record still exists, before the
                                    // DeleteKey below.
                                    ObscuredPrefs.SetInt("Material_Count_" 
                                                            + sc.GetItemInfo().SetNo, 
                                                            ObscuredPrefs.GetInt("Material_Count_" 
                                                                + sc.GetItemInfo().SetNo) 
                                                                + (sc.GetItemInfo().UpgradeLevel + 1));

                                    ObscuredPrefs.DeleteKey("Inv_" + i);
                                    ar_Slot.Add("Inv_" + i);
                                }
                            }
                        }
                        break;
                }
            }
        }

        // Scene objects are matched by slot name after their stored records are gone. Each
        // Item-tagged object is expected to carry an Item_Cntr, and each one whose SlotName is in
        // ar_Slot is destroyed.
        GameObject[] items = GameObject.FindGameObjectsWithTag("Item");

        for (int i = 0; i < items.Length; i++)
        {
            for (int j = 0; j < ar_Slot.Count; j++)
            {
                if (items[i].GetComponent<Item_Cntr>().SlotName.Equals(ar_Slot[j].ToString()))
                {
                    Destroy(items[i]);
                }
            }
        }

        // An extra Trash clip plays only when at least one slot was removed; if nothing was
        // discarded, only the clip at the start is heard.
        if (ar_Slot.Count > 0)
        {
            arr.Clear();
            arr.Add("Trash");
            UI_Sound_Manager.SendMessage("CallClip", arr);
        }
    }

    /// <summary>
    /// Adds the close click sound in front of CloseItemInfoWindow, which itself plays no sound.
    /// </summary>
    public void ButtonClick_CloseItemInfoWindow()
    {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        CloseItemInfoWindow();
    }

    /// <summary>
    /// Hides the item info window and calls UnShowEquipSlot. It also closes the princess and skin
    /// windows, so one call dismisses every info window.
    /// </summary>
    public void CloseItemInfoWindow()
    {
        CanvasItemInfo.transform.Find("ItemInfoWindow").gameObject.SetActive(false);
        UnShowEquipSlot();

        CloseItemInfoWindow_Princess();

        // SkinInfoWindow is looked up before use because Find returns null when the child is
        // absent. It is deactivated only when it is currently active.
        if (CanvasItemInfo.transform.Find("SkinInfoWindow") != null)
        {
            if (CanvasItemInfo.transform.Find("SkinInfoWindow").gameObject.activeSelf)
                CanvasItemInfo.transform.Find("SkinInfoWindow").gameObject.SetActive(false);
        }
    }

    public void ButtonClick_CloseItemInfoWindow_Princess()
    {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);
        CloseItemInfoWindow_Princess();
    }

    public void CloseItemInfoWindow_Princess()
    {
        // The princess window may not exist under CanvasItemInfo, so the result of Find is checked
        // for null before deactivating it.
        if (CanvasItemInfo.transform.Find("ItemInfoWindow_Princess") != null)
        {
            CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Marks the item shown in ItemInfoWindow as locked by editing its stored record. It then swaps
    /// the lock buttons and hides the throw button, so a locked item cannot be thrown from this
    /// window.
    /// </summary>
    public void LockOnItem()
    {
        arr.Clear();
        arr.Add("LockOn");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        string value = ObscuredPrefs.GetString(ItemInfoSlot.GetComponent<Slot_Cntr>().SlotName);

        // Both an empty value and "N" become "Y"; a record already holding "Lock_YN:Y|" is left
        // unchanged. The match includes the trailing '|', so Lock_YN must not be the last field of
        // the record, or nothing is replaced. For example, "Class:Rare|Lock_YN:|" becomes
        // "Class:Rare|Lock_YN:Y|".
        value = value.Replace("Lock_YN:|", "Lock_YN:Y|");
        value = value.Replace("Lock_YN:N|", "Lock_YN:Y|");

        ObscuredPrefs.SetString(ItemInfoSlot.GetComponent<Slot_Cntr>().SlotName, value);

        CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_Lock_Off").gameObject.SetActive(false);
        CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_Lock_On").gameObject.SetActive(true);
        CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_ThrowItem").gameObject.SetActive(false);

        // The item object redraws from the updated record. When it sits under an InvPrincess
        // container, the princess panel for InvPrincessType is rebuilt too, so the panel shows the
        // new lock state.
        ItemInfoItem.GetComponent<Item_Cntr>().UpdateInfo();

        if (ItemInfoItem.transform.parent.gameObject.name.IndexOf("InvPrincess") != -1)
        {
            ShowPrincessInfo(InvPrincessType);
        }
    }

    /// <summary>
    /// Same steps as LockOnItem, but applied to ItemInfoSlot_Princess, ItemInfoItem_Princess and
    /// the buttons of ItemInfoWindow_Princess.
    /// </summary>
    public void LockOnItem_Princess()
    {
        arr.Clear();
        arr.Add("LockOn");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        string value = ObscuredPrefs.GetString(ItemInfoSlot_Princess.GetComponent<Slot_Cntr>().SlotName);

        value = value.Replace("Lock_YN:|", "Lock_YN:Y|");
        value = value.Replace("Lock_YN:N|", "Lock_YN:Y|");

        ObscuredPrefs.SetString(ItemInfoSlot_Princess.GetComponent<Slot_Cntr>().SlotName, value);

        CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").Find("Button_Lock_Off").gameObject.SetActive(false);
        CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").Find("Button_Lock_On").gameObject.SetActive(true);
        CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").Find("Button_ThrowItem").gameObject.SetActive(false);

        ItemInfoItem_Princess.GetComponent<Item_Cntr>().UpdateInfo();

        if (ItemInfoItem_Princess.transform.parent.gameObject.name.IndexOf("InvPrincess") != -1)
        {
            ShowPrincessInfo(InvPrincessType);
        }
    }

    /// <summary>
    /// Clears the new flag of the item in ItemInfoWindow using the same replace pattern as locking,
    /// mapping an empty value or "Y" to "N", and hides the throw button. Unlike the lock methods,
    /// it plays no sound.
    /// </summary>
    public void NotNew()
    {
        string value = ObscuredPrefs.GetString(ItemInfoSlot.GetComponent<Slot_Cntr>().SlotName);

        value = value.Replace("New_YN:|", "New_YN:N|");
        value = value.Replace("New_YN:Y|", "New_YN:N|");
        ObscuredPrefs.SetString(ItemInfoSlot.GetComponent<Slot_Cntr>().SlotName, value);

        CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_ThrowItem").gameObject.SetActive(false);
        ItemInfoItem.GetComponent<Item_Cntr>().UpdateInfo();
    }

    /// <summary>
    /// Reverses LockOnItem: an empty value or "Y" becomes "N", the lock buttons swap back, and the
    /// throw button is shown again.
    /// </summary>
    public void LockOffItem()
    {
        arr.Clear();
        arr.Add("LockOff");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        string value = ObscuredPrefs.GetString(ItemInfoSlot.GetComponent<Slot_Cntr>().SlotName);

        value = value.Replace("Lock_YN:|", "Lock_YN:N|");
        value = value.Replace("Lock_YN:Y|", "Lock_YN:N|");

        ObscuredPrefs.SetString(ItemInfoSlot.GetComponent<Slot_Cntr>().SlotName, value);

        CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_Lock_Off").gameObject.SetActive(true);
        CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_Lock_On").gameObject.SetActive(false);
        CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Button_ThrowItem").gameObject.SetActive(true);

        ItemInfoItem.GetComponent<Item_Cntr>().UpdateInfo();

        if (ItemInfoItem.transform.parent.gameObject.name.IndexOf("InvPrincess") != -1)
        {
            ShowPrincessInfo(InvPrincessType);
        }
    }

    /// <summary>
    /// Mirrors LockOffItem for the princess info window and its slot and item fields.
    /// </summary>
    public void LockOffItem_Princess()
    {
        arr.Clear();
        arr.Add("LockOff");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        string value = ObscuredPrefs.GetString(ItemInfoSlot_Princess.GetComponent<Slot_Cntr>().SlotName);

        value = value.Replace("Lock_YN:|", "Lock_YN:N|");
        value = value.Replace("Lock_YN:Y|", "Lock_YN:N|");

        ObscuredPrefs.SetString(ItemInfoSlot_Princess.GetComponent<Slot_Cntr>().SlotName, value);

        CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").Find("Button_Lock_Off").gameObject.SetActive(true);
        CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").Find("Button_Lock_On").gameObject.SetActive(false);
        CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").Find("Button_ThrowItem").gameObject.SetActive(true);

        ItemInfoItem_Princess.GetComponent<Item_Cntr>().UpdateInfo();

        if (ItemInfoItem_Princess.transform.parent.gameObject.name.IndexOf("InvPrincess") != -1)
        {
            ShowPrincessInfo(InvPrincessType);
        }
    }

    /// <summary>
    /// CloseBatch runs first, so princess objects from an earlier opening are destroyed before
    /// LoadInvBatch creates new ones; otherwise each reopening would stack duplicates. It also
    /// plays the close click.
    /// </summary>
    public void OpenBatch()
    {
        CloseBatch();

        // The BatchClose child is shown only while Chapter is 0; any other chapter hides it.
        if (ObscuredPrefs.GetInt("Chapter").Equals(0))
            InvBatch.transform.Find("BatchClose").gameObject.SetActive(true);
        else
            InvBatch.transform.Find("BatchClose").gameObject.SetActive(false);
        
        InvBatch.SetActive(true);
        CheckBlur();

        LoadInvBatch();
    }

    public void CloseBatch()
    {
        arr.Clear();
        arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        InvBatch.SetActive(false);
        CheckBlur();

        // Unity defers Destroy to the end of the frame, so childCount and the child indices stay
        // stable while this loop runs. Only children tagged Item are removed.
        for (int i = 0; i < InvBatch.transform.childCount; i++)
        {
            if (InvBatch.transform.GetChild(i).gameObject.tag.Equals("Item"))
            {
                Destroy(InvBatch.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Builds the placement panel in two passes over the stored records. The first covers battle
    /// slots InvBatchPrincess_Battle_1 to _10, the second covers reserve slots InvBatchPrincess_1
    /// to InvBatchSize. Each record's Type2 value names a princess and is used to build her sprite
    /// path.
    /// </summary>
    private void LoadInvBatch()
    {
        string value;
        GameObject gItem;

        for (int i = 1; i < 11; i++)
        {
            value = ObscuredPrefs.GetString("InvBatchPrincess_Battle_" + i);
            string[] values = value.Split('|');

            for (int j = 0; j < values.Length; j++)
            {
                string[] split = values[j].Split(':');
                switch (split[0])
                {
                    case "Type2":
                        if (!split[1].Equals(string.Empty))
                        {
                            // Sprite choice: with a skin number above 0, the path is
                            // Princess_<Type2>_Skin_<n>, for example Princess_C_Skin_2; otherwise
                            // it is Princess_<Type2>.
                            gItem = Instantiate(Resources.Load<GameObject>("Prefab/Item/Princess"));

                            if (ObscuredPrefs.GetString("Princess_" + split[1] + "_Online_YN").Equals("Y"))
                            {
                                if (ObscuredPrefs.GetInt("Princess_" + split[1] + "_Skin") > 0)
                                    gItem.transform.Find("Img_Item").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/Princess_" + split[1] + "_Skin_" + ObscuredPrefs.GetInt("Princess_" + split[1] + "_Skin"));
                                else
                                    gItem.transform.Find("Img_Item").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/Princess_" + split[1]);
                                
                                // Assigning transform.parent keeps the world transform. The
                                // position is then taken from the scene object named after the
                                // slot, and the local scale is reset to 1.
                                gItem.transform.parent = InvBatch.transform;

                                gItem.transform.position = GameObject.Find("InvBatchPrincess_Battle_" + i).transform.position;
                                gItem.transform.localScale = new Vector3(1f, 1f, 1f);
                                gItem.GetComponent<Item_Cntr>().Slot = GameObject.Find("InvBatchPrincess_Battle_" + i);
                                gItem.GetComponent<Item_Cntr>().SlotName = "InvBatchPrincess_Battle_" + i;
                                // Instantiate appends "(Clone)" to the name; it is removed so the
                                // object carries the plain prefab name.
                                gItem.name = gItem.name.Replace("(Clone)", string.Empty);

                            }
                            else
                            {
                                // A battle slot holding a princess whose Online_YN is not "Y" is
                                // emptied, and the princess moves to the first empty reserve slot.
                                // For example, with reserve slots 1 and 2 filled and 3 empty,
                                // princess C offline gives batchCnt = 3, and
                                // "Type1:Princess|Type2:C|Type3:Sniper" is written to
                                // InvBatchPrincess_3.
                                ObscuredPrefs.DeleteKey("InvBatchPrincess_Battle_" + i);

                                // batchCnt starts at 0 and stays 0 when every reserve slot is
                                // filled; in that case the record is written under
                                // InvBatchPrincess_0.
                                int batchCnt = 0;
                                for (int a = 1; a < Data_Manager_Cntr.InvBatchSize + 1; a++)
                                {
                                    if (ObscuredPrefs.GetString("InvBatchPrincess_" + a).Equals(string.Empty))
                                    {
                                        batchCnt = a;
                                        break;
                                    }
                                }

                                // The record is rebuilt from a fixed table keyed by the Type2
                                // letter. A letter outside A to L writes nothing, so the princess
                                // leaves the battle slot without getting a reserve entry.
                                switch (split[1])
                                {
                                    case "A":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:A|Type3:BigSword");
                                        break;

                                    case "B":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:B|Type3:Sword");
                                        break;

                                    case "C":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:C|Type3:Sniper");
                                        break;

                                    case "D":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:D|Type3:Scythe");
                                        break;

                                    case "E":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:E|Type3:Axe");
                                        break;

                                    case "F":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:F|Type3:Hammer");
                                        break;

                                    case "G":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:G|Type3:Shield");
                                        break;

                                    case "H":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:H|Type3:Staff");
                                        break;

                                    case "I":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:I|Type3:WhiteMagic");
                                        break;

                                    case "J":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:J|Type3:DoubleSword");
                                        break;

                                    case "K":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:K|Type3:DoubleGun");
                                        break;

                                    case "L":
                                        ObscuredPrefs.SetString("InvBatchPrincess_" + batchCnt, "Type1:Princess|Type2:L|Type3:Lancer");
                                        break;
                                }
                            }
                        }

                        break;
                }
            }
        }

        // This second pass runs after the first, so a princess just moved out of a battle slot is
        // drawn here in her reserve slot.
        for (int i = 1; i < Data_Manager_Cntr.InvBatchSize + 1; i++)
        {
            value = ObscuredPrefs.GetString("InvBatchPrincess_" + i);
            string[] values = value.Split('|');

            for (int j = 0; j < values.Length; j++)
            {
                string[] split = values[j].Split(':');
                switch (split[0])
                {
                    case "Type2":
                        if (!split[1].Equals(string.Empty))
                        {
                            gItem = Instantiate(Resources.Load<GameObject>("Prefab/Item/Princess"));

                            // Reserve slots also show princesses that are not online, using the
                            // Princess_<Type2>_Off sprite instead of leaving them out.
                            if (ObscuredPrefs.GetString("Princess_" + split[1] + "_Online_YN").Equals("Y"))
                            {
                                if (ObscuredPrefs.GetInt("Princess_" + split[1] + "_Skin") > 0)
                                    gItem.transform.Find("Img_Item").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/Princess_" + split[1] + "_Skin_" + ObscuredPrefs.GetInt("Princess_" + split[1] + "_Skin"));
                                else
                                    gItem.transform.Find("Img_Item").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/Princess_" + split[1]);
                            }
                            else
                                gItem.transform.Find("Img_Item").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Princess/Princess_" + split[1] + "_Off");

                            gItem.transform.parent = InvBatch.transform;

                            gItem.transform.position = GameObject.Find("InvBatchPrincess_" + i).transform.position;
                            gItem.transform.localScale = new Vector3(1f, 1f, 1f);
                            gItem.GetComponent<Item_Cntr>().Slot = GameObject.Find("InvBatchPrincess_" + i);
                            gItem.GetComponent<Item_Cntr>().SlotName = "InvBatchPrincess_" + i;
                            gItem.name = gItem.name.Replace("(Clone)", string.Empty);
                        }

                        break;
                }
            }
        }
    }

    /// <summary>
    /// Validates the chosen dungeon and party, then starts the exit transition. The actual scene
    /// change happens in Invoke_EnterDungeon 3 s later.
    /// </summary>
    public void EnterDungeon()
    {
        // The CanvasMain Black image blocks input while the checks run. Each early return sets
        // raycastTarget back to false, so the screen accepts input again.
        GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().raycastTarget = true;

        // Without a DungeonType, the start princess says SELECT_TARGET_DUNGEON through
        // Chat_Manager and nothing else happens.
        if (ObscuredPrefs.GetString("DungeonType").Equals(string.Empty))
        {
            arr.Clear();
            arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("SELECT_TARGET_DUNGEON"));
            Chat_Manager.SendMessage("Say", arr);
            GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().raycastTarget = false;

            return;
        }

        // Chapter 0 needs at least one of battle slots 1 to 3 filled. Chapter 1 also needs one of
        // slots 6 to 8 filled, and its messages use the "A - " and "B - " prefixes. Any other
        // DungeonChapter value skips these checks.
        if (ObscuredPrefs.GetInt("DungeonChapter").Equals(0))
        {
            if (ObscuredPrefs.GetString("InvBatchPrincess_Battle_1").Equals(string.Empty) 
                && ObscuredPrefs.GetString("InvBatchPrincess_Battle_2").Equals(string.Empty)
                && ObscuredPrefs.GetString("InvBatchPrincess_Battle_3").Equals(string.Empty))
            {
                arr.Clear();
                arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:A - " + LC.GetText("JUST_ONE_MELEE_NEED"));
                Chat_Manager.SendMessage("Say", arr);
                GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().raycastTarget = false;

                return;
            }
        }
        else if (ObscuredPrefs.GetInt("DungeonChapter").Equals(1))
        {
            if (ObscuredPrefs.GetString("InvBatchPrincess_Battle_1").Equals(string.Empty)
                && ObscuredPrefs.GetString("InvBatchPrincess_Battle_2").Equals(string.Empty)
                && ObscuredPrefs.GetString("InvBatchPrincess_Battle_3").Equals(string.Empty))
            {
                arr.Clear();
                arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:A - " + LC.GetText("JUST_ONE_MELEE_NEED"));
                Chat_Manager.SendMessage("Say", arr);
                GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().raycastTarget = false;

                return;
            }

            if (ObscuredPrefs.GetString("InvBatchPrincess_Battle_6").Equals(string.Empty)
                && ObscuredPrefs.GetString("InvBatchPrincess_Battle_7").Equals(string.Empty)
                && ObscuredPrefs.GetString("InvBatchPrincess_Battle_8").Equals(string.Empty))
            {
                arr.Clear();
                arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:B - " + LC.GetText("JUST_ONE_MELEE_NEED"));
                Chat_Manager.SendMessage("Say", arr);
                GameObject.Find("CanvasMain").transform.Find("Black").GetComponent<Image>().raycastTarget = false;

                return;
            }
        }

        arr.Clear();
        arr.Add("EnterDungeon");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        // When KeyOnOff is "Y", the key timer on Title_Manager is cancelled before leaving.
        if (Data_Manager_Cntr.KeyOnOff.Equals("Y"))
            GameObject.Find("Title_Manager").GetComponent<Title_Manager_Cntr>().CancelInvokeKeyTimeMinus();

        // All inventory canvases are hidden. The music fades out over 2 s, and the chat Black
        // image darkens over 3 s while blocking input, which matches the 3 s delay before the
        // scene switch.
        CanvasInv.SetActive(false);
        CanvasItemInfo.SetActive(false);
        InvCommon.SetActive(false);
        InvPrincess.SetActive(false);
        InvBatch.SetActive(false);

        GameObject.Find("Sound").transform.Find("Main_Bgm").GetComponent<AudioSource>().DOFade(0f, 2f);
        GameObject.Find("CanvasChat").transform.Find("Black").GetComponent<Image>().DOColor(new Color32(25, 20, 23, 255), 3f);
        GameObject.Find("CanvasChat").transform.Find("Black").GetComponent<Image>().raycastTarget = true;

        // ht is a shared table reused for camera messages, so it is cleared before the zoom
        // parameters are added.
        ht.Clear();
        ht.Add("Position", new Vector3(5f, 0f, -1000f));
        ht.Add("InSize", 2f);
        ht.Add("InTime", 1f);
        MainCamera.SendMessage("LongOnlyZoom", ht);

        arr.Clear();
        arr.Add("FootStep");
        Sound_Manager.SendMessage("CallClip", arr);
        // The same arr holding "FootStep" is sent both to Sound_Manager's CallClip and to
        // Chat_Manager's Say.
        Chat_Manager.SendMessage("Say", arr);

        Invoke("Invoke_EnterDungeon", 3f);
    }

    /// <summary>
    /// Records "Battle" under TargetScene and loads the Loading scene. SceneManager.LoadScene
    /// finishes on a later frame, so both OnMemoryClear calls run before the current scene is
    /// unloaded.
    /// </summary>
    public void Invoke_EnterDungeon()
    {
        ObscuredPrefs.SetString("TargetScene", "Battle");
        Singleton<MemoryManager>.Instance.OnMemoryClear();
        SceneManager.LoadScene("Loading");
        Singleton<MemoryManager>.Instance.OnMemoryClear();
    }

    #region SetInfo
    /// <summary>
    /// Toggles the InvSetInfo panel: closes it when it is active, otherwise opens it.
    /// </summary>
    public void Button_Click_OpenSetApplyInfoWindow()
    {
        arr.Clear();
        arr.Add("ButtonClick_1");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        if (CanvasInv.transform.Find("InvSetInfo").gameObject.activeSelf)
            CloseSetApplyInfoWindow();
        else
            OpenSetApplyInfoWindow();
    }

    /// <summary>
    /// SetApplyInfoWindow runs before the panel is activated, so the panel is filled before it
    /// becomes visible.
    /// </summary>
    public void OpenSetApplyInfoWindow()
    {
        SetApplyInfoWindow();
        CanvasInv.transform.Find("InvSetInfo").gameObject.SetActive(true);
    }
    #endregion
}

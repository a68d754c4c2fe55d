/*
 * Handles item upgrades in the inventory: an Open method fills the shared "Confirm_Upgrade" dialog
 * and the held-material panel for the item in either the common or the princess info slot, and
 * records which one in UpgradeType. Upgrade later reads UpgradeType to find the same slot, checks
 * the material cost again, and saves the raised item and the reduced material count to
 * ObscuredPrefs. It then rebuilds the dialog and refreshes the item views. CloseConfirmUpgrade
 * hides both panels and resets UpgradeType to "Common".
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Fills the confirm dialog for the item in ItemInfoSlot and sets UpgradeType so that a later
    /// Upgrade call acts on this slot.
    /// </summary>
    public void OpenConfirmUpgrade()
    {
        UpgradeType = "Common";
        Slot_Cntr SC = ItemInfoSlot.GetComponent<Slot_Cntr>();
        Item item = SC.GetItemInfo();

        GameObject obj = CanvasItemInfo.transform.Find("Confirm_Upgrade").gameObject;
        obj.transform.Find("Img_ItemBox").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder(item.Class);
        // Uses the sprite already shown in the item info window, so that window must be filled
        // before this runs.
        obj.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasItemInfo.transform.Find("ItemInfoWindow").Find("Img_Item").GetComponent<Image>().sprite;
        // The "+N" label only appears from level 1 up, and it is hidden at level 0.
        if (item.UpgradeLevel > 0)
        {
            obj.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().color = Common.getItemUpgradeassColorText(item.UpgradeLevel);
            obj.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().text = "+" + item.UpgradeLevel.ToString();
            obj.transform.Find("Txt_UpgradeLevel").gameObject.SetActive(true);
        }
        else
        {
            obj.transform.Find("Txt_UpgradeLevel").gameObject.SetActive(false);
        }
        obj.transform.Find("Txt_Confirm").GetComponent<Text>().text = Common.getSetItemFirstName(Common.ChangeToStringNumber(item.SetNo, 2)) + " " + LC.GetText("CONFIRM_UPGRADE");

        obj.transform.Find("MaterialInfo").Find("Img_Material").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/Set" + Common.ChangeToStringNumber(item.SetNo, 2) + "_material");
        // The cost is the current level plus twice getUpgradeNo of the class. For example, level 3
        // with getUpgradeNo returning 2 costs 3 + 4 = 7 materials.
        obj.transform.Find("MaterialInfo").Find("Txt_Count ").GetComponent<Text>().text = (item.UpgradeLevel + (Common.getUpgradeNo(item.Class) * 2)).ToString();

        // Yes is disabled when the stored count for this set is below the cost or no upgrades
        // remain. Upgrade checks the same condition again before changing anything.
        if (ObscuredPrefs.GetInt("Material_Count_" + item.SetNo) < item.UpgradeLevel + (Common.getUpgradeNo(item.Class) * 2) || item.UpgradeCanCount <= 0)
        {
            obj.transform.Find("Button_Yes").GetComponent<Button>().interactable = false;
        }
        else
        {
            obj.transform.Find("Button_Yes").GetComponent<Button>().interactable = true;
        }
        obj.SetActive(true);

        InvHave_Material.transform.Find("Info").Find("Txt_Name").GetComponent<Text>().text = LC.GetText("HOLDING") + " " + Common.getSetItemFirstName(Common.ChangeToStringNumber(item.SetNo, 2)) + " " + LC.GetText("UPGRADE_STON");
        InvHave_Material.transform.Find("Info").Find("Img_Material").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/Set" + Common.ChangeToStringNumber(item.SetNo, 2) + "_material");
        // The stored material count is kept per set, under the key "Material_Count_" plus SetNo.
        // Upgrade reads and writes the same key.
        InvHave_Material.transform.Find("Info").Find("Txt_Count ").GetComponent<Text>().text = ObscuredPrefs.GetInt("Material_Count_" + item.SetNo).ToString();
        InvHave_Material.SetActive(true);
    }

    /// <summary>
    /// Does the same as OpenConfirmUpgrade but reads ItemInfoSlot_Princess and
    /// ItemInfoWindow_Princess, and tags UpgradeType as "Princess".
    /// </summary>
    public void OpenConfirmUpgrade_Princess()
    {
        UpgradeType = "Princess";
        Slot_Cntr SC = ItemInfoSlot_Princess.GetComponent<Slot_Cntr>();
        Item item = SC.GetItemInfo();


        GameObject obj = CanvasItemInfo.transform.Find("Confirm_Upgrade").gameObject;
        obj.transform.Find("Img_ItemBox").GetComponent<Image>().color = Common.getItemClassColorTextAndBorder(item.Class);
        obj.transform.Find("Img_Item").GetComponent<Image>().sprite = CanvasItemInfo.transform.Find("ItemInfoWindow_Princess").Find("Img_Item").GetComponent<Image>().sprite;
        if (item.UpgradeLevel > 0)
        {
            obj.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().color = Common.getItemUpgradeassColorText(item.UpgradeLevel);
            obj.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().text = "+" + item.UpgradeLevel.ToString();
            obj.transform.Find("Txt_UpgradeLevel").gameObject.SetActive(true);
        }
        else
        {
            obj.transform.Find("Txt_UpgradeLevel").gameObject.SetActive(false);
        }
        obj.transform.Find("Txt_Confirm").GetComponent<Text>().text = Common.getSetItemFirstName(Common.ChangeToStringNumber(item.SetNo, 2)) + " " + LC.GetText("CONFIRM_UPGRADE");

        obj.transform.Find("MaterialInfo").Find("Img_Material").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/Set" + Common.ChangeToStringNumber(item.SetNo, 2) + "_material");
        obj.transform.Find("MaterialInfo").Find("Txt_Count ").GetComponent<Text>().text = (item.UpgradeLevel + (Common.getUpgradeNo(item.Class) * 2)).ToString();

        if (ObscuredPrefs.GetInt("Material_Count_" + item.SetNo) < item.UpgradeLevel + (Common.getUpgradeNo(item.Class) * 2) || item.UpgradeCanCount <= 0)
        {
            obj.transform.Find("Button_Yes").GetComponent<Button>().interactable = false;
        }
        else
        {
            obj.transform.Find("Button_Yes").GetComponent<Button>().interactable = true;
        }
        obj.SetActive(true);

        InvHave_Material.transform.Find("Info").Find("Txt_Name").GetComponent<Text>().text = "보유중인 " + Common.getSetItemFirstName(Common.ChangeToStringNumber(item.SetNo, 2)) + " " + LC.GetText("UPGRADE_STON");
        InvHave_Material.transform.Find("Info").Find("Img_Material").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Material/Set" + Common.ChangeToStringNumber(item.SetNo, 2) + "_material");
        InvHave_Material.transform.Find("Info").Find("Txt_Count ").GetComponent<Text>().text = ObscuredPrefs.GetInt("Material_Count_" + item.SetNo).ToString();
        InvHave_Material.SetActive(true);
    }

    /// <summary>
    /// Plays the click sound through the shared arr list, then closes the dialog.
    /// </summary>
    public void ButtonClick_CloseConfirmUpgrade()
    {
        arr.Clear(); arr.Add("ButtonClick_2");
        UI_Sound_Manager.SendMessage("CallClip", arr);

        CloseConfirmUpgrade();
    }

    public void CloseConfirmUpgrade()
    {
        // Resetting to "Common" means a later Upgrade with no Open call first defaults to
        // ItemInfoSlot.
        UpgradeType = "Common";
        GameObject obj = CanvasItemInfo.transform.Find("Confirm_Upgrade").gameObject;
        obj.SetActive(false);
        InvHave_Material.SetActive(false);
    }


    /// <summary>
    /// Upgrades the item in the slot picked by UpgradeType, or only sends chat messages if the cost
    /// or the remaining-count check fails.
    /// </summary>
    public void Upgrade()
    {
        Slot_Cntr SC;
        if(UpgradeType.Equals("Princess"))
        {
            SC = ItemInfoSlot_Princess.GetComponent<Slot_Cntr>();
        }
        else
        {
            SC = ItemInfoSlot.GetComponent<Slot_Cntr>();
        }
        Item item = SC.GetItemInfo();

        GameObject obj = CanvasItemInfo.transform.Find("Confirm_Upgrade").gameObject;
        // Upgrade repeats the check behind the Yes button, so nothing is spent when the condition
        // has changed since the dialog opened.
        if (ObscuredPrefs.GetInt("Material_Count_" + item.SetNo) < item.UpgradeLevel + (Common.getUpgradeNo(item.Class) * 2) || item.UpgradeCanCount <= 0)
        {
            if (ObscuredPrefs.GetInt("Material_Count_" + item.SetNo) < item.UpgradeLevel + (Common.getUpgradeNo(item.Class) * 2))
            {
                arr.Clear();
                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_STON"));
                Chat_Manager.SendMessage("Say", arr);
            }

            // This check is separate from the one above, so both chat messages are sent when the
            // player lacks material and no upgrades remain.
            if (item.UpgradeCanCount <= 0)
            {
                arr.Clear();
                arr.Add("Character:Princess_A|Face:Basic|Color:White|Text:" + LC.GetText("MASTER_UPGRADE"));
                Chat_Manager.SendMessage("Say", arr);
            }
            
        }
        else
        {
            arr.Clear(); arr.Add("Upgrade");
            UI_Sound_Manager.SendMessage("CallClip", arr);

            MainCamera.GetComponent<Camera>().DOShakePosition(0.1f, 0.5f, 1, 0.1f, true);

            // The level rises by one and the remaining upgrade count drops by one for each
            // successful upgrade.
            item.UpgradeLevel = item.UpgradeLevel + 1;
            item.UpgradeCanCount = item.UpgradeCanCount - 1;

            // The bonus grows by a tenth of the base Value, rounded up. A Value of 25 adds
            // ceil(2.5) = 3.
            item.UpgradeValue += Mathf.CeilToInt(item.Value * 0.1f);
            // The whole item is saved as a string under the slot's name, and the level saved there
            // has already been raised.
            ObscuredPrefs.SetString(SC.SlotName, item.GetItemInfoByString());
            // The level has already been raised, so UpgradeLevel - 1 gives back the level before
            // the upgrade. The amount removed therefore equals the cost the dialog showed: going
            // from level 3 with getUpgradeNo 2 removes 7.
            ObscuredPrefs.SetInt("Material_Count_" + item.SetNo, ObscuredPrefs.GetInt("Material_Count_" + item.SetNo) - (item.UpgradeLevel - 1 + (Common.getUpgradeNo(item.Class) * 2)));

            // Calling the Open method again rebuilds the dialog with the new level, the next cost
            // and the Yes button state, and it sets UpgradeType back to the same value.
            if (UpgradeType.Equals("Princess"))
            {
                SC = ItemInfoSlot.GetComponent<Slot_Cntr>();
                SC.OpenItemInfoWindow("Item");

                OpenConfirmUpgrade_Princess();
            }
            else
            {
                SC.OpenItemInfoWindow("Item");

                OpenConfirmUpgrade();
            }

            // Refreshes the item controller that matches the upgraded slot. The princess info is
            // redrawn only when that item's parent object name contains "InvPrincess".
            if (UpgradeType.Equals("Princess"))
            {
                ItemInfoItem_Princess.GetComponent<Item_Cntr>().UpdateInfo();

                if (ItemInfoItem_Princess.transform.parent.gameObject.name.IndexOf("InvPrincess") != -1)
                {
                    ShowPrincessInfo(InvPrincessType);
                }
            }
            else
            {
                ItemInfoItem.GetComponent<Item_Cntr>().UpdateInfo();

                if (ItemInfoItem.transform.parent.gameObject.name.IndexOf("InvPrincess") != -1)
                {
                    ShowPrincessInfo(InvPrincessType);
                }
            }
        }
    }

    /// <summary>
    /// Blur is on while any of the princess, common or batch inventory panels is active, and off
    /// when none of them is.
    /// </summary>
    public void CheckBlur()
    {
        if (InvPrincess.activeSelf || InvCommon.activeSelf || InvBatch.activeSelf)
        {
            MainCamera.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = true;
        }
        else
        {
            MainCamera.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = false;
        }
    }
}

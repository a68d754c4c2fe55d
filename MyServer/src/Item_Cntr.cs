/*
 * Drives one inventory item icon in Unity UI, reading its data from a pipe-delimited record stored
 * in ObscuredPrefs under SlotName and sharing drag and selection state with an
 * Inventory_Manager_Cntr found by object name. A drag runs StartDrag, which hides overlays and
 * shows equip slots, then SetDragingItem, which registers this icon as the one being dragged.
 * ItemToSlot then lets the manager place it and restores the overlays. Info windows are opened and
 * closed by messaging the owning Slot, and UpdateInfo redraws the overlay texts from the stored
 * record.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using TMPro;

public class Item_Cntr : MonoBehaviour
{
    /// <summary>
    /// Found by name at runtime. It stays null in any scene other than "Main" or "Battle".
    /// </summary>
    GameObject Inventory_Manager;
    /// <summary>
    /// Holds the shared drag state (Draging_Item, Item_Current_Slot), the selection (Selected_Slot,
    /// Bottom_Item) and the item shown in the info window.
    /// </summary>
    Inventory_Manager_Cntr ITMC;
    /// <summary>
    /// Slot that owns this item; the item-info window messages go to this object.
    /// </summary>
    public GameObject Slot;
    /// <summary>
    /// Also the ObscuredPrefs key whose record GetItemInfo parses.
    /// </summary>
    public string SlotName; //저장 슬롯명

    void Awake()
    {
        // In "Main" the manager is resolved in Awake. In "Battle" it waits until Start, so until
        // then ITMC is null in that scene.
        switch (Application.loadedLevelName)
        {
            case "Main":
                Inventory_Manager = GameObject.Find("Inventory_Manager");
                ITMC = Inventory_Manager.GetComponent<Inventory_Manager_Cntr>();

                break;
            case "Battle":
                break;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        switch (Application.loadedLevelName)
        {
            case "Main":
                break;
            case "Battle":
                Inventory_Manager = GameObject.Find("Inventory_Manager");
                ITMC = Inventory_Manager.GetComponent<Inventory_Manager_Cntr>();
                break;
        }
    }

    public void SetDragingItem()
    {
        // Starts a drag only if no other item is being dragged and no source slot is recorded, so
        // a second drag can't overwrite the first.
        if (ITMC.Draging_Item == null && ITMC.Item_Current_Slot == null)
        {
            // Moves the icon under "CanvasInv" so it is no longer a child of its slot while it
            // follows the pointer.
            transform.parent = GameObject.Find("CanvasInv").transform;
            ITMC.Draging_Item = gameObject;
            ITMC.Item_Current_Slot = Slot;
            // With raycasts off, the icon stops blocking UI pointer events, so the slot under the
            // cursor can receive the drop.
            RayCastOnOff(false);
        }
    }

    public void RayCastOnOff(bool OnOff)
    {
        GetComponent<Image>().raycastTarget = OnOff;
    }

    public void SetSelectedSlot()
    {
        if (Slot != null)
        {
            // Sets nothing when the item has no slot, so the manager keeps its previous selection.
            ITMC.Selected_Slot = Slot;
            ITMC.Bottom_Item = gameObject;
        }
    }

    public void ItemToSlot()
    {
        if (ITMC.Draging_Item != null && ITMC.Item_Current_Slot != null)
        {
            // The manager does the placement first. The overlays are only restored after that, and
            // only while a drag is recorded.
            Inventory_Manager.SendMessage("ItemToSlot");
            Item tempItemInof = GetItemInfo();
            // Only objects named "Item" have the overlay children, and Box items never get them
            // back. The level text shows only above level 0, so a +0 item stays blank here.
            if (name.Equals("Item") && tempItemInof.Type1 != "Box")
            {
                transform.Find("Txt_Value").gameObject.SetActive(true);
                if (tempItemInof.UpgradeLevel > 0)
                {
                    transform.Find("Txt_UpgradeLevel").gameObject.SetActive(true);
                }
                transform.Find("Img_Type").gameObject.SetActive(true);
                if (tempItemInof.Lock_YN.Equals("Y"))
                {
                    transform.Find("Img_Lock").gameObject.SetActive(true);
                }
                if(tempItemInof.New_YN.Equals("Y"))
                {
                    transform.Find("Txt_New").gameObject.SetActive(true);
                }
            }
        }
    }    

    public void ItemInfoWindowReset()
    {

    }

    public void OpenItemInfoWindow(string Type)
    {
        ITMC.ItemInfoItem = gameObject;
        if (Type.Equals("Reward") || Type.Equals("Result"))
        {
            // For rewards and results, the slot key gets the dungeon type and its difficulty
            // added, e.g. SlotName "R1", type "A", difficulty 2 gives "R1_A_2".
            Slot.GetComponent<Slot_Cntr>().SlotName = SlotName + "_" + ObscuredPrefs.GetString("DungeonType") + "_" + ObscuredPrefs.GetInt("DungeonDifficulty_" + ObscuredPrefs.GetString("DungeonType"));
        }
        Slot.SendMessage("OpenItemInfoWindow", Type);
    }

    public void StartDrag()
    {
        // These overlays come back in ItemToSlot once the drop is handled.
        if(name.Equals("Item"))
        {
            transform.Find("Txt_Value").gameObject.SetActive(false);
            transform.Find("Txt_UpgradeLevel").gameObject.SetActive(false);
            transform.Find("Img_Type").gameObject.SetActive(false);
            transform.Find("Img_Lock").gameObject.SetActive(false);
        }
        
        // Any open info window is closed before the drag, and this item becomes the manager's
        // ItemInfoItem so ShowEquipSlot works on it.
        CloseItemInfoWindow();
        Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().ItemInfoItem = gameObject;
        Inventory_Manager.GetComponent<Inventory_Manager_Cntr>().ShowEquipSlot();
        // Hidden on every drag, including for objects not named "Item".
        transform.Find("Img_Here").gameObject.SetActive(false);
    }

    public void CloseItemInfoWindow()
    {
        Slot.SendMessage("CloseItemInfoWindow");
    }

    public Item GetItemInfo()
    {
        // The record is "Key:Value" pairs joined by '|', e.g. "Code:A1|Value:10|UpgradeLevel:2"
        // gives Code "A1", Value 10 and UpgradeLevel 2.
        string gotString = ObscuredPrefs.GetString(SlotName);
        Item item = new Item();
        // An empty record splits into one empty piece that matches no key, so a new Item with
        // default fields is returned.
        string[] gotString_div = gotString.Split('|');
        for(int i = 0; i < gotString_div.Length; i++)
        {
            // Only the text between the first and second colon is kept as the value, so a value
            // containing ':' is cut short.
            string[] gotString_Sub_div = gotString_div[i].Split(':');
            // Unknown keys are skipped. When a key repeats, its last non-empty value wins.
            switch (gotString_Sub_div[0])
            {
                case "Code":
                    // An empty value such as "Code:" leaves the field at its default instead of
                    // storing an empty string.
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Code = gotString_Sub_div[1];
                    }
                    break;
                case "Name":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Name = gotString_Sub_div[1];
                    }
                    break;
                case "SetNo":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        // The numeric fields use int.Parse and float.Parse, so text that is not a
                        // number throws instead of falling back to a default.
                        item.SetNo = int.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "Type1":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Type1 = gotString_Sub_div[1];
                    }
                    break;
                case "Type2":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Type2 = gotString_Sub_div[1];
                    }
                    break;
                case "Type3":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Type3 = gotString_Sub_div[1];
                    }
                    break;
                case "Class":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Class = gotString_Sub_div[1];
                    }
                    break;
                case "Value":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        // Base stat; UpdateInfo shows it added to UpgradeValue.
                        item.Value = float.Parse(gotString_Sub_div[1]);
                    }
                    break;                
                case "UpgradeValue":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.UpgradeValue = float.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "Option1":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Option1 = gotString_Sub_div[1];
                    }
                    break;
                case "OptionValue1":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.OptionValue1 = float.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "Option2":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Option2 = gotString_Sub_div[1];
                    }
                    break;
                case "OptionValue2":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.OptionValue2 = float.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "Option3":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Option3 = gotString_Sub_div[1];
                    }
                    break;
                case "OptionValue3":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.OptionValue3 = float.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "Option4":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Option4 = gotString_Sub_div[1];
                    }
                    break;
                case "OptionValue4":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.OptionValue4 = float.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "Option5":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Option5 = gotString_Sub_div[1];
                    }
                    break;
                case "OptionValue5":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.OptionValue5 = float.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "Desc":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Desc = gotString_Sub_div[1];
                    }
                    break;
                case "Lock_YN":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.Lock_YN = gotString_Sub_div[1];
                    }
                    break;
                case "New_YN":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.New_YN = gotString_Sub_div[1];
                    }
                    break;
                case "UpgradeCanCount":
                    if(!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.UpgradeCanCount = int.Parse(gotString_Sub_div[1]);
                    }
                    break;
                case "UpgradeLevel":
                    if (!gotString_Sub_div[1].Equals(string.Empty))
                    {
                        item.UpgradeLevel = int.Parse(gotString_Sub_div[1]);
                    }
                    break;
            }
        }
        return item;
    }

    public void UpdateInfo()
    {
        Item item = GetItemInfo();
        // Unlike ItemToSlot, this shows the level text even at level 0, e.g. "+0", colored by
        // Common for that level.
        transform.Find("Txt_UpgradeLevel").GetComponent<Text>().color = Common.getItemUpgradeassColorText(item.UpgradeLevel);
        transform.Find("Txt_UpgradeLevel").GetComponent<Text>().text = "+" + item.UpgradeLevel;
        transform.Find("Txt_UpgradeLevel").gameObject.SetActive(true);
        // Shows the total stat, e.g. Value 10 and UpgradeValue 2.5 display "12.5".
        transform.Find("Txt_Value").GetComponent<Text>().text = "" + (item.Value + item.UpgradeValue);
        // Lock and New are turned off as well as on here, so the icon matches the record after a
        // change, while ItemToSlot only turns them on.
        if (item.Lock_YN.Equals("Y"))
        {
            transform.Find("Img_Lock").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("Img_Lock").gameObject.SetActive(false);
        }
        if (item.New_YN.Equals("Y"))
        {
            transform.Find("Txt_New").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("Txt_New").gameObject.SetActive(false);
        }
    }
}

/*
 * Fills the princess equipment panel for one princess type. It builds a Princess stat object,
 * refreshes the info and inventory views and switches the portrait. Then, only while the
 * InvPrincess panel is inactive, it rebuilds an item icon in each equipment slot from a record
 * stored in ObscuredPrefs. Each record is a pipe-separated list of Name:Value fields handled in
 * order, and later fields decorate the icon that the Code field created, so the field order
 * matters. A tagged placeholder object keeps ObjItem non-null until the first real item exists,
 * and it is destroyed at the end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.EventSystems;
using DG.Tweening;

public partial class Inventory_Manager_Cntr : MonoBehaviour {

    //Item Info Display
    private void LoadPrincessStatus(String PrincessType)
    {
        // Kept in a field so the selected type outlives this call.
        InvPrincessType = PrincessType;

        // A fresh Princess is built on each call, and Type is assigned before getStat_Princess
        // runs, so that call sees the selected type.
        InvPrincessClass = new Princess();
        InvPrincessClass.Type = InvPrincessType;
        InvPrincessClass.getStat_Princess();

        //Item Loading
        GameObject ObjItem = new GameObject();
        // Placeholder so ObjItem is never null before the first Code field instantiates a real
        // item; the tag lets the Destroy call at the end find it again.
        ObjItem.tag = "EmptyItem";

        // These carry values between the fields of a record: Type1 drives the icon choice under
        // Value, and Value feeds the sum under UpgradeValue. They are declared outside both loops,
        // so they keep the previous slot's values until a field overwrites them.
        String ItemCode = String.Empty;
        String ItemType1 = String.Empty;
        int ItemValue = 0;

        ShowPrincessInfo(PrincessType);
        SetPrincessInv(PrincessType);

        //Princess_Portrait
        for (int i = 0; i < InvPrincess.transform.Find("Mask_Portrait").childCount; i++)
        {
            // Hides every portrait child so only the selected princess's portrait ends up visible.
            InvPrincess.transform.Find("Mask_Portrait").GetChild(i).gameObject.SetActive(false);
        }
        // For a type "A" this gives the child name Princess_A and the sprite path
        // Sprite/Princess/Portrait/Princess_A_Idle.
        String PrinName = "Princess_" + PrincessType;
        GameObject TempPrin = InvPrincess.transform.Find("Mask_Portrait").Find(PrinName).gameObject;
        if(TempPrin != null)
        {
            TempPrin.SetActive(true); 
        }
        // The idle sprite is loaded from Resources only when the Image has none yet, so a sprite
        // assigned earlier is kept.
        if (TempPrin != null && TempPrin.GetComponent<Image>().sprite == null)
        {
            TempPrin.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Princess/Portrait/" + PrinName + "_Idle");
        }

        InvPrincess.transform.Find("Mask_Portrait").Find("Princess_" + PrincessType).gameObject.SetActive(true);

        // Each slot name serves both as a child name under InvPrincess and as the prefix of an
        // ObscuredPrefs key.
        String[] ItemType = Common.getInvPrincessList();
        // Slot icons are rebuilt only when the panel is currently inactive; when it is already
        // active, this whole block is skipped.
        if(InvPrincess.activeSelf.Equals(false))
        {
            for(int i=0; i<ItemType.Length; i++)
            {
                //Key of Item
                String PrincessSlot = ObscuredPrefs.GetString(ItemType[i] + "_" + PrincessType);

                //Code:201812141603141235|Type1:Armor|Class:Normal|Value:440|UpgradeValue:0|UpgradeLevel:0|Lock_YN:Y|New_YN:Y
                String[] PrincessStatus = PrincessSlot.Split('|');
                // An empty record splits into a single empty field whose name matches no case, so
                // that slot gets no icon and InvStatus[1] is never read.
                for(int j=0; j<PrincessStatus.Length; j++)
                {
                    String[] InvStatus = PrincessStatus[j].Split(':');
                    // Fields are handled as they arrive, so Code must come first: every later case
                    // writes to whatever ObjItem points at at that moment.
                    switch(InvStatus[0])
                    {
                        case "Code":
                            // Only a non-empty Code creates an icon, instantiated from the Item
                            // prefab and placed on the slot's world position.
                            if(InvStatus[1] != String.Empty)
                            {
                                ItemCode = InvStatus[1];
                                ObjItem = Instantiate(Resources.Load("Prefab/Item/Item") as GameObject);
                                ObjItem.transform.parent = InvPrincess.transform;
                                ObjItem.transform.position = InvPrincess.transform.Find(ItemType[i]).transform.position;
                                // Assigning transform.parent keeps the world scale, so the local
                                // scale is reset to 1 to match the panel.
                                ObjItem.transform.localScale = new Vector3(1, 1, 1);
                                // Slot and SlotName tie the icon to its slot object and to the
                                // same string used as the prefs key above, for example Armor_A.
                                ObjItem.GetComponent<Item_Cntr>().Slot = InvPrincess.transform.Find(ItemType[i]).gameObject;
                                ObjItem.GetComponent<Item_Cntr>().SlotName = ItemType[i] + "_" + PrincessType;
                                // Instantiate appends (Clone) to the name; stripping it leaves the
                                // prefab's own name.
                                ObjItem.name = ObjItem.name.Replace("(Clone)", String.Empty);
                            }
                            break;

                        case "Type1":
                            if (InvStatus[1] != String.Empty)
                            {
                                ItemType1 = InvStatus[1];
                                // The sprite path joins type and code, as in
                                // Sprite/Item/Armor/<code>; ItemCode must already hold this
                                // record's Code.
                                ObjItem.transform.Find("Img_Item").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/" + InvStatus[1] + "/" + ItemCode);
                            }
                            break;

                        case "Class":
                            if (InvStatus[1] != String.Empty)
                            {
                                // The Normal class hides the class backlight; any other class
                                // tints it with the colour Common returns for that class.
                                if (InvStatus[1].Equals("Normal"))
                                {
                                    ObjItem.transform.Find("Img_Class").gameObject.SetActive(false);
                                }
                                else
                                {
                                    ObjItem.transform.Find("Img_Class").GetComponent<Image>().color = Common.getItemClassColorBackLight(InvStatus[1]);
                                }
                            }
                            break;

                        case "Value":
                            if (InvStatus[1] != String.Empty)
                            {
                                // int.Parse throws on a non-numeric value; the parsed number is
                                // kept for the UpgradeValue sum below.
                                ItemValue = int.Parse(InvStatus[1]);
                                // The weapon types from Axe to Staff get the ATK icon, and the
                                // armour and accessory types from Armor to Ring get the DEF icon;
                                // both groups also show the raw value. Any other Type1 only clears
                                // the icon sprite and leaves the value text as it was.
                                switch (ItemType1)
                                {
                                    case "Axe":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "Claw":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "Dagger":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "GreatSword":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "Hammer":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "Scythe":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "SniperGun":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "Spear":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "Sword":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;
                                    case "Staff":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/ATK");
                                        break;

                                    case "Armor":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Belt":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Coat":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Gloves":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Helmet":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Shield":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Shoes":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Necklace":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;
                                    case "Ring":
                                        ObjItem.transform.Find("Txt_Value").GetComponent<Text>().text = InvStatus[1];
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprite/Item/Skill/DEF");
                                        break;

                                    default:
                                        ObjItem.transform.Find("Img_Type").GetComponent<Image>().sprite = null;
                                        break;
                                }
                                // Icon and value text are shown even in the default case, where
                                // the icon sprite has just been set to null.
                                ObjItem.transform.Find("Img_Type").gameObject.SetActive(true);
                                ObjItem.transform.Find("Txt_Value").gameObject.SetActive(true);
                            }
                            break;

                        case "UpgradeValue":
                            if (InvStatus[1] != String.Empty)
                            {
                                // The displayed value becomes base plus upgrade and overwrites the
                                // text set under Value. For Value 440 and UpgradeValue 60 it shows
                                // 500. This depends on the Value field coming earlier in the
                                // record.
                                Text ItemUpValue = ObjItem.transform.Find("Txt_Value").GetComponent<Text>();
                                ItemUpValue.text = (ItemValue + int.Parse(InvStatus[1])).ToString();
                                ObjItem.transform.Find("Img_Type").gameObject.SetActive(true);
                                ObjItem.transform.Find("Txt_Value").gameObject.SetActive(true);
                            }
                            break;

                        case "UpgradeLevel":
                            // Both sides of the single & are always evaluated. A level of 0 shows
                            // no label, while a level of 3 shows +3 in the colour Common returns
                            // for 3.
                            if (InvStatus[1] != String.Empty & !InvStatus[1].Equals("0"))
                            {
                                ObjItem.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().color = Common.getItemUpgradeassColorText(int.Parse(InvStatus[1]));
                                ObjItem.transform.Find("Txt_UpgradeLevel").GetComponent<Text>().text = "+" + InvStatus[1];
                                ObjItem.transform.Find("Txt_UpgradeLevel").gameObject.SetActive(true);
                            }
                            break;

                        case "Lock_YN":
                            // The lock marker is only switched on here, never off, so a value
                            // other than Y leaves it as the prefab has it.
                            if (InvStatus[1] != String.Empty & InvStatus[1].Equals("Y"))
                            {
                                ObjItem.transform.Find("Img_Lock").gameObject.SetActive(true);
                            }
                            break;

                        case "New_YN":
                            // The New marker is handled the same way: only Y turns it on.
                            if (InvStatus[1] != String.Empty & InvStatus[1].Equals("Y"))
                            {
                                ObjItem.transform.Find("Txt_New").gameObject.SetActive(true);
                            }
                            break;
                    }
                }
            }
        }
        // Removes the object tagged EmptyItem, the placeholder made at the start, so it does not
        // stay in the scene.
        Destroy(GameObject.FindWithTag("EmptyItem"));
    }
}

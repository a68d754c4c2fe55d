/*
 * Moves equipment items between the princess equipment panel, the common inventory grid and other
 * slots, keeping ObscuredPrefs entries keyed by slot name in step with the on-screen items.
 * SetPrincessInv renames the equipment slots for one princess type and sets which weapon types the
 * weapon and sub-weapon slots accept. ItemToSlot is the shared drop step: it moves or swaps the
 * stored item strings, reparents the dragged item and any displaced Bottom_Item, plays a sound and
 * refreshes the panels. QuickEquip and the two QuickUnEquip methods fill the shared fields
 * Draging_Item, Item_Current_Slot, Selected_Slot and Bottom_Item before calling it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
    #region --- 인벤토리 공주 탭에서 현재 타입에 해당하는 공주의 장비창 슬러 이름, 무기 타입 변경 ---
    /// <summary>
    /// 지정한 공주의 장비창으로 변경
    /// </summary>
    /// <param name="PrincessType">바꾸려는 공주의 이름</param>
    void SetPrincessInv(string PrincessType)
    {
        // Suffixing every slot name with the princess type gives each princess her own set of
        // ObscuredPrefs keys, because ItemToSlot reads and writes prefs by SlotName; e.g. type "G"
        // turns the ring slot key into "InvPrincessRing_1_G".
        InvPrincess.transform.Find("InvPrincessRing_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessRing_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessNecklace_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessNecklace_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessCoat_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessCoat_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessSubWeapon_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessWeapon_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessHelmet_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessHelmet_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessGloves_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessGloves_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessArmor_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessArmor_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessBelt_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessBelt_1_" + PrincessType;
        InvPrincess.transform.Find("InvPrincessShoes_1").GetComponent<Slot_Cntr>().SlotName = "InvPrincessShoes_1_" + PrincessType;

        //주분류에 따른 무기 슬롯 타입 변경 & subweapon부분 타입 지정
        switch (PrincessType)
        {
            //대검
            case "A":
                // Each case sets the SlotType the weapon slot accepts and loads its icon from
                // Resources. The sub-weapon slot is either hidden with the placeholder type
                // "SubWeapon" or shown with a real type (only G, J, K and L). A type with no case
                // keeps the previous slot types and visibility, though the names above are already
                // renamed.
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "GreatSword";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/GreatSword", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                // Hiding the sub-weapon slot leaves its icon sprite as it was; only the cases that
                // show the slot reload that icon.
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //검 한손,두손
            case "B":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Sword";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Sword", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //저격총
            case "C":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SniperGun";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/SniperGun", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //사신낫
            case "D":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Scythe";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Scythe", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //도끼
            case "E":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Axe";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Axe", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //망치
            case "F":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Hammer";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Hammer", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //검 한손 + 방패
            case "G":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Sword";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Sword", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Shield";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Shield", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(true);
                break;
            //지팡이
            case "H":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Staff";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Staff", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //신성 지팡이
            case "I":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Staff";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Staff", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SubWeapon";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(false);
                break;
            //검 한손,두손 + 검 한손
            case "J":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Sword";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Sword", typeof(Sprite)) as Sprite;
                // With "Sword" on both slots, ShowEquipSlot highlights both and the slot search in
                // QuickEquip matches both.
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Sword";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Sword", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(true);
                break;
            //저격총 + 저격총
            case "K":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SniperGun";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/SniperGun", typeof(Sprite)) as Sprite;
                // As with J, both slots accept "SniperGun", so both are candidates when a sniper
                // gun is equipped.
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "SniperGun";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/SniperGun", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(true);
                break;
            //창 + 방패
            case "L":
                InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Spear";
                InvPrincess.transform.Find("InvPrincessWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Spear", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").GetComponent<Slot_Cntr>().SlotType = "Shield";
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").Find("Img_SlotType").GetComponent<Image>().sprite = Resources.Load("Sprite/UI/SlotType/Shield", typeof(Sprite)) as Sprite;
                InvPrincess.transform.Find("InvPrincessSubWeapon_1").gameObject.SetActive(true);
                break;
        }
    }
    #endregion

    #region --- 슬롯에 아이템 넣기 & 공주 탭에서 잘못된 아이템 넣기 & 주사위 슬롯에 직업이 없는 아이템 넣기(공주 탭일 경우 교체로 인식) ---
    /// <summary>
    /// 마우스로 차지한 아이템을 놓았을 때 슬롯에 넣고 장착을 확인
    /// </summary>
    public void ItemToSlot()
    {
        //공주 탭 및 주사위 슬롯에 인벤토리에서 직업군 이외의 아이템을 넣었을 경우
        if (SlotCheck().Equals("Y"))
        {
            // When SlotCheck returns "Y", nothing moves, no prefs change and no refresh runs.
            return;
        }

        //아이템의 위치를 슬롯으로 이동(원래 있던 아이템이 있으면 원래 있던 장소에 그대로 이동)
        Draging_Item.transform.position = Selected_Slot.transform.position;

        //장비 정보를 각각 변수에 저장(Selected_Slot, Current_Slot을 저장하는 이유는 뒤에서 아이템 넣은 슬롯 바뀌니까)
        Item DI = Draging_Item.GetComponent<Item_Cntr>().GetItemInfo();
        // SS is the item already in the drop target; it picks the sound when that item is sent
        // back into a battle slot.
        Item SS = Selected_Slot.GetComponent<Slot_Cntr>().GetItemInfo();
        // Read before any write: this is the origin slot's stored item string, which ends up under
        // the target's key at the end. Reading it later would return the displaced item's value
        // written just below.
        string SS_Name = ObscuredPrefs.GetString(Item_Current_Slot.GetComponent<Slot_Cntr>().SlotName);

        //이전 슬롯에 아이템이 있고 아이템을 놓은 슬롯에 이전에 있던 아이템이 없을 경우 = 넣을 슬롯에 아이템이 있을 경우 (바뀌는 아이템 있음)
        if (Item_Current_Slot != null && Bottom_Item != null)
        {
            //원래 있던 아이템은 처음 슬롯 위치로 이동
            ObscuredPrefs.SetString(Item_Current_Slot.GetComponent<Slot_Cntr>().SlotName, ObscuredPrefs.GetString(Bottom_Item.GetComponent<Item_Cntr>().SlotName));
            // The displaced item's string is read through its own SlotName (the target key) before
            // the target key is overwritten further down, so the two values trade places; e.g.
            // origin holds X and target holds Y, afterwards origin holds Y and target holds X.
            Bottom_Item.transform.position = Item_Current_Slot.transform.position;
            //원래 있던 아이템의 슬롯과 이름 재변경
            Bottom_Item.GetComponent<Item_Cntr>().Slot = Item_Current_Slot;
            Bottom_Item.GetComponent<Item_Cntr>().SlotName = Item_Current_Slot.GetComponent<Slot_Cntr>().SlotName;
            // The displaced item now points at the origin slot and is parented beside it,
            // mirroring what is done for the dragged item at the end.
            Bottom_Item.transform.parent = Item_Current_Slot.transform.parent;

            //클릭 사운드
            if (Selected_Slot.GetComponent<Slot_Cntr>().SlotName.IndexOf("InvBatchPrincess_Battle") != -1)
            {
                // Sound choice goes by substring search on slot names, so the longer
                // "InvBatchPrincess_Battle" test must come before "InvBatchPrincess", which must
                // come before plain "Princess"; in the other order a battle slot would match a
                // shorter pattern first.
                arr.Clear();
                arr.Add("Princess_Click_" + DI.Type2);
                Sound_Manager.SendMessage("CallClip", arr);
            }
            else if (Selected_Slot.GetComponent<Slot_Cntr>().SlotName.IndexOf("InvBatchPrincess") != -1)
            {
                if (Item_Current_Slot.GetComponent<Slot_Cntr>().SlotName.IndexOf("InvBatchPrincess_Battle") != -1)
                {
                    arr.Clear();
                    // Here the target's old item moves into the origin battle slot, so its Type2
                    // names the clip instead of the dragged item's.
                    arr.Add("Princess_Click_" + SS.Type2);
                    Sound_Manager.SendMessage("CallClip", arr);
                }
                else
                {
                    arr.Clear();
                    arr.Add("ItemDrop");
                    UI_Sound_Manager.SendMessage("CallClip", arr);
                }
            }
            else if (Selected_Slot.GetComponent<Slot_Cntr>().SlotName.IndexOf("Princess") != -1 || Item_Current_Slot.GetComponent<Slot_Cntr>().SlotName.IndexOf("Princess") != -1)
            {
                // A swap into or out of any other slot whose name contains "Princess" plays
                // ItemSet; swaps between ordinary slots play ItemDrop.
                arr.Clear();
                arr.Add("ItemSet");
                UI_Sound_Manager.SendMessage("CallClip", arr);
            }
            else
            {
                arr.Clear();
                arr.Add("ItemDrop");
                UI_Sound_Manager.SendMessage("CallClip", arr);
            }
        }
        else
        {
            // Dropping onto the origin slot plays no sound, but its key is still deleted below and
            // then rewritten with the same saved string.
            if (Selected_Slot == Item_Current_Slot)
            {
                //그 슬롯 놓음
            }
            else if (Selected_Slot.GetComponent<Slot_Cntr>().SlotName.IndexOf("InvBatchPrincess_Battle") != -1)
            {
                arr.Clear();
                // With nothing displaced, a drop into a battle slot plays the clip named by the
                // dragged item's Type2.
                arr.Add("Princess_Click_" + (Draging_Item.GetComponent<Item_Cntr>().GetItemInfo()).Type2);
                Sound_Manager.SendMessage("CallClip", arr);
            }
            else if (Selected_Slot.GetComponent<Slot_Cntr>().SlotName.IndexOf("InvPrincess") != -1)
            {
                arr.Clear();
                arr.Add("ItemSet");
                UI_Sound_Manager.SendMessage("CallClip", arr);
            }
            else
            {
                arr.Clear();
                arr.Add("ItemDrop");
                UI_Sound_Manager.SendMessage("CallClip", arr);
            }
            // With nothing displaced, the origin key is removed so only the target key holds the
            // item.
            ObscuredPrefs.DeleteKey(Item_Current_Slot.GetComponent<Slot_Cntr>().SlotName);
        }
        //기존에 있던 아이템을 새로운 슬롯으로 이동 & 슬롯 이름 변경
        ObscuredPrefs.SetString(Selected_Slot.GetComponent<Slot_Cntr>().SlotName, SS_Name);
        // The dragged item takes over the target slot reference and name, so a later move reads
        // prefs under its new key.
        Draging_Item.GetComponent<Item_Cntr>().Slot = Selected_Slot;
        Draging_Item.GetComponent<Item_Cntr>().SlotName = Selected_Slot.GetComponent<Slot_Cntr>().SlotName;
        Draging_Item.transform.parent = Selected_Slot.transform.parent;

        // Recovers the princess type shown in the panel from the weapon slot's name, the inverse
        // of SetPrincessInv's renaming; "InvPrincessWeapon_1_K" yields "K".
        string curOpenedPrincess = InvPrincess.transform.Find("InvPrincessWeapon_1").GetComponent<Slot_Cntr>().SlotName.Replace("InvPrincessWeapon_1_", string.Empty);
        ShowPrincessInfo(curOpenedPrincess);

        //스킬창이 열려있으면 갱신
        if (InvSkill.activeSelf) { OpenSkillWindow(InvPrincessType); }
        // These refreshes run after every prefs write above, so they see the final placement.
        SetApplyInfoWindow();
        Init();

        //아이템 정보창이 열려있으면 장착 슬롯 표시 유지
        if (CanvasItemInfo.transform.Find("ItemInfoWindow").gameObject.activeSelf)
        {
            return;
        }
        else
        {
            UnShowEquipSlot();
        }
    }

    /// <summary>
    /// 장착 슬롯 표시 켜기
    /// </summary>
    public void ShowEquipSlot()
    {
        // For each child tagged "Slot" the highlight is first turned off and then turned on only
        // where SlotType equals the Type1 of ItemInfoItem, so an earlier highlight never lingers;
        // for a Sword, princess type "J" lights both weapon slots, type "G" only the main one.
        for (int i = 0; i < InvPrincess.transform.childCount; i++)
        {
            if (InvPrincess.transform.GetChild(i).tag.Equals("Slot"))
            {
                InvPrincess.transform.GetChild(i).Find("Img_Here").GetComponent<Image>().enabled = false;
                if ((InvPrincess.transform.GetChild(i).GetComponent<Slot_Cntr>().SlotType).Equals(ItemInfoItem.GetComponent<Item_Cntr>().GetItemInfo().Type1))
                {
                    InvPrincess.transform.GetChild(i).Find("Img_Here").GetComponent<Image>().enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// 장착 슬롯 표시 끄기
    /// </summary>
    public void UnShowEquipSlot()
    {
        // Application.loadedLevelName is the name of the loaded scene; outside the scene named
        // "Main" nothing is cleared.
        if (Application.loadedLevelName.Equals("Main"))
        {
            for (int i = 0; i < InvPrincess.transform.childCount; i++)
            {
                if (InvPrincess.transform.GetChild(i).tag.Equals("Slot"))
                {
                    InvPrincess.transform.GetChild(i).Find("Img_Here").GetComponent<Image>().enabled = false;
                }
            }
        }
    }
    #endregion

    #region --- 장비 장착/해제 ---
    /// <summary>
    /// 장비 장착 Only 인벤토리
    /// </summary>
    /// <param name="EquipButton_YN">단축키 또는 장착 버튼일 경우 정보 승계, 클릭으로 차지한 아이템일 경우 그대로 진행</param>
    public void QuickEquip(string EquipButton_YN)
    {
        #region 전달받은 장비의 정보, 내부의 정보 공백 확인

        // "Y" takes the item and slot from the info window fields; any other value keeps the
        // Draging_Item and Item_Current_Slot already set by the drag.
        if (EquipButton_YN.Equals("Y"))
        {
            //슬롯 및 아이템 이름 위치 변경시키기
            Draging_Item = ItemInfoItem;
            Item_Current_Slot = ItemInfoSlot;
        }

        // DRI's Type1 drives both searches below: the item to swap out and the slot to drop into.
        Item DRI = Item_Current_Slot.GetComponent<Slot_Cntr>().GetItemInfo();
        #endregion

        for (int i = 0; i < InvPrincess.transform.childCount; i++)
        {
            // Looks among equipped items for one with the same Type1 to swap out. The last match
            // wins, and Bottom_Item is assigned only on a match, so with no match it keeps
            // whatever it held before.
            if(InvPrincess.transform.GetChild(i).tag.Equals("Item"))
            {
                //검 또는 저격총인 경우 보조무기 슬롯의 아이템은 제외하고 교체할 아이템 찾기
                if ((ItemInfoItem.GetComponent<Item_Cntr>().GetItemInfo().Type1.Equals("Sword") || ItemInfoItem.GetComponent<Item_Cntr>().GetItemInfo().Type1.Equals("SniperGun")) && InvPrincess.transform.GetChild(i).GetComponent<Item_Cntr>().SlotName.IndexOf("InvPrincessSubWeapon") != -1)
                {
                    // For a Sword or SniperGun, items in the sub-weapon slot are skipped, so for
                    // princess types "J" and "K" the main weapon is the one replaced rather than
                    // the second weapon.
                    continue;
                }
                if ((InvPrincess.transform.GetChild(i).GetComponent<Item_Cntr>().GetItemInfo()).Type1.Equals(DRI.Type1))
                {
                    Bottom_Item = InvPrincess.transform.GetChild(i).gameObject;
                }
            }
        }

        //장비 슬롯이랑 아이템 타입 순서랑 같아서 SlotType에서 해당하는 타입을 넣을 슬롯 찾기
        for (int i = 0; i < Data_Manager_Cntr.ItemSlotType.Length; i++)
        {
            // Each name in Data_Manager_Cntr.ItemSlotType is looked up as a child of InvPrincess,
            // so every entry must name an existing child. The last slot whose SlotType matches is
            // kept as the target.
            if ((InvPrincess.transform.Find(Data_Manager_Cntr.ItemSlotType[i]).GetComponent<Slot_Cntr>()).SlotType.Equals(DRI.Type1))
            {
                Selected_Slot = InvPrincess.transform.Find(Data_Manager_Cntr.ItemSlotType[i]).gameObject;
            }
        }
        // Selected_Slot is null here only if it was null on entry and no equipment slot accepts
        // DRI.Type1, i.e. the current princess cannot use this weapon.
        if (Selected_Slot == null)
        {
            switch(DRI.Type1)
            {
                case "Axe":
                    arr.Clear();
                    // The chat payload is a pipe-separated list of key:value parts (character,
                    // face, text) sent to Chat_Manager's "Say"; the text joins a localized
                    // lead-in, a class name from Common.getPrincessClassName and a localized
                    // suffix.
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("AXE_IS") + " " + Common.getPrincessClassName(DRI.Type1) + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                // Claw and Dagger produce no message; Init still runs after the switch.
                case "Claw":
                    break;
                case "Dagger":
                    break;
                case "GreatSword":
                    arr.Clear();
                    // GreatSword, Spear and SniperGun look up class names with "BigSword",
                    // "Lancer" and "Sniper" instead of their own Type1.
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("GREATSWORD_IS") + " " + Common.getPrincessClassName("BigSword") + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                case "Hammer":
                    arr.Clear();
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("HAMMER_IS") + " " + Common.getPrincessClassName(DRI.Type1) + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                case "Scythe":
                    arr.Clear();
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("SCYTHE_IS") + " " + Common.getPrincessClassName(DRI.Type1) + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                case "Shield":
                    arr.Clear();
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("SHIELD_IS") + " " + Common.getPrincessClassName(DRI.Type1) + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                case "Spear":
                    arr.Clear();
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("SPEAR_IS") + " " + Common.getPrincessClassName("Lancer") + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                case "Staff":
                    arr.Clear();
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("STAFF_IS") + " " + Common.getPrincessClassName(DRI.Type1) + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                case "Sword":
                    arr.Clear();
                    // Sword names two classes joined by "/", its own and Shield's.
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("SWORD_IS") + " " + Common.getPrincessClassName(DRI.Type1) + "/" + Common.getPrincessClassName("Shield") + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
                case "SniperGun":
                    arr.Clear();
                    arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("SNIPERGUN_IS") + " " + Common.getPrincessClassName("Sniper") + LC.GetText("ONLY_USE"));
                    Chat_Manager.SendMessage("Say", arr);
                    break;
            }
            // Init runs after the refusal message, and nothing is moved.
            Init();
        }
        //장비 장착
        else
        {
            // Bottom_Item is captured before ItemToSlot, which ends by calling Init, so the
            // displaced item is still reachable afterwards.
            GameObject SB = Bottom_Item;
            // Turns off the dragged item's own "Img_Here" marker before it moves.
            Draging_Item.transform.Find("Img_Here").gameObject.SetActive(false);

            ItemToSlot();
            // After a swap started from the equip button, the info window reopens on the item just
            // taken off; with no swap it closes; a swap started by a drag leaves the window as it
            // is.
            if (SB != null)
            {
                if (EquipButton_YN.Equals("Y"))
                {
                    SB.GetComponent<Item_Cntr>().OpenItemInfoWindow("Item");
                }
            }
            else
            {
                CloseItemInfoWindow();
            }
        }
    }

    /// <summary>
    /// 장비 해제 Only 인벤토리 
    /// </summary>
    public void QuickUnEquip()
    {

        #region 전달받은 장비의 정보, 내부의 정보 공백 확인
        //장비창 슬롯 위치 변경시키기
        Draging_Item = ItemInfoItem;
        // Unequipping works like a drag from the equipment slot shown in the info window to the
        // first free inventory slot.
        Item_Current_Slot = ItemInfoSlot;

        Item IIS = Item_Current_Slot.GetComponent<Slot_Cntr>().GetItemInfo();
        #endregion

        #region 빈 공간 찾기 + 전달받은 장비의 정보를 활용하여 목표 슬롯 정보 불러오기
        // Scans "Inv_1" through "Inv_" plus InvCommonSize inclusive for the first key whose stored
        // string is empty; e.g. InvCommonSize 3 with Inv_1 filled and Inv_2 empty gives q = 2. q
        // stays 0 only when every slot is filled, since the loop starts at 1.
        int q = 0;
        for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++)
        {
            if (ObscuredPrefs.GetString("Inv_" + i).Equals(string.Empty))
            {
                q = i;
                break;
            }
        }
        // Inventory full: the princess says the message, Init runs and nothing moves.
        if (q.Equals(0))
        {
            arr.Clear();
            arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("BOX_NO_ENEMY"));
            Chat_Manager.SendMessage("Say", arr);
            Init();
        }
        else
        {
            // The target slot is found by the same "Inv_" name under Scroll_View/Viewport/Content,
            // so scene object names must match the prefs keys.
            Selected_Slot = InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").Find("Inv_" + q).gameObject;
            // ItemToSlot takes the swap branch only if Bottom_Item is non-null, so it must be null
            // here for the equipped item to simply move into the empty slot.
            ItemToSlot();
            CloseItemInfoWindow();
        }
        #endregion
    }

    /// <summary>
    /// 장비 해제 Only 공주 장비창
    /// </summary>
    public void QuickUnEquip_Princess()
    {

        #region 전달받은 장비의 정보, 내부의 정보 공백 확인
        //장비창 슬롯 위치 변경시키기
        Draging_Item = ItemInfoItem_Princess;
        // Same steps as QuickUnEquip, but using the princess-panel info fields and closing the
        // princess info window; the two copies must be kept in step.
        Item_Current_Slot = ItemInfoSlot_Princess;

        Item IIS = Item_Current_Slot.GetComponent<Slot_Cntr>().GetItemInfo();
        #endregion

        #region 빈 공간 찾기 + 전달받은 장비의 정보를 활용하여 목표 슬롯 정보 불러오기
        // Same first-empty search over the common inventory as in QuickUnEquip, with q = 0 meaning
        // every slot is filled.
        int q = 0;
        for (int i = 1; i < Data_Manager_Cntr.InvCommonSize + 1; i++)
        {
            if (ObscuredPrefs.GetString("Inv_" + i).Equals(string.Empty))
            {
                q = i;
                break;
            }
        }
        if (q.Equals(0))
        {
            arr.Clear();
            arr.Add("Character:Princess_" + InvPrincessType + "|Face:Basic|Text:" + LC.GetText("BOX_NO_ENEMY"));
            Chat_Manager.SendMessage("Say", arr);
            Init();
        }
        else
        {
            // As in QuickUnEquip, the drop target is the inventory slot object whose name matches
            // the free prefs key.
            Selected_Slot = InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").Find("Inv_" + q).gameObject;
            ItemToSlot();
            CloseItemInfoWindow_Princess();
        }
        #endregion
    }
    #endregion
}

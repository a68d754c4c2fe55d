/*
 * Fills the set-information popup for the selected set number, drives the shared inventory's
 * stepped scrolling, and provides descending comparisons for sorting items.
 * ShowSetItemInfoForItemInven reads SelectedMaterialNo and the item table from the Item_Manager
 * component, recolors and hides every slot, then reveals one part slot per existing set item and
 * one bonus row per reachable piece count. CommonInvScroll tweens the Content transform by 200
 * units and hands off to the two CheckCommonInvPosition methods, which send a CallClip request to
 * UI_Sound_Manager and snap Content back once a bound is passed. Both sound calls reuse the shared
 * arr list, clearing it first.
 */
using DG.Tweening;
using LitJson;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Builds the popup in a fixed order: reset all slots, set the title, fill part slots, fill
    /// bonus rows, then place the window over ItemInfoWindow. Slot lookups go through
    /// Transform.Find by child name, so the names used here must exist under CanvasItemInfo, or the
    /// chained .gameObject and GetComponent calls throw a NullReferenceException.
    /// </summary>
    public void ShowSetItemInfoForItemInven()
	{
		// stSetNo is the string form of the set number that every item-table key below is built
		// from, as in "Set"+stSetNo+"_helmet".
		string stSetNo               = Common.ChangeToStringNumber(SelectedMaterialNo,2);
		// Only the keys of this table matter here, through ContainsKey; the stored values are
		// never read in this method.
		Hashtable HS_ItemList        = Item_Manager.GetComponent<Item_Manager_Cntr>().HS_ItemList;
		// SetOrder is the next free part slot, counted from 1. SetMax starts at 1 and counts armor
		// pieces, so it ends as one more than the number found.
		int SetOrder                 = 1;
		int SetMax                   = 1;
		string SetName               = string.Empty;
		string SetNameForSetApply    = string.Empty;
		string stSetBonusText        = string.Empty;

		// SetName prefixes each part line, while the apply variant is used only for the window
		// title.
		SetName = Common.getSetItemFirstName(stSetNo);
		SetNameForSetApply = Common.getSetItemFirstNameForSetApply(stSetNo);
		
		//가려주는 창을 가져온다.
		GameObject ItemInfoWindow = CanvasItemInfo.transform.Find("ItemInfoWindow").gameObject;
		GameObject SetInfoWindow  = CanvasItemInfo.transform.Find("SetInfoWindow").gameObject;

		
		//화살표 아이콘들을 찾아서 비활성화 시킨다.
		for(int i = 1; i<14; i++)
		{
			// Part slots 1 to 13 take the set's class color before being hidden, so any slot
			// revealed later already has the right color.
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+i).gameObject.GetComponent<Image>().color         = Common.getItemClassColorTextAndBorder(Common.getClassBySetNo(SelectedMaterialNo));
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+i).gameObject.GetComponent<Text>().color                = Common.getItemClassColorTextAndBorder(Common.getClassBySetNo(SelectedMaterialNo));
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+i).gameObject.SetActive(false);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+i).gameObject.SetActive(false);
		}
		// Bonus rows 1 to 5 are reset to white and hidden, so rows left from a previously shown
		// set do not linger when this set has fewer pieces.
		for (int j = 1;j< 6;j++)
		{
			SetInfoWindow.transform.Find("SetEffectInfo").Find("Img_SetEffect_Arrow_"+j).gameObject.GetComponent<Image>().color   = Color.white;
			SetInfoWindow.transform.Find("SetEffectInfo").Find("Img_SetEffect_Arrow_"+j).gameObject.SetActive(false);
			SetInfoWindow.transform.Find("SetEffectInfo").Find("Txt_SetEffect_"+j).gameObject.GetComponent<Text>().color          = Color.white;
			SetInfoWindow.transform.Find("SetEffectInfo").Find("Txt_SetEffect_"+j).gameObject.SetActive(false);
			SetInfoWindow.transform.Find("SetEffectInfo").Find("Txt_SetEffect_Value_"+j).gameObject.GetComponent<Text>().color    = Color.white;
			SetInfoWindow.transform.Find("SetEffectInfo").Find("Txt_SetEffect_Value_"+j).gameObject.SetActive(false);
		}
		
		SetInfoWindow.transform.Find("SetInfo").Find("Txt_ItemSet_Title").GetComponent<Text>().text          = SetNameForSetApply+" "+LC.GetText("SET");
		SetInfoWindow.transform.Find("SetInfo").Find("Txt_ItemSet_Title").gameObject.GetComponent<Text>().color  = Common.getItemClassColorTextAndBorder(Common.getClassBySetNo(SelectedMaterialNo));
		
		// Each present part writes into slot SetOrder and then advances it, so parts fill the
		// slots top to bottom in this fixed order with no gaps. Example: if only belt and ring
		// exist, belt lands in slot 1 and ring in slot 2.
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_helmet"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("HELMET");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_armor"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("ARMOR");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_belt"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("BELT");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_coat"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("COAT");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_gloves"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("GLOVES");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_necklace"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("NECKLACE");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_ring"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("RING");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_boots"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("BOOTS");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_shield"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("SHIELD");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
			SetMax++;
		}
		// From here on, weapon entries advance SetOrder but not SetMax. Weapons are therefore
		// listed as parts but add no bonus rows; only the nine entries above count toward SetMax.
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_axe"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("AXE");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_great_sword"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("GREAT_SWORD");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_gun"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("GUN");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_hammer"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("HAMMER");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_sword"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("SWORD");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_staff"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("STAFF");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_scythe"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("SCYTHE");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		if(HS_ItemList.ContainsKey("Set"+stSetNo+"_spear"))
		{
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).GetComponent<Text>().text     = SetName +" "+LC.GetText("SPEAR");
			SetInfoWindow.transform.Find("SetInfo").Find("Img_Set_Arrow_"+SetOrder).gameObject.SetActive(true);
			SetInfoWindow.transform.Find("SetInfo").Find("Txt_Set_"+SetOrder).gameObject.SetActive(true);
			SetOrder++;
		}
		// Example: six armor pieces give SetMax 7, which is cut to 5 here.
		if(SetMax > 5)//강제로 세트 효과 개수를 5개 이상으로 해버리면 종속세트 효과가 꼬이기 때문에 이 처리를 해준다.
		{
			SetMax = 5;
		}
		// Row i shows the bonus for wearing i+1 pieces, so rows run from the 2-piece bonus up to
		// SetMax pieces. Example: helmet, armor and belt present give SetMax 4, so rows 1 to 3
		// show the 2, 3 and 4 piece bonuses. Because of the cap, at most rows 1 to 4 are filled.
		for(int i = 1; i<SetMax; i++)
		{
			CanvasItemInfo.transform.Find("SetInfoWindow").Find("SetEffectInfo").Find("Img_SetEffect_Arrow_"+i).gameObject.SetActive(true);
			CanvasItemInfo.transform.Find("SetInfoWindow").Find("SetEffectInfo").Find("Txt_SetEffect_"+i).GetComponent<Text>().text = (i+1).ToString()+LC.GetText("SET") + " - ";
			CanvasItemInfo.transform.Find("SetInfoWindow").Find("SetEffectInfo").Find("Txt_SetEffect_"+i).gameObject.SetActive(true);

			// The text comes from Item_Manager_Cntr.GetSetApplyText called with the piece count
			// i+1, not with the row index.
			CanvasItemInfo.transform.Find("SetInfoWindow").Find("SetEffectInfo").Find("Txt_SetEffect_Value_"+i).GetComponent<Text>().text   =  Item_Manager.GetComponent<Item_Manager_Cntr>().GetSetApplyText(stSetNo,i+1);
			CanvasItemInfo.transform.Find("SetInfoWindow").Find("SetEffectInfo").Find("Txt_SetEffect_Value_"+i).gameObject.SetActive(true);
		}
		
		// The popup copies the item info window's local position so it appears in the same place.
		SetInfoWindow.transform.localPosition = ItemInfoWindow.transform.localPosition;
		SetInfoWindow.gameObject.SetActive(true);
	}
	
	
	 //=================================================================================================================
    //                                            공용 인벤 스크롤
    //=================================================================================================================
	public void CommonInvScroll(string Type)
	{
		// Only the exact strings "Up" and "Down" act; any other value does nothing. A move starts
		// whenever Content is at or inside its bound. A press right at the edge therefore still
		// moves 200 units past it, and the completion callback then pulls Content back.
		if(Type.Equals("Up"))
		{
			if(InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").localPosition.y <= 3660)
			{
				// Moves Content up by 200 units over 0.1 seconds without snapping, then runs
				// CheckCommonInvPositionUp. Example: from y 3600 it goes to 3800, which the
				// callback clamps to 3660.
				InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").DOLocalMoveY(InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").localPosition.y+200, 0.1f,false).OnComplete(CheckCommonInvPositionUp);;
			}
		}
		else if(Type.Equals("Down"))
		{
			if(InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").localPosition.y >= 0)
			{
				// Mirror of the upward step. Example: from y 100 it tweens to -100, and
				// CheckCommonInvPositionDown returns it to 0.
				InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").DOLocalMoveY(InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").localPosition.y+(-200), 0.1f,false).OnComplete(CheckCommonInvPositionDown);;
			}
		}
	}
	/// <summary>
	/// Runs after an upward step finishes. If Content is at or beyond 3660, it sends the ItemDrop
	/// request and snaps Content back to 3660 in 0.01 seconds.
	/// </summary>
	public void CheckCommonInvPositionUp()
	{
		if(InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").localPosition.y >= 3660)
		{
			// arr is a shared field, so it is cleared before reuse and then passed whole as the
			// single argument of the CallClip message.
			arr.Clear();
			arr.Add("ItemDrop");
			UI_Sound_Manager.SendMessage("CallClip",arr);
			
			InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").DOLocalMoveY(3660, 0.01f,false);
		}
	}
	/// <summary>
	/// Lower-bound counterpart of CheckCommonInvPositionUp: after a downward step it clamps Content
	/// to y 0 and sends the same ItemDrop request.
	/// </summary>
	public void CheckCommonInvPositionDown()
	{
		if(InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").localPosition.y <= 0)
		{
			arr.Clear();
			arr.Add("ItemDrop");
			UI_Sound_Manager.SendMessage("CallClip",arr);

			InvCommon.transform.Find("Scroll_View").Find("Viewport").Find("Content").DOLocalMoveY(0, 0.01f,false);
		}
	}
	
	//아이템이면서 장비타입별로 배치
    static int CompareBySetNoDescending(Item Item1, Item Item2)
	{
       // Returns -1 when the first item has the larger SetNo and 1 otherwise, so higher set
       // numbers sort first. Equal values also give 1; the method never returns 0.
       return (Item1.SetNo).CompareTo(Item2.SetNo)>0? -1: 1;
    }
	
	static int CompareByTotalValueDescending(Item Item1, Item Item2)
	{
       // Compares the sum of Value and UpgradeValue. Example: Value 10 plus UpgradeValue 5 gives
       // 15, which beats 12 and returns -1, placing that item earlier.
       return (Item1.Value+Item1.UpgradeValue).CompareTo(Item2.Value+Item2.UpgradeValue)>0? -1: 1;
    }
	static int CompareByType1Descending(Item Item1, Item Item2)
	{
       // Same pattern applied to Type1, putting larger Type1 values first.
       return (Item1.Type1).CompareTo(Item2.Type1)>0? -1: 1;
    }
	
}

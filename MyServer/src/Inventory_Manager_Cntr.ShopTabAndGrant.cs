using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour
{
	/// <summary>
	/// Seconds a bought potion buff lasts. The battle counts it down once a second
	/// (Battle_Manager_Cntr.PotionBuffTimeMinus).
	/// </summary>
	int PotionBuffTime = 1800;

	/// <summary>
	/// Clears the snapshot ShowPrincessInfo compares against, so a newly opened heroine is shown
	/// without green or red against the one shown before.
	/// </summary>
	public void InitBeforeStat()
	{
		Before_Physics_Damage_Value = 0;
		Before_Critical_Damage_Value = 0;
		Before_Boss_Add_Damage_Value = 0;
		Before_Critical_Percent_Value = 0;
		Before_ST_Regen_Value = 0;
		Before_Avoid_Percent_Value = 0;

		Before_Blood_Percent_Value = 0;
		Before_Blood_Damage_Value = 0;
		Before_HP_Regen_Value = 0;
		Before_Physics_Defence_Value = 0;
		Before_Max_HP_Value = 0;
		Before_Stun_Reg_Value = 0;

		Before_Bleeding_Percent_Value = 0;
		Before_Bleeding_Damage_Value = 0;

		Before_Start_Behavior_Value = 0;
		Before_Max_Behavior_Value = 0;

		Before_STR = 0;
		Before_DEX = 0;
		Before_CON = 0;

		Selected_Stat = string.Empty;
	}

	/// <summary>
	/// Puts the saved outfit "Princess_&lt;type&gt;_Skin" on the lobby heroine Team/Princess_&lt;type&gt;,
	/// with the same animation path the battle uses (Princess_Cntr.Start).
	/// </summary>
	public void ChangeLobbySkin(string PrincessType)
	{
		Team.transform.Find("Princess_" + PrincessType).GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Sprite/Princess/Motion/Princess_" + PrincessType + "/Skin_" + ObscuredPrefs.GetInt("Princess_" + PrincessType + "_Skin") + "/Princess_" + PrincessType);
	}

	/// <summary>
	/// Shows one product group of the shop (Product, Skin, Skin_2, ETC or Key under the scroll
	/// content) and hides the others. The one-time products that were already bought, No-AD (301)
	/// and All-Behavior (302), are taken off the ETC group.
	/// </summary>
	public void ChangeShopTab(string TabType)
	{
		Transform Content = CanvasShop.transform.Find("Shop").Find("Scroll_View").Find("Viewport").Find("Content");
		string[] Tabs = { "Product", "Skin", "Skin_2", "ETC", "Key" };

		for (int i = 0; i < Tabs.Length; i++)
		{
			Content.Find(Tabs[i]).gameObject.SetActive(Tabs[i].Equals(TabType));
		}
		Content.localPosition = new Vector3(Content.localPosition.x, 0, Content.localPosition.z);

		if (ObscuredPrefs.GetString("RemoveAD").Equals("Y"))
		{
			Content.Find("ETC").Find("Product_301").gameObject.SetActive(false);
		}
		if (ObscuredPrefs.GetString("AllBehavior").Equals("Y"))
		{
			Content.Find("ETC").Find("Product_302").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Second step of a shop purchase, after Yes in the common confirm. BuyingProductType names the
	/// product BuyProduct_Step_1 accepted: p_1 to p_5 are experience potions and p_6 to p_10
	/// behaviour potions for 2, 4, 6, 8 and 10 gold; p_101 to p_108 are outfit 1 of heroines A to H
	/// for 39 gold; p_201 to p_211 are outfit 2 of heroines A to K for 59 gold. The gold is checked
	/// again and paid here.
	/// </summary>
	public void BuyProduct_Step_2()
	{
		if (BuyingProductType == null || BuyingProductType.Equals(string.Empty))
		{
			return;
		}

		int ProductNo = int.Parse(BuyingProductType.Replace("p_", string.Empty));
		int Price = 0;

		if (ProductNo >= 1 && ProductNo <= 5)
		{
			Price = ProductNo * 2;
		}
		else if (ProductNo >= 6 && ProductNo <= 10)
		{
			Price = (ProductNo - 5) * 2;
		}
		else if (ProductNo >= 101 && ProductNo <= 108)
		{
			Price = 39;
		}
		else if (ProductNo >= 201 && ProductNo <= 211)
		{
			Price = 59;
		}
		else
		{
			return;
		}

		if (ObscuredPrefs.GetInt("Gold") < Price)
		{
			arr.Clear();
			arr.Add("Character:Princess_" + ObscuredPrefs.GetString("Start_Princess") + "|Face:Basic|Color:White|Text:" + LC.GetText("NEED_MORE_GOLD"));
			Chat_Manager.SendMessage("Say", arr);
			return;
		}

		ObscuredPrefs.SetInt("Gold", ObscuredPrefs.GetInt("Gold") - Price);

		// A new potion replaces a running buff of its kind and starts the full time again. The type
		// is the product code, which is also the buff icon Sprite/Item/Potion/<type>.
		if (ProductNo <= 5)
		{
			ObscuredPrefs.SetString("ExpBuffType", BuyingProductType);
			ObscuredPrefs.SetInt("ExpBuffTime", PotionBuffTime);
		}
		else if (ProductNo <= 10)
		{
			ObscuredPrefs.SetString("BehaviorBuffType", BuyingProductType);
			ObscuredPrefs.SetInt("BehaviorBuffTime", PotionBuffTime);
		}
		else if (ProductNo <= 108)
		{
			ObscuredPrefs.SetString("Princess_" + Data_Manager_Cntr.PrincessTypes[ProductNo - 101].ToString() + "_Skin_1_Have_YN", "Y");
		}
		else
		{
			ObscuredPrefs.SetString("Princess_" + Data_Manager_Cntr.PrincessTypes[ProductNo - 201].ToString() + "_Skin_2_Have_YN", "Y");
		}

		// Cleared so that a repeated confirm cannot buy the same pick twice.
		BuyingProductType = string.Empty;

		CanvasInv.transform.Find("Gold").Find("Txt_Gold").GetComponent<Text>().text = ObscuredPrefs.GetInt("Gold").ToString();
		if (ProductNo <= 10)
		{
			GameObject.Find("Title_Manager").GetComponent<Title_Manager_Cntr>().CheckPotionBuff();
		}
	}

	/// <summary>
	/// Second step of discarding a reward shown in the item info window: ThrowItem_Step_2 turns the
	/// item into UpgradeLevel + 1 stones of its set and deletes its record; the reward's objects,
	/// tagged "Reward" rather than "Item", are removed here. A deleted dungeon reward is rolled again
	/// by Item_Manager_Cntr.
	/// </summary>
	public void ThrowItem_Reward_Step_2()
	{
		GameObject RewardSlot = ItemInfoSlot;
		ThrowItem_Step_2();

		GameObject[] RewardItems = GameObject.FindGameObjectsWithTag("Reward");
		for (int i = 0; i < RewardItems.Length; i++)
		{
			if (RewardItems[i].GetComponent<Item_Cntr>().Slot.Equals(RewardSlot))
			{
				Destroy(RewardItems[i]);
			}
		}
	}
}

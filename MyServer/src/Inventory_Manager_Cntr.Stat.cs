/*
 * Shows one princess's derived combat values and STR/INT/DEX/CON points in the inventory panel,
 * and lets the player spend or reset stat points. ShowPrincessInfo fills the Info and Stat
 * children of InvPrincess, colours each value against what the previous call showed, and then
 * calls CheckLeftStat to refresh the point counter and the plus buttons. PlusStat and
 * StatReset_Step_2 change the stored stats for InvPrincessType and then call LoadPrincessStatus.
 * PlusStat records Selected_Stat, which ShowPrincessInfo reads once for highlighting and then
 * clears. The shared arr list is cleared and refilled before each click-sound message, so every
 * message carries one clip name.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;
using System;
using CodeStage;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.Storage.Caching;
using CodeStage.AntiCheat.Utils;




public partial class Inventory_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Fills the panel for PrincessType. Two Princess objects are used: one loaded with getAllStat,
    /// whose values are the displayed totals, and one loaded with getStat_Princess, whose
    /// STR/INT/DEX/CON are shown as the base part in the Stat texts. Text colours mark changes
    /// since the last call, and the Before_* fields are overwritten with this call's values.
    /// </summary>
    public void ShowPrincessInfo(string PrincessType)
    {
		// My_Princess_Stat supplies every displayed total, including LV, EXP and the derived
		// combat values. My_Princess is used only for the base point counts in the Stat texts.
		Princess My_Princess_Stat = new Princess();
		Princess My_Princess = new Princess();
		My_Princess_Stat.getAllStat(PrincessType);

		My_Princess.Type = PrincessType;
		My_Princess.getStat_Princess();

		// Both panels are looked up by child name under InvPrincess, so renaming "Stat" or "Info"
		// in the hierarchy makes Find return null and the .gameObject access throw.
		GameObject Stat = InvPrincess.transform.Find("Stat").gameObject;
		GameObject Info = InvPrincess.transform.Find("Info").gameObject;
        
        // The class line joins the level name and the class name with a single space, both taken
        // from Common lookups on the totals object.
        Info.transform.Find("Txt_Class").GetComponent<Text>().text = Common.getPrincessLevelName(My_Princess_Stat.LV) + " " + Common.getPrincessClassName(My_Princess_Stat.Class);
        Info.transform.Find("Txt_Name").GetComponent<Text>().text = Common.getPrincessName(PrincessType);
        Info.transform.Find("Txt_LV_Value").GetComponent<Text>().text = My_Princess_Stat.LV.ToString();

		// The slider's maximum comes from Common.getExpMaxValue for the current level, so the
		// bar's fill is EXP divided by that maximum.
		Info.transform.Find("Slider_EXP").GetComponent<Slider>().maxValue = Common.getExpMaxValue(My_Princess_Stat.LV);
		Info.transform.Find("Slider_EXP").GetComponent<Slider>().value = My_Princess_Stat.EXP;
		
        // Whole-number stats are rounded up with CeilToInt before display, so a stored 12.1 shows
        // as 13.
        Info.transform.Find("Txt_Physics_Damage_Value").GetComponent<Text>().text = Mathf.CeilToInt(My_Princess_Stat.Physics_Damage).ToString();
		// Rate values pass through Common.ChangeFloatTostring and get a "%" suffix. Blood_Damage
		// and Bleeding_Damage use the same formatter without the suffix.
		Info.transform.Find("Txt_Critical_Percent_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Critical_Percent) + "%";
		Info.transform.Find("Txt_Critical_Damage_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Critical_Damage) + "%";
		Info.transform.Find("Txt_Boss_Add_Damage_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Boss_Add_Damage) + "%";

		Info.transform.Find("Txt_Blood_Percent_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Blood_Percent) + "%";
		Info.transform.Find("Txt_Blood_Damage_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Blood_Damage);
		Info.transform.Find("Txt_Bleeding_Percent_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Bleeding_Percent) + "%";
		Info.transform.Find("Txt_Bleeding_Damage_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Bleeding_Damage);
		Info.transform.Find("Txt_ST_Regen_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.ST_Regen).ToString();

		Info.transform.Find("Txt_Max_HP_Value").GetComponent<Text>().text = Mathf.CeilToInt(My_Princess_Stat.Max_HP).ToString();
		Info.transform.Find("Txt_HP_Regen_Value").GetComponent<Text>().text = Mathf.CeilToInt(My_Princess_Stat.HP_Regen).ToString();
		Info.transform.Find("Txt_Physics_Defence_Value").GetComponent<Text>().text = Mathf.CeilToInt(My_Princess_Stat.Physics_Defence).ToString();
		Info.transform.Find("Txt_Avoid_Percent_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Avoid_Percent) + "%";
		Info.transform.Find("Txt_Stun_Reg_Value").GetComponent<Text>().text = Common.ChangeFloatTostring(My_Princess_Stat.Stun_Reg) + "%";

		Info.transform.Find("Txt_Start_Behavior_Value").GetComponent<Text>().text = Mathf.CeilToInt(My_Princess_Stat.Start_Behavior).ToString();
		Info.transform.Find("Txt_Max_Behavior_Value").GetComponent<Text>().text = Mathf.CeilToInt(My_Princess_Stat.Max_Behavior).ToString();

		// Every compared text is set back to white first. The equal-value branches below do
		// nothing, so a value that did not change keeps white instead of the green or red from an
		// earlier call. INT is neither reset nor compared.
		Info.transform.Find("Txt_Physics_Damage_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Critical_Damage_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Boss_Add_Damage_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Critical_Percent_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_ST_Regen_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Avoid_Percent_Value").GetComponent<Text>().color = Color.white;

		Info.transform.Find("Txt_Blood_Percent_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Blood_Damage_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Bleeding_Percent_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Bleeding_Damage_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_HP_Regen_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Physics_Defence_Value").GetComponent<Text>().color = Color.white;

		Info.transform.Find("Txt_Max_HP_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Stun_Reg_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Start_Behavior_Value").GetComponent<Text>().color = Color.white;
		Info.transform.Find("Txt_Max_Behavior_Value").GetComponent<Text>().color = Color.white;

		Stat.transform.Find("Txt_STR_Value").GetComponent<Text>().color = Color.white;
		Stat.transform.Find("Txt_DEX_Value").GetComponent<Text>().color = Color.white;
		Stat.transform.Find("Txt_CON_Value").GetComponent<Text>().color = Color.white;

		// All comparisons are gated on the stored physical damage alone. While it is zero, no text
		// is coloured green or red, even if other Before_* fields are non-zero.
		if(Before_Physics_Damage_Value != 0)
		{
			// Green means the new total is higher than the stored one, red means it is lower, and
			// equal leaves white. For example, a stored 120 and a new 135 turn the text green.
			if(My_Princess_Stat.Physics_Damage > Before_Physics_Damage_Value)
			{
				Info.transform.Find("Txt_Physics_Damage_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Physics_Damage < Before_Physics_Damage_Value)
			{
				Info.transform.Find("Txt_Physics_Damage_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Critical_Damage > Before_Critical_Damage_Value)
			{
				Info.transform.Find("Txt_Critical_Damage_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Critical_Damage < Before_Critical_Damage_Value)
			{
				Info.transform.Find("Txt_Critical_Damage_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Boss_Add_Damage > Before_Boss_Add_Damage_Value)
			{
				Info.transform.Find("Txt_Boss_Add_Damage_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Boss_Add_Damage < Before_Boss_Add_Damage_Value)
			{
				Info.transform.Find("Txt_Boss_Add_Damage_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Critical_Percent > Before_Critical_Percent_Value)
			{
				Info.transform.Find("Txt_Critical_Percent_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Critical_Percent < Before_Critical_Percent_Value)
			{
				Info.transform.Find("Txt_Critical_Percent_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.ST_Regen > Before_ST_Regen_Value)
			{
				Info.transform.Find("Txt_ST_Regen_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.ST_Regen < Before_ST_Regen_Value)
			{
				Info.transform.Find("Txt_ST_Regen_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Avoid_Percent > Before_Avoid_Percent_Value)
			{
				Info.transform.Find("Txt_Avoid_Percent_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Avoid_Percent < Before_Avoid_Percent_Value)
			{
				Info.transform.Find("Txt_Avoid_Percent_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Blood_Percent > Before_Blood_Percent_Value)
			{
				Info.transform.Find("Txt_Blood_Percent_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Blood_Percent < Before_Blood_Percent_Value)
			{
				Info.transform.Find("Txt_Blood_Percent_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Blood_Damage > Before_Blood_Damage_Value)
			{
				Info.transform.Find("Txt_Blood_Damage_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Blood_Damage < Before_Blood_Damage_Value)
			{
				Info.transform.Find("Txt_Blood_Damage_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.HP_Regen > Before_HP_Regen_Value)
			{
				Info.transform.Find("Txt_HP_Regen_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.HP_Regen < Before_HP_Regen_Value)
			{
				Info.transform.Find("Txt_HP_Regen_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Physics_Defence > Before_Physics_Defence_Value)
			{
				Info.transform.Find("Txt_Physics_Defence_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Physics_Defence < Before_Physics_Defence_Value)
			{
				Info.transform.Find("Txt_Physics_Defence_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Max_HP > Before_Max_HP_Value)
			{
				Info.transform.Find("Txt_Max_HP_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Max_HP < Before_Max_HP_Value)
			{
				Info.transform.Find("Txt_Max_HP_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Stun_Reg > Before_Stun_Reg_Value)
			{
				Info.transform.Find("Txt_Stun_Reg_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Stun_Reg < Before_Stun_Reg_Value)
			{
				Info.transform.Find("Txt_Stun_Reg_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Bleeding_Percent > Before_Bleeding_Percent_Value)
			{
				Info.transform.Find("Txt_Bleeding_Percent_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Bleeding_Percent < Before_Bleeding_Percent_Value)
			{
				Info.transform.Find("Txt_Bleeding_Percent_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Bleeding_Damage > Before_Bleeding_Damage_Value)
			{
				Info.transform.Find("Txt_Bleeding_Damage_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Bleeding_Damage < Before_Bleeding_Damage_Value)
			{
				Info.transform.Find("Txt_Bleeding_Damage_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Start_Behavior > Before_Start_Behavior_Value)
			{
				Info.transform.Find("Txt_Start_Behavior_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Start_Behavior < Before_Start_Behavior_Value)
			{
				Info.transform.Find("Txt_Start_Behavior_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			if(My_Princess_Stat.Max_Behavior > Before_Max_Behavior_Value)
			{
				Info.transform.Find("Txt_Max_Behavior_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.Max_Behavior < Before_Max_Behavior_Value)
			{
				Info.transform.Find("Txt_Max_Behavior_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			
			// The base point counts are compared against Before_STR, Before_DEX and Before_CON the
			// same way. The colour goes on the Stat panel's texts rather than on Info.
			if(My_Princess_Stat.STR > Before_STR)
			{
				Stat.transform.Find("Txt_STR_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.STR < Before_STR)
			{
				Stat.transform.Find("Txt_STR_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			
			if(My_Princess_Stat.DEX > Before_DEX)
			{
				Stat.transform.Find("Txt_DEX_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.DEX < Before_DEX)
			{
				Stat.transform.Find("Txt_DEX_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}

			
			if(My_Princess_Stat.CON > Before_CON)
			{
				Stat.transform.Find("Txt_CON_Value").GetComponent<Text>().color = Color.green;
			}
			else if(My_Princess_Stat.CON < Before_CON)
			{
				Stat.transform.Find("Txt_CON_Value").GetComponent<Text>().color = Color.red;
			}
			else
			{

			}
		}

		// The comparisons read the Before_* fields before this block overwrites them. The fields
		// are not keyed by princess type, so the next call compares against whatever princess this
		// call showed.
		Before_Physics_Damage_Value = My_Princess_Stat.Physics_Damage;
		Before_Critical_Damage_Value = My_Princess_Stat.Critical_Damage;
		Before_Boss_Add_Damage_Value = My_Princess_Stat.Boss_Add_Damage;
		Before_Critical_Percent_Value = My_Princess_Stat.Critical_Percent;
		Before_ST_Regen_Value = My_Princess_Stat.ST_Regen;
		Before_Avoid_Percent_Value = My_Princess_Stat.Avoid_Percent;
		Before_Blood_Percent_Value = My_Princess_Stat.Blood_Percent;
		Before_Blood_Damage_Value = My_Princess_Stat.Blood_Damage;
		Before_Bleeding_Percent_Value = My_Princess_Stat.Bleeding_Percent;
		Before_Bleeding_Damage_Value = My_Princess_Stat.Bleeding_Damage;
		Before_HP_Regen_Value = My_Princess_Stat.HP_Regen;
		Before_Physics_Defence_Value = My_Princess_Stat.Physics_Defence;
		Before_Max_HP_Value = My_Princess_Stat.Max_HP;
		Before_Stun_Reg_Value = My_Princess_Stat.Stun_Reg;
		Before_Start_Behavior_Value = My_Princess_Stat.Start_Behavior;
		Before_Max_Behavior_Value = My_Princess_Stat.Max_Behavior;
		Before_STR = My_Princess_Stat.STR;
		Before_DEX = My_Princess_Stat.DEX;
		Before_CON = My_Princess_Stat.CON;

		// The highlight for the stat just raised runs after the comparison colouring, so it forces
		// green even where the value did not change. STR marks three damage values, DEX marks
		// four, and CON marks four. Any other value, including "INT" or an empty string, adds
		// nothing.
		switch(Selected_Stat)
		{
			case "STR":
				Info.transform.Find("Txt_Physics_Damage_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_Critical_Damage_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_Boss_Add_Damage_Value").GetComponent<Text>().color = Color.green;
			break;

			case "DEX":
				Info.transform.Find("Txt_Critical_Percent_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_Blood_Percent_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_Blood_Damage_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_Avoid_Percent_Value").GetComponent<Text>().color = Color.green;
			break;

			case "CON":
				Info.transform.Find("Txt_Max_HP_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_HP_Regen_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_Physics_Defence_Value").GetComponent<Text>().color = Color.green;
				Info.transform.Find("Txt_Stun_Reg_Value").GetComponent<Text>().color = Color.green;
			break;
		}

		// Clearing here limits the highlight to the first display after PlusStat. A later refresh
		// shows only the comparison colours.
		Selected_Stat = string.Empty;

		// Each point line reads total(base+bonus), with the bonus being total minus base. A total
		// of 25 over a base of 20 shows as "25(20+5)".
		Stat.transform.Find("Txt_STR_Value").GetComponent<Text>().text = My_Princess_Stat.STR.ToString() + "(" + My_Princess.STR + "+" + (My_Princess_Stat.STR - My_Princess.STR) + ")";
		Stat.transform.Find("Txt_INT_Value").GetComponent<Text>().text = My_Princess_Stat.INT.ToString() + "(" + My_Princess.INT + "+" + (My_Princess_Stat.INT - My_Princess.INT) + ")";
		Stat.transform.Find("Txt_DEX_Value").GetComponent<Text>().text = My_Princess_Stat.DEX.ToString() +  "(" + My_Princess.DEX + "+" + (My_Princess_Stat.DEX - My_Princess.DEX) + ")";
		Stat.transform.Find("Txt_CON_Value").GetComponent<Text>().text = My_Princess_Stat.CON.ToString() +  "(" + My_Princess.CON + "+" + (My_Princess_Stat.CON - My_Princess.CON) +  ")";

		// The point counter and button visibility are refreshed last, from a separately loaded
		// Princess.
		CheckLeftStat(PrincessType);



	}
	/// <summary>
	/// Shows the unspent point count and turns the four plus buttons on or off. It loads its own
	/// Princess object, so it can be called without ShowPrincessInfo.
	/// </summary>
	public void CheckLeftStat(string PrincessType)
	{
		GameObject Stat = InvPrincess.transform.Find("Stat").gameObject;

		Princess My_Princess = new Princess();
		My_Princess.Type = PrincessType;
		My_Princess.getStat_Princess();
		
		// getPrincessLeftStat is called twice, once for the text and once for the check below, so
		// both uses depend on it returning the same value between calls.
		Stat.transform.Find("Txt_Left_Stat_Value").GetComponent<Text>().text = My_Princess.getPrincessLeftStat().ToString();
		
		// Any count below 1, including a negative one, hides all four plus buttons together. One
		// or more points shows all four.
		if(My_Princess.getPrincessLeftStat() < 1)
		{
			Stat.transform.Find("Button_STR").gameObject.SetActive(false);
			Stat.transform.Find("Button_INT").gameObject.SetActive(false);
			Stat.transform.Find("Button_DEX").gameObject.SetActive(false);
			Stat.transform.Find("Button_CON").gameObject.SetActive(false);
		}
		else
		{
			Stat.transform.Find("Button_STR").gameObject.SetActive(true);
			Stat.transform.Find("Button_INT").gameObject.SetActive(true);
			Stat.transform.Find("Button_DEX").gameObject.SetActive(true);
			Stat.transform.Find("Button_CON").gameObject.SetActive(true);
		}
	}


	/// <summary>
	/// The first step only plays the click sound and asks System_Manager to open the shared confirm
	/// dialog with the key "StatReset". No stats change here.
	/// </summary>
	public void StatReset_Step_1()
	{
		// arr is a shared list, so it is cleared first. The sound manager then receives exactly
		// one clip name.
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip",arr);

		System_Manager.SendMessage("OpenConfirmCommon","StatReset");
	}
	/// <summary>
	/// Resets the stored stats of the princess currently shown in the inventory (InvPrincessType),
	/// then reloads the panel so the texts match the reset values.
	/// </summary>
	public void StatReset_Step_2()
	{
		Princess My_Princess = new Princess();
		My_Princess.Type = InvPrincessType;
		My_Princess.getStat_Princess();

		// Stats are loaded through getStat_Princess before StatReset is called on the same object.
		My_Princess.StatReset();

		LoadPrincessStatus(InvPrincessType);
	}
	/// <summary>
	/// Spends points on Stat for InvPrincessType in steps of the current Stat_Plus_Count, capped by
	/// the unspent points, and then reloads the panel.
	/// </summary>
	public void PlusStat(string Stat)
	{
		// Selected_Stat is set before the reload, so ShowPrincessInfo can highlight the values
		// tied to this stat and then clear it.
		Selected_Stat = Stat;
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip",arr);
		Princess My_Princess = new Princess();
		My_Princess.Type = InvPrincessType;
		My_Princess.getStat_Princess();
		// The remaining point count is read once, before any points are spent, and used for the
		// cap in every branch below.
		int left = My_Princess.getPrincessLeftStat();
		// With a step of 1, the single point is added only when at least one is left. Otherwise
		// nothing changes, but the panel is still reloaded.
		if(Stat_Plus_Count.Equals(1))
		{
			if(left >= 1)
			{
				My_Princess.PlusPrincessStat(Stat);
			}
			else
			{

			}
		}
		else if(Stat_Plus_Count.Equals(10))
		{
			// With a step of 10 or 100, the amount is capped at the points left. For example, 37
			// points with a step of 100 adds 37. With 0 points left, PlusPrincessStatCount is
			// still called, with a count of 0.
			if(left >= 10)
			{
				My_Princess.PlusPrincessStatCount(Stat , 10);
			}
			else
			{
				My_Princess.PlusPrincessStatCount(Stat , left);
			}
		}
		else if(Stat_Plus_Count.Equals(100))
		{
			if(left >= 100)
			{
				My_Princess.PlusPrincessStatCount(Stat , 100);
			}
			else
			{
				My_Princess.PlusPrincessStatCount(Stat , left);
			}
		}

		// The reload runs on every path, including when no points were added. Any Stat_Plus_Count
		// other than 1, 10 or 100 also adds nothing and only reloads.
		LoadPrincessStatus(InvPrincessType);
		
	}


	/// <summary>
	/// Cycles the step size 1 → 10 → 100 → 1 on each press and writes the new step into the
	/// button's label.
	/// </summary>
	public void PlusStat_Count()
	{
		arr.Clear();
		arr.Add("ButtonClick_1");
		UI_Sound_Manager.SendMessage("CallClip",arr);

		// Only the three known step values advance. Any other value leaves both the step and the
		// label as they are, though the click sound has already played.
		if(Stat_Plus_Count.Equals(1))
		{
			Stat_Plus_Count = 10;
			// The label is found through the global lookup GameObject.Find("InvPrincess") rather
			// than through the InvPrincess field used elsewhere, so it needs an active object with
			// exactly that name in the scene.
			GameObject.Find("InvPrincess").transform.Find("Stat").Find("Button_Count").Find("Txt_Count").GetComponent<Text>().text = "10";

		}
		else if(Stat_Plus_Count.Equals(10))
		{
			Stat_Plus_Count = 100;
			GameObject.Find("InvPrincess").transform.Find("Stat").Find("Button_Count").Find("Txt_Count").GetComponent<Text>().text = "100";

		}
		else if(Stat_Plus_Count.Equals(100))
		{
			// After 100, the step wraps back to 1, closing the cycle.
			Stat_Plus_Count = 1;
			GameObject.Find("InvPrincess").transform.Find("Stat").Find("Button_Count").Find("Txt_Count").GetComponent<Text>().text = "1";

		}
	}
}

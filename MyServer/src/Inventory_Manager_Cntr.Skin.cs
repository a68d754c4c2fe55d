/*
 * Drives a skin preview window for the selected princess: it toggles the window, steps the
 * previewed skin through slots 0, 1 and 2, and saves the chosen slot. InvPrincessType and
 * InvSkinNo are shared state. OpenSKinInfoWindowByPrincess loads InvSkinNo from the saved value,
 * PrevSkin and NextSkin move it among owned slots, and SetSkin writes it back. Ownership of slots
 * 1 and 2 is read from ObscuredPrefs strings keyed "Princess_<type>_Skin_<n>_Have_YN" and compared
 * to "Y". Slot 0 has no ownership check anywhere, so it is always a valid place to step to. Each
 * move calls SettingPreviewSkin to redraw the preview.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using Assets.SimpleAndroidNotifications;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Inventory_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Toggles the skin window. InvSkinNo is reloaded from the saved skin on every call, even when
	/// closing, so any slot browsed with Prev/Next but not saved with SetSkin is dropped the next
	/// time this runs.
	/// </summary>
	public void OpenSKinInfoWindowByPrincess()
	{
		// Reads the same key that SetSkin writes, so the preview opens on the skin currently in
		// use.
		InvSkinNo = ObscuredPrefs.GetInt("Princess_" + InvPrincessType + "_Skin");
		GameObject PreviewImg = CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Img_Skin").gameObject;

		// The window's active flag decides the branch, so the same button both opens and closes
		// it.
		if (CanvasItemInfo.transform.Find("SkinInfoWindow").gameObject.activeSelf == true)
		{
			// arr is a shared list reused for every sound request, so it is cleared first;
			// otherwise clip names from earlier clicks would pile up in the message.
			arr.Clear();
			arr.Add("ButtonClick_2");
			// SendMessage calls a method named CallClip on the sound manager's GameObject and
			// passes the whole list as its single argument.
			UI_Sound_Manager.SendMessage("CallClip", arr);

			CanvasItemInfo.transform.Find("SkinInfoWindow").gameObject.SetActive(false);
		}
		else
		{
			arr.Clear();
			arr.Add("ButtonClick_1");
			UI_Sound_Manager.SendMessage("CallClip", arr);

			// The preview is refreshed before the window is shown, so it never appears with an
			// image left over from another princess.
			SettingPreviewSkin(InvPrincessType, InvSkinNo);
			CanvasItemInfo.transform.Find("SkinInfoWindow").gameObject.SetActive(true);
			// The SetSkin button is re-enabled on every open, whatever skin is showing.
			CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_SetSkin").gameObject.SetActive(true);
			// The arrows are shown only when slot 1 or slot 2 is owned. If neither flag is "Y",
			// slot 0 is the only choice and there is nothing to cycle to.
			if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y") || ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
			{
				CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_PrevSkin").gameObject.SetActive(true);
				CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_NextSkin").gameObject.SetActive(true);
			}
			else
			{
				CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_PrevSkin").gameObject.SetActive(false);
				CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Button_NextSkin").gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Steps backwards through the slots in the order 2 → 1 → 0 → 2, skipping unowned slots.
	/// Example for type "A" with InvSkinNo 0, slot 2 not owned and slot 1 owned: the first test
	/// fails, the second passes, and InvSkinNo becomes 1.
	/// </summary>
	public void PrevSkin()
	{
		GameObject PreviewImg = CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Img_Skin").gameObject;

		// Types "A" to "H" use the same three-slot logic, and "I" to "K" use only slots 0 and 2.
		// Any other type string matches no case, so nothing changes. The logic is copied into each
		// case, so a change to the order must be repeated in every one.
		switch (InvPrincessType)
		{
			case "A":
				switch (InvSkinNo)
				{
					// Wrapping from 0 goes to the highest owned slot. If neither slot is owned,
					// InvSkinNo stays 0 and the preview is not redrawn.
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					// Slot 0 needs no ownership check, so stepping back from 1 always lands there.
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					// From 2, step to 1 if it is owned. Otherwise skip straight to 0.
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Same backward cycle as "A".
			case "B":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Same backward cycle as "A".
			case "C":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Same backward cycle as "A".
			case "D":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Same backward cycle as "A".
			case "E":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Same backward cycle as "A".
			case "F":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Same backward cycle as "A".
			case "G":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Same backward cycle as "A".
			case "H":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						break;
					case 1:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
					case 2:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
				}
				break;
			// Two-slot type: only slots 0 and 2 are handled, and the slot 1 flag is never read. If
			// InvSkinNo holds 1 for this type, no case matches and the call does nothing.
			case "I":
				switch (InvSkinNo)
				{
					// From 0, move to 2 only when it is owned. Otherwise stay on 0 with no redraw.
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					// From 2, return to 0 without a check. With only two slots, going back and
					// going forward have the same effect.
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same two-slot cycle as "I".
			case "J":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same two-slot cycle as "I".
			case "K":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
		}
	}
	/// <summary>
	/// Mirror of PrevSkin: steps forwards in the order 0 → 1 → 2 → 0, skipping unowned slots.
	/// Example for type "C" with InvSkinNo 1 and slot 2 not owned: the test at slot 1 fails and
	/// InvSkinNo wraps to 0.
	/// </summary>
	public void NextSkin()
	{
		GameObject PreviewImg = CanvasItemInfo.transform.Find("SkinInfoWindow").Find("Img_Skin").gameObject;

		// Uses the same type grouping as PrevSkin. Unknown types and unhandled slot numbers leave
		// InvSkinNo unchanged.
		switch (InvPrincessType)
		{
			case "A":
				switch (InvSkinNo)
				{
					// From 0, prefer slot 1, then slot 2. If neither is owned, nothing changes and
					// the preview is not redrawn.
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					// From 1, go forward to 2 if it is owned. Otherwise wrap to 0.
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					// The top slot always wraps to 0, which needs no ownership check.
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same forward cycle as "A".
			case "B":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same forward cycle as "A".
			case "C":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same forward cycle as "A".
			case "D":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same forward cycle as "A".
			case "E":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same forward cycle as "A".
			case "F":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same forward cycle as "A".
			case "G":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same forward cycle as "A".
			case "H":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_1_Have_YN").Equals("Y"))
						{
							InvSkinNo = 1;
							SettingPreviewSkin(InvPrincessType, 1);
						}
						else if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 1:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						else
						{
							InvSkinNo = 0;
							SettingPreviewSkin(InvPrincessType, 0);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Two-slot type: NextSkin matches PrevSkin here and switches between 0 and 2, moving
			// to 2 only when its flag is "Y".
			case "I":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same two-slot cycle as "I".
			case "J":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
			// Same two-slot cycle as "I".
			case "K":
				switch (InvSkinNo)
				{
					case 0:
						if (ObscuredPrefs.GetString("Princess_" + InvPrincessType + "_Skin_2_Have_YN").Equals("Y"))
						{
							InvSkinNo = 2;
							SettingPreviewSkin(InvPrincessType, 2);
						}
						break;
					case 2:
						InvSkinNo = 0;
						SettingPreviewSkin(InvPrincessType, 0);
						break;
				}
				break;
		}
	}

	/// <summary>
	/// Saves the previewed slot as this princess's skin. It does not check ownership itself. Within
	/// this code, InvSkinNo is set only from the saved value or by PrevSkin/NextSkin, and those
	/// move only to slot 0 or to a slot whose flag is "Y".
	/// </summary>
	public void SetSkin()
	{
		arr.Clear();
		arr.Add("ItemSet");
		UI_Sound_Manager.SendMessage("CallClip", arr);

		// Writes the key that OpenSKinInfoWindowByPrincess reads, so the next time the window
		// opens it starts on this skin.
		ObscuredPrefs.SetInt("Princess_" + InvPrincessType + "_Skin", InvSkinNo);
		// The two refresh calls run after the new value has been saved and receive only the
		// princess type, not the slot number.
		ChangeLobbySkin(InvPrincessType);
		LoadPrincessStatus(InvPrincessType);
	}
}

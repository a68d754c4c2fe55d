/*
 * Each call shrinks the fill of nine floor-effect mark images by 0.01 and lays out the ones still
 * showing. Marks whose fill is zero or less are hidden. The rest are shown and placed at
 * consecutive slots of arrFloorBuffMarkPosition in a fixed order, so visible marks pack together
 * with no gaps.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using TMPro;

public partial class Battle_Manager_Cntr : MonoBehaviour
{
    public void CheckFloorBuffMark()
    {
		// The slot index restarts on each call, so placement depends only on which marks are
		// visible now. For example, if only Smoke and Ice remain, Smoke takes slot 0 and Ice takes
		// slot 1.
		FloorBuffMarkPositionNo = 0;
		// All nine fills drop before any visibility check. A mark at 0.01 is therefore hidden
		// during this same call.
		BloodFloor.fillAmount = BloodFloor.fillAmount - 0.01f;
		SmokeFloor.fillAmount = SmokeFloor.fillAmount - 0.01f;
		EnergyFloor.fillAmount = EnergyFloor.fillAmount - 0.01f;
		YellowSmokeFloor.fillAmount = YellowSmokeFloor.fillAmount - 0.01f;
		IceFloor.fillAmount = IceFloor.fillAmount - 0.01f;
		BlackFloor.fillAmount = BlackFloor.fillAmount - 0.01f;
		TargetFloor.fillAmount = TargetFloor.fillAmount - 0.01f;
		HealFloor.fillAmount = HealFloor.fillAmount - 0.01f;
		HurtByFloor.fillAmount = HurtByFloor.fillAmount - 0.01f;
		// The order of these checks sets slot priority. arrFloorBuffMarkPosition needs at least as
		// many entries as marks that can be visible at once, up to nine.
		if (BloodFloor.fillAmount <= 0)
			BloodFloor.gameObject.SetActive(false);
		else
        {
			BloodFloor.gameObject.SetActive(true);
			BloodFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			// The index advances only for visible marks, which is what closes gaps left by hidden
			// ones.
			FloorBuffMarkPositionNo++;
		}
		if (SmokeFloor.fillAmount <= 0)
			SmokeFloor.gameObject.SetActive(false);
		else
		{
			SmokeFloor.gameObject.SetActive(true);
			SmokeFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			FloorBuffMarkPositionNo++;
		}
		if (EnergyFloor.fillAmount <= 0)
			EnergyFloor.gameObject.SetActive(false);
		else
		{
			EnergyFloor.gameObject.SetActive(true);
			EnergyFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			FloorBuffMarkPositionNo++;
		}
		if (YellowSmokeFloor.fillAmount <= 0)
			YellowSmokeFloor.gameObject.SetActive(false);
		else
		{
			YellowSmokeFloor.gameObject.SetActive(true);
			YellowSmokeFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			FloorBuffMarkPositionNo++;
		}
		if (IceFloor.fillAmount <= 0)
			IceFloor.gameObject.SetActive(false);
		else
		{
			IceFloor.gameObject.SetActive(true);
			IceFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			FloorBuffMarkPositionNo++;
		}
		if (BlackFloor.fillAmount <= 0)
			BlackFloor.gameObject.SetActive(false);
		else
		{
			BlackFloor.gameObject.SetActive(true);
			BlackFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			FloorBuffMarkPositionNo++;
		}
		if (TargetFloor.fillAmount <= 0)
			TargetFloor.gameObject.SetActive(false);
		else
		{
			TargetFloor.gameObject.SetActive(true);
			TargetFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			FloorBuffMarkPositionNo++;
		}
		if (HealFloor.fillAmount <= 0)
			HealFloor.gameObject.SetActive(false);
		else
		{
			HealFloor.gameObject.SetActive(true);
			HealFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			FloorBuffMarkPositionNo++;
		}
		if (HurtByFloor.fillAmount <= 0)
			HurtByFloor.gameObject.SetActive(false);
		else
		{
			HurtByFloor.gameObject.SetActive(true);
			HurtByFloor.transform.localPosition = (Vector3)arrFloorBuffMarkPosition[FloorBuffMarkPositionNo];
			// After this last check, FloorBuffMarkPositionNo equals the number of visible marks.
			FloorBuffMarkPositionNo++;
		}
    }
}

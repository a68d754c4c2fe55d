/*
 * Bobs the object up by Up_Amount and back to the world height it had at Awake, each leg taking
 * Up_Delay seconds, through DOTween moves paced by a named coroutine. OnEnable stops any earlier
 * run before restarting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 오브젝트 위아래 움직임
/// </summary>
public class UpDown_Cntr : MonoBehaviour
{
    // 시간 설정
    public float Up_Delay; // 시간
    public float Up_Amount; // 이동폭
    private float OriginY;



    void Awake()
    {
        // Recorded once; with OriginY 2 and Up_Amount 0.5 it rises to 2.5.
        OriginY = this.gameObject.transform.position.y;
    }

    void OnEnable()
    {
        Stop();
        StartCoroutine("IE_Hand_Ani");
    }

    public void Stop()
    {
        StopCoroutine("IE_Hand_Ani");
        DG.Tweening.ShortcutExtensions.DOKill(this.transform, false);
        // Zero duration snaps the object straight back to OriginY.
        DG.Tweening.ShortcutExtensions.DOMoveY(this.transform, OriginY, 0, false);
    }

    IEnumerator IE_Hand_Ani()
    {
        while (true)
        {
            DG.Tweening.ShortcutExtensions.DOMoveY(this.transform, OriginY + Up_Amount, Up_Delay, false);
            yield return new WaitForSeconds(Up_Delay);

            DG.Tweening.ShortcutExtensions.DOMoveY(this.transform, OriginY, Up_Delay, false);
            yield return new WaitForSeconds(Up_Delay);

            yield return new WaitForSeconds(0);
        }
    }
}

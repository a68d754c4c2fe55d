/*
 * Fades whichever Image, SpriteRenderer or Text sits on the same GameObject down to Twinkle_Alpha
 * and back to full opacity, over and over, with DOTween fades paced by a coroutine. The coroutine
 * is started by name when the object is enabled and again through Play, while Stop halts it, kills
 * running fades and snaps alpha back to 1 at once. When several of these components are present
 * they take turns rather than fading together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// 텍스트 사라졌다 생겼다 반복
/// </summary>
public class Twinkle_Cntr : MonoBehaviour
{
    // 시간 설정
    public float Twinkle_Delay; // 시간
    /// <summary>
    /// Alpha reached at the dim end of each cycle, on the 0 to 1 scale of a Unity color, so 0 hides
    /// the graphic fully.
    /// </summary>
    public float Twinkle_Alpha; // 알파값

    void OnEnable()
    {
        // Started by string name so the StopCoroutine call in Stop can find and halt it.
        StartCoroutine("IE_Hand_Ani");
    }

    public void Play()
    {
        // Stopping first keeps a second Play from leaving two loops fighting over the same alpha.
        Stop();
        StartCoroutine("IE_Hand_Ani");
    }

    public void Stop()
    {
        StopCoroutine("IE_Hand_Ani");
        if (gameObject.GetComponent<Image>() != null)
        {
            // Killing first stops a fade still in progress from overwriting this instant reset to
            // full opacity.
            DG.Tweening.ShortcutExtensions.DOKill(gameObject.GetComponent<Image>(), false);
            DG.Tweening.ShortcutExtensions46.DOFade(gameObject.GetComponent<Image>(), 1, 0f);
        }
        if (gameObject.GetComponent<SpriteRenderer>() != null)
        {
            DG.Tweening.ShortcutExtensions.DOKill(gameObject.GetComponent<SpriteRenderer>(), false);
            DG.Tweening.ShortcutExtensions43.DOFade(gameObject.GetComponent<SpriteRenderer>(), 1, 0f);
        }
        if (gameObject.GetComponent<Text>() != null)
        {
            DG.Tweening.ShortcutExtensions.DOKill(gameObject.GetComponent<Text>(), false);
            DG.Tweening.ShortcutExtensions46.DOFade(gameObject.GetComponent<Text>(), 1, 0f);
        }
    }

    IEnumerator IE_Hand_Ani()
    {
        // 알파값 변경
        while (true)
        {
            // Each branch lasts twice Twinkle_Delay; with an Image and a Text and a delay of 0.5,
            // one pass takes 2 seconds.
            if (this.gameObject.GetComponent<Image>() != null)
            {
                DG.Tweening.ShortcutExtensions46.DOFade(this.gameObject.GetComponent<Image>(), Twinkle_Alpha, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);

                DG.Tweening.ShortcutExtensions46.DOFade(this.gameObject.GetComponent<Image>(), 1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            if (this.gameObject.GetComponent<SpriteRenderer>() != null)
            {
                DG.Tweening.ShortcutExtensions43.DOFade(this.gameObject.GetComponent<SpriteRenderer>(), Twinkle_Alpha, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);

                DG.Tweening.ShortcutExtensions43.DOFade(this.gameObject.GetComponent<SpriteRenderer>(), 1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            if (this.gameObject.GetComponent<Text>() != null)
            {
                DG.Tweening.ShortcutExtensions46.DOFade(this.gameObject.GetComponent<Text>(), Twinkle_Alpha, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);

                DG.Tweening.ShortcutExtensions46.DOFade(this.gameObject.GetComponent<Text>(), 1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            // Without this wait the loop would never yield when none of the three components
            // exist.
            yield return new WaitForSeconds(0);
        }
    }
}

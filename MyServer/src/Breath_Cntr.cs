/*
 * Pulses the object's scale with DOTween: enabling resets it and starts a coroutine that tweens to
 * a uniform Breath_Size scale and back, each leg lasting Breath_Delay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Breath_Cntr : MonoBehaviour
{
	public float Breath_Delay;
	public float Breath_Size;

	Vector3 Breath_Scale;
	Vector3 Origin_Scale;

	void Awake(){
		Origin_Scale = transform.localScale;
		// Breath_Size is an absolute scale, not a multiplier: 1.2 gives (1.2, 1.2, 1.2) whatever
		// the original scale.
		Breath_Scale = new Vector3 (Breath_Size, Breath_Size, Breath_Size);
	}

	void OnEnable(){
		// Stopping first keeps a re-enable from running two loops at once.
		Stop ();
		StartCoroutine ("IE_Hand_Ani");
	}

	public void Stop(){		
		StopCoroutine ("IE_Hand_Ani");
		// A zero-duration tween snaps straight back to the original scale.
		transform.DOScale (Origin_Scale, 0);	
	}

	IEnumerator IE_Hand_Ani(){
		
		if(gameObject == null){
			yield break;
		}

		while (true) {
			transform.DOScale (Breath_Scale, Breath_Delay);
			yield return new WaitForSeconds(Breath_Delay);

			if(gameObject == null){
				yield break;
			}

			transform.DOScale (Origin_Scale, Breath_Delay);
			yield return new WaitForSeconds(Breath_Delay);
		}
	}
}

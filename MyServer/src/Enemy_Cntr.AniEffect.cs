/*
 * Plays an enemy skill's effects as a timed script. The coroutine picks a case by a skill string,
 * then, step by step, sends clip requests to Sound_Manager and effect requests to Ani_Manager, and
 * calls AniCamera, AniEvent and AniEventPower at the moments the skill lands. Every request is
 * built in the one shared list field arr, which is cleared and refilled before each SendMessage.
 * The WaitForSeconds yields between steps only take effect when the method runs through
 * StartCoroutine; calling it as a plain method returns an iterator and runs nothing. Every case,
 * and an unmatched string too, ends by calling ETCM.InitAction.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Enemy_Cntr : MonoBehaviour
{
	// 애니메이션 효과
	IEnumerator IE_AniEffect(string type)
	{
		// The switch matches type by exact, case-sensitive string; an unknown string skips every
		// case and goes straight to ETCM.InitAction. In every case, filling arr and calling
		// SendMessage happen with no yield in between. Coroutines only switch at yields, so other
		// code that reuses arr cannot change a payload halfway; keep that rule when adding steps.
		// SendMessage runs the receiver at once, and arr is cleared again right after, so the
		// receiver has to read the list during the call.
		switch (type)
		{
			case "Meteo":
				arr.Clear();
				arr.Add("Fire");
				// A sound payload is a one-element list holding only the clip name.
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.5f);

				arr.Clear();
				arr.Add("Ani_Meteo");
				// The effect sits 2 units right of the PositionPoint_Princess_2 child.
				// Transform.Find returns null when no child has that name, and reading position
				// then throws, which ends the coroutine before ETCM.InitAction.
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				// Every CallAni payload in this method uses the same order: effect name, position,
				// then two Vector3 values. A new case should keep that order.
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.4f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);

				// The bomb and quake clips, the shake and the hit all run in the same frame, 0.9 s
				// after start (0.5 + 0.4).
				AniCamera("ShakeMiddle");
				AniEventPower("AttackAll", 0.5f);
				break;

			// 3Meteo timeline: Fire clips at 0, 0.2 and 0.4 s. Meteors follow at 0.5, 0.7 and 0.9
			// s, with x offsets 0, -2 and +2 and third vectors 1.5, 1 and 2. Three AttackAll hits
			// of 0.5 land at about 0.9, 1.1 and 1.3 s.
			case "3Meteo":
				arr.Clear();
				arr.Add("Fire");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.2f);
				arr.Clear();
				arr.Add("Fire");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.2f);
				arr.Clear();
				arr.Add("Fire");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_Meteo");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(0, 0, 0));
				arr.Add(new Vector3(1.5f, 1.5f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.2f);
				arr.Clear();
				arr.Add("Ani_Meteo");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(-2, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.2f);
				arr.Clear();
				arr.Add("Ani_Meteo");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				// WaitForSeconds(0f) still suspends the coroutine, so the first hit lands on a
				// later frame than the third meteor, not in the same one.
				yield return new WaitForSeconds(0f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				// Each of the three rounds repeats the full bomb, quake, shake and AttackAll
				// group, so AttackAll at 0.5 is called three times here against once in Meteo.
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.2f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.2f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("AttackAll", 0.5f);
				break;

			// Blizard has Meteo's shape with the Ice clip and shorter waits: effect at 0.3 s,
			// sounds, shake and AttackAll at 0.6 s.
			case "Blizard":
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.3f);

				arr.Clear();
				arr.Add("Ani_Blizard");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.3f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("AttackAll", 0.5f);
				break;

			// 3Blizard timeline: Ice clips at 0, 0.1 and 0.2 s. Effects follow at 0.3, 0.4 and 0.5
			// s with third vectors 0.8, 1 and 1.2. Three AttackAll hits come 0.1 s apart from
			// about 0.5 s, using ShakeShort where Blizard uses ShakeMiddle.
			case "3Blizard":
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_Blizard");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(0, 0, 0));
				arr.Add(new Vector3(0.8f, 0.8f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ani_Blizard");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(-2, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ani_Blizard");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(1.2f, 1.2f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);
				break;

			// BloodSpear matches Blizard step for step, including the Ice clip and both 0.3 s
			// waits. Only the effect name differs.
			case "BloodSpear":
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.3f);

				arr.Clear();
				arr.Add("Ani_BloodSpear");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.3f);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("AttackAll", 0.5f);
				break;

			// 5BloodSpear starts with four Ice clips at 0, 0.1, 0.2 and 0.3 s. No wait follows the
			// fourth clip, so the first spear appears in that same frame at 0.3 s.
			case "5BloodSpear":
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);

				arr.Clear();
				arr.Add("Ani_BloodSpear");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(0, 0, 0));
				arr.Add(new Vector3(0.8f, 0.8f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				// From here there are five rounds 0.1 s apart, from 0.4 to 0.8 s. Each round plays
				// bomb and quake clips, ShakeShort and AttackAll 0.5. The first four rounds also
				// spawn a spear. The spear at 0.3 s has no hit in its own frame.
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ice");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("Ani_BloodSpear");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(-2, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				// The second spear shares its frame with a fifth Ice clip and the first hit.
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_BloodSpear");
				// This spear alone is placed from PositionPoint_Princess_3; the others read
				// Princess_2.
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_3").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(1.2f, 1.2f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_BloodSpear");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(0.9f, 0.9f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_BloodSpear");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(2, 0, 0));
				arr.Add(new Vector3(1.5f, 1.5f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);

				yield return new WaitForSeconds(0.1f);

				// The fifth round has no spear of its own. Over the whole case that makes five
				// spears and five AttackAll calls.
				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeShort");
				AniEventPower("AttackAll", 0.5f);
				break;

			// ParasiteFront plays the clip and starts the effect together, 1 unit right of
			// PositionPoint_Princess_1. BleedingFront follows 0.2 s later through AniEvent, which
			// takes no power value.
			case "ParasiteFront":
				arr.Clear();
				arr.Add("Parasite");
				Sound_Manager.SendMessage("CallClip", arr);

				arr.Clear();
				arr.Add("Ani_Parasite");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_1").position + new Vector3(1, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				yield return new WaitForSeconds(0.2f);

				AniEvent("BleedingFront");
				break;

			// ParasiteAll starts the same effect at slots 1, 2 and 3 in one frame. It then makes a
			// single BleedingAll call 0.2 s later, not one call per slot.
			case "ParasiteAll":
				arr.Clear();
				arr.Add("Parasite");
				Sound_Manager.SendMessage("CallClip", arr);

				arr.Clear();
				arr.Add("Ani_Parasite");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_1").position + new Vector3(1, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Ani_Parasite");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(1, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Ani_Parasite");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_3").position + new Vector3(1, 0, 0));
				arr.Add(new Vector3(1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				yield return new WaitForSeconds(0.2f);

				AniEvent("BleedingAll");
				break;

			// NeedleRain starts one effect, then calls BleedingAll with 0.5 five times, at 0, 0.1,
			// 0.2, 0.3 and 0.4 s.
			case "NeedleRain":
				arr.Clear();
				arr.Add("NeedleRain");
				Sound_Manager.SendMessage("CallClip", arr);

				arr.Clear();
				arr.Add("Ani_NeedleRain");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position + new Vector3(0.5f, 0, 0));
				arr.Add(new Vector3(2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				AniEventPower("BleedingAll", 0.5f);
				yield return new WaitForSeconds(0.1f);

				AniEventPower("BleedingAll", 0.5f);
				yield return new WaitForSeconds(0.1f);

				AniEventPower("BleedingAll", 0.5f);
				yield return new WaitForSeconds(0.1f);

				AniEventPower("BleedingAll", 0.5f);
				yield return new WaitForSeconds(0.1f);

				AniEventPower("BleedingAll", 0.5f);
				break;

			// BlackPoison places its effect exactly on PositionPoint_Princess_Center_Down with no
			// offset. PoisonAll follows 0.3 s later.
			case "BlackPoison":
				arr.Clear();
				arr.Add("BlackPoison");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("Ani_BlackPoison");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_Center_Down").position);
				arr.Add(new Vector3(3.5f, 3.5f, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				yield return new WaitForSeconds(0.3f);
				AniEvent("PoisonAll");
				break;

			// Invincible targets the enemy side, 3 units below PositionPoint_Enemy_Center_Down. It
			// has no yield, so the whole case runs in the frame where the coroutine starts.
			case "Invincible":
				arr.Clear();
				arr.Add("Ani_Invincible_Red");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Enemy_Center_Down").position + new Vector3(0, -3, 0));
				arr.Add(new Vector3(5, 5, 1));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Invinsible");
				Sound_Manager.SendMessage("CallClip", arr);
				AniEvent("InvincibleAll");
				break;

			// Slash plays three effects 0.1 s apart, 10 units left of this enemy's
			// EnemyPositionPoint/Body. The fourth vector's z goes 0, 15, -15 across them, and each
			// pairs with Weapon_Rotate_1 and BleedingAll 0.5. These positions come from
			// transform.Find on this enemy, not from the shared PositionPoint.
			case "Slash":
				arr.Clear();
				arr.Add("Ani_Slash");
				arr.Add(transform.Find("EnemyPositionPoint").Find("Body").position + new Vector3(-10, 0, 0));
				arr.Add(new Vector3(-3, 3, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				AniEventPower("BleedingAll", 0.5f);
				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_Slash");
				arr.Add(transform.Find("EnemyPositionPoint").Find("Body").position + new Vector3(-10, 0, 0));
				arr.Add(new Vector3(-3, 3, 0));
				arr.Add(new Vector3(0, 0, 15));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				AniEventPower("BleedingAll", 0.5f);
				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_Slash");
				arr.Add(transform.Find("EnemyPositionPoint").Find("Body").position + new Vector3(-10, 0, 0));
				arr.Add(new Vector3(-3, 3, 0));
				arr.Add(new Vector3(0, 0, -15));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				AniEventPower("BleedingAll", 0.5f);
				break;

			case "Slash_2":
				arr.Clear();
				arr.Add("Ani_Slash_2");
				// The position takes x from PositionPoint_Enemy_Effect_1 and y from this enemy's
				// Body, with z forced to 0. For example, an effect point at x 4 and a Body at y -1
				// give (4, -1, 0).
				arr.Add(new Vector3(PositionPoint.transform.Find("PositionPoint_Enemy_Effect_1").position.x, transform.Find("EnemyPositionPoint").Find("Body").position.y, 0));
				arr.Add(new Vector3(-3, -6, 0));
				arr.Add(new Vector3(0, 0, -100));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Weapon_Rotate_2");
				Sound_Manager.SendMessage("CallClip", arr);

				// Slash_2 is a single step, with BleedingAll at power 1.
				AniEventPower("BleedingAll", 1f);
				break;

			// Thunder runs three steps 0.1 s apart, at slots 1, 2 and 3, each with a laser and a
			// mine effect, a bomb clip, ShakeMiddle and a 1.2 hit. The hits go to AttackFront,
			// AttackMiddle and then AttackBack. The Thunder clip plays only in the first step.
			case "Thunder":
				arr.Clear();
				arr.Add("Ani_Laser");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_1").position);
				arr.Add(new Vector3(-2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Ani_Mine");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_1").position);
				arr.Add(new Vector3(-2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Thunder");
				Sound_Manager.SendMessage("CallClip", arr);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("AttackFront", 1.2f);
				yield return new WaitForSeconds(0.1f);

				arr.Clear();
				arr.Add("Ani_Laser");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position);
				arr.Add(new Vector3(-2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Ani_Mine");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_2").position);
				arr.Add(new Vector3(-2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("AttackMiddle", 1.2f);
				yield return new WaitForSeconds(0.1f);
				arr.Clear();
				arr.Add("Ani_Laser");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_3").position);
				arr.Add(new Vector3(-2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Ani_Mine");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_3").position);
				arr.Add(new Vector3(-2, 2, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("AttackBack", 1.2f);
				break;

			// Shock and Shock_Blue are identical except for the effect name. Both play at
			// PositionPoint_Princess_Effect_1 with two clips, ShakeShort and Push at 2, and no
			// wait.
			case "Shock":
				arr.Clear();
				arr.Add("Ani_Shock");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_Effect_1").position);
				arr.Add(new Vector3(-1, 1, 1));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Weapon_Rotate_2");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("Ball_Hit");
				Sound_Manager.SendMessage("CallClip", arr);

				AniCamera("ShakeShort");
				AniEventPower("Push", 2f);
				break;

			case "Shock_Blue":
				arr.Clear();
				arr.Add("Ani_Shock_Blue");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_Effect_1").position);
				arr.Add(new Vector3(-1, 1, 1));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("Weapon_Rotate_2");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("Ball_Hit");
				Sound_Manager.SendMessage("CallClip", arr);

				AniCamera("ShakeShort");
				AniEventPower("Push", 2f);
				break;

			// Cyclone starts one effect with ShakeLong, then runs five rounds 0.1 s apart. Each
			// round calls AttackFront 0.5 and AttackMiddle 1, so the case makes five calls of each
			// over 0.4 s.
			case "Cyclone":
				arr.Clear();
				arr.Add("Ani_Cyclone");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_1").position + new Vector3(0, 0, 0));
				arr.Add(new Vector3(-2, 2, 1));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("WindBig");
				Sound_Manager.SendMessage("CallClip", arr);

				AniCamera("ShakeLong");
				AniEventPower("AttackFront", 0.5f);
				AniEventPower("AttackMiddle", 1f);
				// Each AttackFront and AttackMiddle pair runs in one frame, with the wait only
				// between pairs.
				yield return new WaitForSeconds(0.1f);

				AniEventPower("AttackFront", 0.5f);
				AniEventPower("AttackMiddle", 1f);
				yield return new WaitForSeconds(0.1f);

				AniEventPower("AttackFront", 0.5f);
				AniEventPower("AttackMiddle", 1f);
				yield return new WaitForSeconds(0.1f);

				AniEventPower("AttackFront", 0.5f);
				AniEventPower("AttackMiddle", 1f);
				yield return new WaitForSeconds(0.1f);

				AniEventPower("AttackFront", 0.5f);
				AniEventPower("AttackMiddle", 1f);
				break;

			// WindAttack runs two rounds 0.2 s apart, each calling AttackFront and AttackMiddle at
			// 0.6.
			case "WindAttack":
				arr.Clear();
				arr.Add("Ani_WindAttack");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_Center_Down").position + new Vector3(0, 0, 0));
				arr.Add(new Vector3(3, 3, 1));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				arr.Clear();
				arr.Add("WindSmall");
				Sound_Manager.SendMessage("CallClip", arr);

				AniEventPower("AttackFront", 0.6f);
				AniEventPower("AttackMiddle", 0.6f);
				yield return new WaitForSeconds(0.2f);

				AniEventPower("AttackFront", 0.6f);
				AniEventPower("AttackMiddle", 0.6f);
				break;

			// EarthQuake is a single step that calls StunAll 0.8 instead of an attack event.
			case "EarthQuake":
				arr.Clear();
				arr.Add("Ani_EarthQuake");
				arr.Add(PositionPoint.transform.Find("PositionPoint_Princess_Effect_1").position);
				arr.Add(new Vector3(-3, 3, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);

				arr.Clear();
				arr.Add("Weapon_Bomb");
				Sound_Manager.SendMessage("CallClip", arr);
				arr.Clear();
				arr.Add("EarthQuake");
				Sound_Manager.SendMessage("CallClip", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("StunAll", 0.8f);

				break;

			// PowerShot plays no clip. Its effect sits at offset (-3.5, -0.5) from Body, and
			// StunFront and AttackAll are both called at 1 in the same frame.
			case "PowerShot":
				arr.Clear();
				arr.Add("Ani_PowerShot");
				arr.Add((transform.Find("EnemyPositionPoint").Find("Body")).transform.position + new Vector3(-3.5f, -0.5f, 0));
				arr.Add(new Vector3(-1, 1, 0));
				arr.Add(new Vector3(0, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				AniCamera("ShakeMiddle");
				AniEventPower("StunFront", 1f);
				AniEventPower("AttackAll", 1f);
				break;

			// BloodShot and WindBlade pass a fixed world position (-5, 0, -500) instead of reading
			// a point under PositionPoint, so moving the scene markers does not move them.
			// BloodShot's fourth vector is (44.5, 0, 0), and it plays no clip or shake.
			case "BloodShot":
				arr.Clear();
				arr.Add("Ani_BloodShot");
				arr.Add(new Vector3(-5, 0, -500));
				arr.Add(new Vector3(-1, 1, 1));
				arr.Add(new Vector3(44.5f, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				AniEventPower("BleedingAll", 2f);
				break;

			// WindBlade makes ten AttackIn 0.3 calls, each with Weapon_Rotate_1, separated by nine
			// 0.02 s waits, about 0.18 s on paper. WaitForSeconds resumes only on a frame, so at
			// 60 fps each wait spans two frames (0.033 s) and the run takes about 0.3 s.
			case "WindBlade":
				arr.Clear();
				arr.Add("Ani_WindBlade");
				arr.Add(new Vector3(-5, 0, -500));
				arr.Add(new Vector3(-1, 1, 1));
				arr.Add(new Vector3(180, 0, 0));
				Ani_Manager.SendMessage("CallAni", arr);
				AniCamera("ShakeLong");
				// The first AttackIn call comes before its clip; in the later rounds the call also
				// comes first, followed by the clip in the same frame.
				AniEventPower("AttackIn", 0.3f);

				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);

				yield return new WaitForSeconds(0.02f);

				AniEventPower("AttackIn", 0.3f);
				arr.Clear();
				arr.Add("Weapon_Rotate_1");
				Sound_Manager.SendMessage("CallClip", arr);
				break;
		}
		// This line is reached after every case and after an unmatched type. An exception, or
		// StopCoroutine, before this point skips it.
		ETCM.InitAction();
		// The zero-length wait adds one more suspension after InitAction, and the coroutine then
		// ends.
		yield return new WaitForSeconds(0f);
	}
}

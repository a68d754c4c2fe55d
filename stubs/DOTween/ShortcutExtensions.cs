// Stand-in for DOTween's shortcut extensions (DG.Tweening.ShortcutExtensions for Transform,
// Camera, AudioSource and DOKill; ShortcutExtensions43 for SpriteRenderer; ShortcutExtensions46
// for UI Graphic/Text). Each tween reads its start value when it first runs and moves the target
// to the end value over its duration.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Make(target, duration, () =>
			{
				Vector3 from = target.position;
				return p => target.position = Lerp(from, endValue, p, snapping);
			});
		}

		public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, duration, () =>
			{
				float from = target.position.x;
				return p => { Vector3 v = target.position; target.position = new Vector3(Lerp(from, endValue, p, snapping), v.y, v.z); };
			});
		}

		public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, duration, () =>
			{
				float from = target.position.y;
				return p => { Vector3 v = target.position; target.position = new Vector3(v.x, Lerp(from, endValue, p, snapping), v.z); };
			});
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, duration, () =>
			{
				float from = target.localPosition.x;
				return p => { Vector3 v = target.localPosition; target.localPosition = new Vector3(Lerp(from, endValue, p, snapping), v.y, v.z); };
			});
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, duration, () =>
			{
				float from = target.localPosition.y;
				return p => { Vector3 v = target.localPosition; target.localPosition = new Vector3(v.x, Lerp(from, endValue, p, snapping), v.z); };
			});
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Make(target, duration, () =>
			{
				Vector3 from = target.localScale;
				return p => target.localScale = Lerp(from, endValue, p, false);
			});
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
		}

		// Shakes the camera's local position around where it stood when the shake began and puts
		// it back there at the end. vibrato is the number of swings; randomness is not used (the
		// swings are regular, so runs repeat exactly); fadeOut shrinks the swings toward the end.
		public static Tweener DOShakePosition(this Camera target, float duration, float strength = 3f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
		{
			return Make(target, duration, () =>
			{
				Transform tr = target.transform;
				Vector3 origin = tr.localPosition;
				return p =>
				{
					float size = strength * (fadeOut ? 1f - p : 1f);
					double angle = 2 * Math.PI * vibrato * p;
					float dx = p >= 1f ? 0f : size * (float)Math.Sin(angle);
					float dy = p >= 1f ? 0f : size * (float)Math.Sin(angle * 2) * 0.5f;
					tr.localPosition = new Vector3(origin.x + dx, origin.y + dy, origin.z);
				};
			});
		}

		public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
		{
			return Make(target, duration, () =>
			{
				float from = target.orthographicSize;
				return p => target.orthographicSize = Lerp(from, endValue, p, false);
			});
		}

		public static Tweener DOFade(this AudioSource target, float endValue, float duration)
		{
			if (endValue < 0f) endValue = 0f; else if (endValue > 1f) endValue = 1f;
			return Make(target, duration, () =>
			{
				float from = target.volume;
				return p => target.volume = Lerp(from, endValue, p, false);
			});
		}

		// Kills the tweens whose target is this component; with complete they jump to their end
		// and run OnComplete first.
		public static int DOKill(this Component target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}

		internal static Tweener Make(object target, float duration, Func<Action<float>> startup)
		{
			Tweener t = new Tweener(target, duration, startup);
			DOTween.Add(t);
			return t;
		}

		internal static float Lerp(float from, float to, float p, bool snapping)
		{
			float v = from + (to - from) * p;
			return snapping ? (float)Math.Round(v) : v;
		}

		internal static Vector3 Lerp(Vector3 from, Vector3 to, float p, bool snapping)
		{
			return new Vector3(Lerp(from.x, to.x, p, snapping), Lerp(from.y, to.y, p, snapping), Lerp(from.z, to.z, p, snapping));
		}

		internal static Color Lerp(Color from, Color to, float p)
		{
			return new Color(Lerp(from.r, to.r, p, false), Lerp(from.g, to.g, p, false), Lerp(from.b, to.b, p, false), Lerp(from.a, to.a, p, false));
		}
	}

	public static class ShortcutExtensions43
	{
		public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
		{
			return ShortcutExtensions.Make(target, duration, () =>
			{
				Color from = target.color;
				return p => target.color = ShortcutExtensions.Lerp(from, endValue, p);
			});
		}

		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
		{
			return ShortcutExtensions.Make(target, duration, () =>
			{
				float from = target.color.a;
				return p => { Color c = target.color; target.color = new Color(c.r, c.g, c.b, ShortcutExtensions.Lerp(from, endValue, p, false)); };
			});
		}
	}

	public static class ShortcutExtensions46
	{
		public static Tweener DOColor(this Graphic target, Color endValue, float duration)
		{
			return ShortcutExtensions.Make(target, duration, () =>
			{
				Color from = target.color;
				return p => target.color = ShortcutExtensions.Lerp(from, endValue, p);
			});
		}

		public static Tweener DOFade(this Graphic target, float endValue, float duration)
		{
			return ShortcutExtensions.Make(target, duration, () =>
			{
				float from = target.color.a;
				return p => { Color c = target.color; target.color = new Color(c.r, c.g, c.b, ShortcutExtensions.Lerp(from, endValue, p, false)); };
			});
		}

		// Types the text in: after a fraction p of the time the first p of endValue's characters
		// show; at the end the whole of endValue.
		public static Tweener DOText(this Text target, string endValue, float duration)
		{
			string end = endValue ?? string.Empty;
			return ShortcutExtensions.Make(target, duration, () =>
				p => target.text = end.Substring(0, (int)Math.Round(end.Length * p)));
		}
	}
}

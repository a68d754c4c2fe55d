// Stand-in for DOTween's DG.Tweening core types (Tween, Tweener, Sequence, TweenCallback, Ease):
// a small working replacement that runs on the simulated engine clock (see DOTween.cs).
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	// Only the curves the game names; a tween without SetEase runs linearly.
	public enum Ease
	{
		OutSine,
		InExpo,
		OutExpo,
		OutQuint
	}

	public abstract class Tween
	{
		public object id;

		internal object target;
		internal float elapsed;
		internal bool active = true;
		internal TweenCallback onComplete;

		internal abstract float Duration { get; }

		// Sets the target to the given time (0..Duration). False when the target is gone.
		internal abstract bool Goto(float position);
	}

	public class Tweener : Tween
	{
		readonly float duration;
		readonly Func<Action<float>> startup;
		Action<float> setter;
		internal Ease? ease;

		// startup reads the start value when the tween first runs and returns the setter for a
		// progress 0..1.
		internal Tweener(object target, float duration, Func<Action<float>> startup)
		{
			this.target = target;
			this.duration = duration < 0f ? 0f : duration;
			this.startup = startup;
		}

		internal override float Duration { get { return duration; } }

		internal override bool Goto(float position)
		{
			if (DOTween.IsGone(target)) return false;
			if (setter == null) setter = startup();
			float p = duration <= 0f ? 1f : position / duration;
			if (p > 1f) p = 1f;
			setter(ease.HasValue ? Evaluate(ease.Value, p) : p);
			return true;
		}

		static float Evaluate(Ease ease, float p)
		{
			switch (ease)
			{
				case Ease.OutSine: return (float)Math.Sin(p * Math.PI / 2);
				case Ease.InExpo: return p <= 0f ? 0f : (float)Math.Pow(2, 10 * (p - 1));
				case Ease.OutExpo: return p >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * p);
				case Ease.OutQuint: return 1f - (float)Math.Pow(1 - p, 5);
			}
			return p;
		}
	}

	// Plays its parts one after another; each part reads its start value when its turn comes.
	public sealed class Sequence : Tween
	{
		sealed class Part
		{
			public Tween tween;
			public float start;
			public bool done;
		}

		readonly List<Part> parts = new List<Part>();
		float duration;

		internal Sequence() { }

		internal override float Duration { get { return duration; } }

		internal void AppendPart(Tween t)
		{
			DOTween.Detach(t);
			parts.Add(new Part { tween = t, start = duration });
			duration += t.Duration;
		}

		internal override bool Goto(float position)
		{
			foreach (Part part in parts)
			{
				if (part.done) continue;
				if (position < part.start) break;
				float local = position - part.start;
				bool finished = local + DOTween.Epsilon >= part.tween.Duration;
				if (!part.tween.Goto(finished ? part.tween.Duration : local)) return false;
				if (!finished) break;
				part.done = true;
				DOTween.Fire(part.tween.onComplete);
			}
			return true;
		}
	}
}

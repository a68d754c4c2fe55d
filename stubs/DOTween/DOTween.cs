// Stand-in for DOTween's DG.Tweening.DOTween: the tween manager. Live tweens are stepped once a
// frame from UnityEngine.EngineLoop.Tickers by the scaled Time.deltaTime; a tween whose target
// was destroyed stops without its OnComplete; exceptions from callbacks are logged and kept in
// EngineLoop.Exceptions. EngineLoop.Resetting drops every tween.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOTween
	{
		internal const float Epsilon = 1e-5f;

		static readonly List<Tween> tweens = new List<Tween>();

		public static Sequence Sequence()
		{
			Sequence s = new Sequence();
			Add(s);
			return s;
		}

		public static bool IsTweening(object targetOrId)
		{
			foreach (Tween t in tweens)
				if (t.active && Matches(t, targetOrId)) return true;
			return false;
		}

		public static int Kill(object targetOrId, bool complete = false)
		{
			int count = 0;
			foreach (Tween t in tweens.ToArray())
			{
				if (!t.active || !Matches(t, targetOrId)) continue;
				if (complete) Finish(t);
				t.active = false;
				count++;
			}
			tweens.RemoveAll(t => !t.active);
			return count;
		}

		static bool Matches(Tween t, object targetOrId)
		{
			if (targetOrId == null) return false;
			return Equals(t.id, targetOrId) || ReferenceEquals(t.target, targetOrId);
		}

		internal static void Add(Tween t)
		{
			EngineLoop.Tickers -= Step;
			EngineLoop.Tickers += Step;
			EngineLoop.Resetting -= Clear;
			EngineLoop.Resetting += Clear;
			tweens.Add(t);
		}

		// A tween put into a sequence is run by the sequence, no longer on its own.
		internal static void Detach(Tween t)
		{
			tweens.Remove(t);
		}

		static void Clear()
		{
			foreach (Tween t in tweens) t.active = false;
			tweens.Clear();
		}

		static void Step()
		{
			float dt = Time.deltaTime;
			foreach (Tween t in tweens.ToArray())
			{
				if (!t.active) continue;
				try
				{
					t.elapsed += dt;
					bool finished = t.elapsed + Epsilon >= t.Duration;
					if (!t.Goto(finished ? t.Duration : t.elapsed))
					{
						t.active = false;
						continue;
					}
					if (!finished) continue;
					t.active = false;
				}
				catch (Exception e)
				{
					t.active = false;
					Report(e);
					continue;
				}
				Fire(t.onComplete);
			}
			tweens.RemoveAll(t => !t.active);
		}

		// Jumps a tween to its end and runs its OnComplete (Kill/DOKill with complete).
		internal static void Finish(Tween t)
		{
			try
			{
				if (!t.Goto(t.Duration)) return;
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			Fire(t.onComplete);
		}

		internal static void Fire(TweenCallback callback)
		{
			if (callback == null) return;
			try
			{
				callback();
			}
			catch (Exception e)
			{
				Report(e);
			}
		}

		static void Report(Exception e)
		{
			Debug.LogException(e);
			EngineLoop.Exceptions.Add(e);
		}

		// True when the target is a Unity object that has been destroyed (or was never there).
		internal static bool IsGone(object target)
		{
			UnityEngine.Object o = target as UnityEngine.Object;
			if (!ReferenceEquals(o, null)) return o == null;
			return target == null;
		}
	}
}

// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions and TweenExtensions: the settings
// and controls the game calls on a tween or sequence.
namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			Tweener tweener = t as Tweener;
			if (tweener != null) tweener.ease = ease;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		public static Sequence Append(this Sequence s, Tween t)
		{
			s.AppendPart(t);
			return s;
		}
	}

	public static class TweenExtensions
	{
		// Tweens play as soon as they are made and nothing here pauses them, so Play only hands
		// the tween back.
		public static T Play<T>(this T t) where T : Tween
		{
			return t;
		}
	}
}

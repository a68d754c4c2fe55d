// Stand-in for UnityEngine.Playables, which the game imports without calling into it. It holds
// PlayState, the playing/paused state; AudioSource keeps its state in it.
namespace UnityEngine.Playables
{
	public enum PlayState
	{
		Paused,
		Playing
	}
}

// Stand-in for UnityEngine.Camera: holds the orthographic size the code and DOTween set; nothing
// is rendered.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
	}
}

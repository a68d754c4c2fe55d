// Stand-ins for UnityEngine.Renderer, SpriteRenderer and UnityEngine.Rendering.SortingGroup:
// components that hold the sprite, colour and draw order the code sets; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
	}

	public sealed class SpriteRenderer : Renderer
	{
		Color m_Color = new Color(1f, 1f, 1f, 1f);

		public Sprite sprite { get; set; }

		public Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}
	}
}

namespace UnityEngine.Rendering
{
	public sealed class SortingGroup : Behaviour
	{
		public int sortingOrder { get; set; }
	}
}

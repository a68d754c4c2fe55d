// Stand-in for Unity's UnityEngine.UI.Graphic and MaskableGraphic: a UI element's colour and
// raycast flag, held as set; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		Color m_Color = new Color(1f, 1f, 1f, 1f);

		public virtual Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		public virtual bool raycastTarget { get; set; } = true;
	}

	public abstract class MaskableGraphic : Graphic
	{
	}
}

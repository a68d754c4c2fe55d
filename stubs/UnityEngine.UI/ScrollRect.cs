// Stand-in for Unity's UnityEngine.UI.ScrollRect: the code only switches it on and off
// (Behaviour.enabled); nothing scrolls.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour
	{
	}
}

// Stand-in for Unity's UnityEngine.UI.Selectable, Button and Toggle: the interactable flag and
// the toggle's isOn, held as set.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
	}

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
	}
}

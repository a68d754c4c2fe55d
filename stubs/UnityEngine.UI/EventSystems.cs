// Stand-in for Unity's UnityEngine.EventSystems: only UIBehaviour, the base of the UI widgets,
// with IsActive (enabled and its GameObject active in the hierarchy). The game itself only
// imports this namespace.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive()
		{
			return enabled && gameObject.activeInHierarchy;
		}
	}
}

// Stand-in for Damage Numbers Pro (namespace DamageNumbersPro). The game only imports the
// namespace (its damage numbers are its own objects); this holds the package's number component
// so the namespace exists.
namespace DamageNumbersPro
{
	public class DamageNumber : UnityEngine.MonoBehaviour
	{
	}
}

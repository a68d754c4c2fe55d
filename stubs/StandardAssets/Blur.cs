// Stand-in for Unity Standard Assets' image effect UnityStandardAssets.ImageEffects.Blur: a camera
// component the code switches on and off (Behaviour.enabled); nothing is blurred.
namespace UnityStandardAssets.ImageEffects
{
	public class Blur : UnityEngine.MonoBehaviour
	{
	}
}

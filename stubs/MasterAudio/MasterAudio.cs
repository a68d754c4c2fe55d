// Stand-in for Master Audio (namespace DarkTonic.MasterAudio). The game only imports the
// namespace (its sounds go through AudioSource); this holds the package's manager component so
// the namespace exists.
namespace DarkTonic.MasterAudio
{
	public class MasterAudio : UnityEngine.MonoBehaviour
	{
	}
}

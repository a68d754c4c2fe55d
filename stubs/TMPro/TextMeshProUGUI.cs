// Stand-in for TextMesh Pro (namespace TMPro). The game only imports the namespace; this holds
// the package's UI text component as a plain widget so the namespace exists.
namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.UI.MaskableGraphic
	{
	}
}

// Stand-in for UnityEngine.Application, the scene part: the name of the loaded scene, which
// SceneManager.LoadScene sets when the load happens (the other values are in Application.Values.cs).
namespace UnityEngine
{
	public static partial class Application
	{
		public static string loadedLevelName { get { return EngineLoop.s_SceneName; } }
	}
}

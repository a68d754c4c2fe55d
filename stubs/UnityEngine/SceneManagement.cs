// Stand-in for UnityEngine.SceneManagement: LoadScene asks for a scene by name; at the end of the
// current frame EngineLoop destroys every scene object, makes that name the active scene's
// (also Application.loadedLevelName) and raises EngineLoop.SceneLoaded, where the host builds the
// new scene's objects. Scenes themselves are not written.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly string m_Name;

		internal Scene(string name)
		{
			m_Name = name;
		}

		public string name { get { return m_Name; } }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			EngineLoop.LoadScene(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene(EngineLoop.s_SceneName);
		}
	}
}

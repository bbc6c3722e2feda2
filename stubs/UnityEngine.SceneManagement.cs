// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): scenes are the ones the host
// registers with Host.AddScene, loaded at the end of the frame.
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal Scene(string name)
		{
			this.name = name;
		}

		public string name { get; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Host.pending = Host.scenes.First(scene => scene.Value.name == sceneName).Key;
		}

		public static Scene GetActiveScene()
		{
			return Host.active;
		}
	}
}

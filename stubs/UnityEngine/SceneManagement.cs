// Stand-in for the Unity engine: scene loading, and the UI's text.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;

        public string name => SceneManager.sceneNames[buildIndex];
    }

    public static class SceneManager
    {
        /// <summary>
        /// The host's build list, and its callback that builds a scene's objects.
        /// </summary>
        public static string[] sceneNames;
        public static System.Action<int> build;
        static int active, pending = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            pending = System.Array.IndexOf(sceneNames, sceneName);
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        // A load asked for during a frame happens at its end: every object not kept goes.
        internal static void FinishLoad()
        {
            if (pending < 0)
            {
                return;
            }
            GameObject.all.RemoveAll(g => !g.kept);
            active = pending;
            pending = -1;
            build(active);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

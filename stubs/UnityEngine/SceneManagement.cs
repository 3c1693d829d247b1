// Stand-in for UnityEngine.SceneManagement: loads the host's scenes (Host.scenes) at the end of the
// frame that asks for them.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => Host.activeScene;

        public static void LoadScene(string sceneName)
        {
            foreach (var scene in Host.scenes)
            {
                // Only an exact name matches here; Unity also accepts the scene's path.
                if (scene.Value.name == sceneName)
                {
                    Host.pendingLoad = scene.Key;
                    return;
                }
            }
            Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (Host.scenes.ContainsKey(sceneBuildIndex)) Host.pendingLoad = sceneBuildIndex;
            else Debug.LogError("Cannot load scene: Invalid scene build index " + sceneBuildIndex);
        }
    }
}

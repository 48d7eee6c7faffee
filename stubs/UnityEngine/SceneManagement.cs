// A stand-in for the Unity engine's scene loading; the host lays each scene out when it loads.
using System;

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        private static Scene ActiveScene;
        private static int? PendingIndex;

        /// <summary>
        /// Raised once a scene is loaded, for the host to lay it out.
        /// </summary>
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return ActiveScene;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            PendingIndex = sceneBuildIndex;
        }

        /// <summary>
        /// Destroys every object, makes the pending scene the active one and raises sceneLoaded.
        /// </summary>
        internal static void EndOfFrame()
        {
            if (PendingIndex is int index)
            {
                PendingIndex = null;
                foreach (var obj in Engine.Objects.ToArray())
                {
                    Object.Destroy(obj);
                }
                ActiveScene = new Scene(index);
                sceneLoaded?.Invoke(ActiveScene);
            }
        }
    }
}

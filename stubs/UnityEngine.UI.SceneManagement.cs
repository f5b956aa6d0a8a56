// The rest of the stand-in for Unity in UnityEngine.cs.
using System;

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            // Unlike Unity, which finishes loading in the next frame, this stub swaps the scene at
            // once.
            Engine.objects.Clear();
            Engine.scene = Engine.scenes[sceneBuildIndex].name;
            Engine.scenes[sceneBuildIndex].fill();
        }

        public static void LoadScene(string sceneName) => LoadScene(Array.FindIndex(Engine.scenes, s => s.name == sceneName));
    }
}

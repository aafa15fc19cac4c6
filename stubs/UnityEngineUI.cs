// Stand-in for Unity's UI and scene manager (UnityEngine.UI, UnityEngine.SceneManagement): the
// members the game's scripts call.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    // A load happens at the end of the frame, as in Unity.
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(Engine.scenes[sceneBuildIndex]);
        }

        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}

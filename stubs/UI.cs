// Stand-in for UnityEngine.UI, UnityEngine.SceneManagement, UnityEngine.Events and
// UnityEngine.EventSystems: only what the game's scripts use (pausebt imports the last two).
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}

namespace UnityEngine.Events
{
    /// <summary>Placeholder so that the namespace exists; no script uses a member.</summary>
    public class UnityEvent { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Placeholder so that the namespace exists; no script uses a member.</summary>
    public class EventSystem : MonoBehaviour { }
}

// A plain stand-in for the Unity engine's UI and scene namespaces.
namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement { }

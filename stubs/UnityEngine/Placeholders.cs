// Stand-in for the Unity engine: UnityEngine.UI and UnityEngine.SceneManagement are only imported by the game.
namespace UnityEngine.UI
{
    /// <summary>Placeholder so that `using UnityEngine.UI;` compiles; the game uses no UI type.</summary>
    public class Graphic : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Placeholder so that `using UnityEngine.SceneManagement;` compiles; scenes are loaded by Application.LoadLevel.</summary>
    public struct Scene { }
}

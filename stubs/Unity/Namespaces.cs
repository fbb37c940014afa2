// Stand-in for namespaces of Unity that the game imports but whose types it does not use.
namespace UnityEngine.UI
{
    internal class _Ns { }
}

namespace UnityEngine.SceneManagement
{
    internal class _Ns { }
}

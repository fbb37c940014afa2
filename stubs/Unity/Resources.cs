// Stand-in for Unity's Resources (no engine here): there are no assets to unload, so the operation is done at once.
namespace UnityEngine
{
    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }
}

// Stand-in for the Unity engine: only the members the plugin uses.
namespace UnityEngine
{
    public struct Vector3 { }

    public class Transform
    {
        public Vector3 position;
    }

    public class MonoBehaviour
    {
        public Transform transform { get; } = new();
    }
}

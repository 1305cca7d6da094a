// Stand-in for the Unity engine, with only the members called; it moves no bones.
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 down => new(0, -1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 ProjectOnPlane(Vector3 vector, Vector3 planeNormal) => vector + planeNormal * -Dot(vector, planeNormal);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>
    /// Unlike Unity's four-component quaternion, this one only stores the vectors given to
    /// LookRotation, without normalizing them.
    /// </summary>
    public record struct Quaternion(Vector3 forward, Vector3 up)
    {
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) => new(forward, upwards);
    }

    public record struct RaycastHit(Vector3 point, Vector3 normal);

    public record struct LayerMask(int value)
    {
        public static implicit operator int(LayerMask mask) => mask.value;
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public static class Physics
    {
        public static List<(Vector3, Vector3, int)> ground = new();
        /// <summary>
        /// Unlike Unity's collider test, this casts against the infinite planes in ground and keeps
        /// the nearest masked hit in range.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            foreach (var (point, normal, layer) in ground)
            {
                float facing = Vector3.Dot(direction, normal), distance = (Vector3.Dot(point, normal) - Vector3.Dot(origin, normal)) / facing;
                if ((layerMask & 1 << layer) != 0 && facing < 0 && distance >= 0 && distance <= maxDistance)
                {
                    maxDistance = distance;
                    hitInfo = new(origin + direction * distance, normal);
                }
            }
            return hitInfo != default;
        }
    }

    public enum AvatarIKGoal
    {
        LeftFoot, RightFoot
    }

    public class Transform
    {
        public Vector3 forward = new(0, 0, 1);
    }

    public class MonoBehaviour
    {
        public Transform transform = new();
        public List<MonoBehaviour> components = new();
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Only non-public methods are found, and a missing one throws where Unity logs an error.
        /// </summary>
        public void SendMessage(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, args);
    }

    public class Animator : MonoBehaviour
    {
        public (Vector3 position, Quaternion rotation, float positionWeight, float rotationWeight)[] ik = [default, default];
        public Vector3 GetIKPosition(AvatarIKGoal goal) => ik[(int)goal].position;
        public void SetIKPosition(AvatarIKGoal goal, Vector3 value) => ik[(int)goal].position = value;
        public void SetIKRotation(AvatarIKGoal goal, Quaternion value) => ik[(int)goal].rotation = value;
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) => ik[(int)goal].positionWeight = value;
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) => ik[(int)goal].rotationWeight = value;
    }
}

// Stand-in for the Unity engine; its physics knows spheres only.
global using Mathf = System.MathF;
using HarmonyLib;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 one => new(1, 1, 1);
        public float sqrMagnitude => x * x + y * y + z * z;
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    }

    public record struct Ray(Vector3 origin, Vector3 direction)
    {
        public Vector3 direction = direction * (1 / MathF.Sqrt(direction.sqrMagnitude));

        public Vector3 GetPoint(float distance) => origin - direction * -distance;
    }

    public record struct RaycastHit(Vector3 point, float distance, SphereCollider collider);

    public record struct Color(float a)
    {
        public static Color red => new(1);
    }

    public enum PrimitiveType
    {
        Sphere
    }

    public class Object
    {
        private bool destroyed;

        /// <summary>
        /// In this stub, destruction takes effect at once and the object tests false straight away,
        /// whereas Unity defers it to the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
        public static implicit operator bool(Object obj) => obj is { destroyed: false };
    }

    public class Shader
    {
        /// <summary>
        /// In this stub, any name yields a shader, whereas Unity returns null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) => new();
    }

    public record Material(Shader shader)
    {
        public void SetColor(string name, Color value)
        {
        }
    }

    public class Transform
    {
        public Vector3 position, localScale = Vector3.one;
    }

    public class GameObject : Object
    {
        private List<Component> components = [];
        public Transform transform = new();
        public int layer;

        /// <summary>
        /// This stub ignores the type and always builds a sphere with a collider and a renderer,
        /// whereas Unity's sphere also gets a MeshFilter.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type) => new GameObject().AddComponent<SphereCollider>().gameObject.AddComponent<MeshRenderer>().gameObject;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault(c => c as Object);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new() { gameObject = this };
            components.Add(component);
            AccessTools.Method(typeof(T), "Awake")?.Invoke(component, null);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class SphereCollider : Component
    {
        internal static List<SphereCollider> All = [];

        public SphereCollider() => All.Add(this);
    }

    public class MeshRenderer : Component
    {
        public Material sharedMaterial;
    }

    public class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) => SphereCast(ray, 0, out hit, maxDistance, layerMask);

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask) => Raycast(new(start, end - start), out hit, MathF.Sqrt((end - start).sqrMagnitude), layerMask);

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = new(default, maxDistance, null);
            foreach (SphereCollider c in SphereCollider.All.Where(s => s && (layerMask >> s.gameObject.layer & 1) != 0))
            {
                Vector3 center = c.gameObject.transform.position;
                float reach = c.gameObject.transform.localScale.x / 2 + radius, near = (center - ray.origin).sqrMagnitude;
                float along = (near - (center - ray.GetPoint(1)).sqrMagnitude + 1) / 2, t = along - MathF.Sqrt(along * along - near + reach * reach);
                if (t >= 0 && t <= hit.distance)
                {
                    hit = new(center - (center - ray.GetPoint(t)) * (1 - radius / reach), t, c);
                }
            }
            return hit.collider;
        }
    }
}

// Stand-in for Unity 4 rendering, sound and animation: the values are kept, nothing is drawn or
// heard. A sound played at a point is recorded as an event.
using System;

namespace UnityEngine
{
    public class Texture : Object { }

    public sealed class Texture2D : Texture { }

    public sealed class Material : Object
    {
        /// <summary>
        /// The shader argument is ignored here, whereas Unity builds the material from the shader
        /// text it is given.
        /// </summary>
        public Material(string shader) { }
        public Texture mainTexture { get; set; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public int[] triangles { get; set; } = new int[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Bounds bounds => Bounds.Of(vertices);

        public void Clear()
        {
            vertices = normals = new Vector3[0];
            tangents = new Vector4[0];
            triangles = new int[0];
            colors = new Color[0];
            uv = new Vector2[0];
        }
    }

    public sealed class MeshFilter : Component
    {
        Mesh kept;
        public Mesh sharedMesh { get => kept; set => kept = value; }
        public Mesh mesh { get => kept ?? (kept = new Mesh()); set => kept = value; }
    }

    public class Renderer : Component
    {
        Material kept;
        public bool enabled { get; set; } = true;
        public Material material { get => kept ?? (kept = new Material("") { name = name }); set => kept = value; }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class Camera : Behaviour
    {
        public float depth { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000;
        public Matrix4x4 projectionMatrix { get; set; }
        public Matrix4x4 worldToCameraMatrix { get; set; }

        public float aspect => rect.height * Screen.height > 0 ? rect.width * Screen.width / (rect.height * Screen.height) : 1;

        // The perspective projection of the field of view, aspect and clip planes.
        public void ResetProjectionMatrix()
        {
            float f = 1 / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), n = nearClipPlane, r = farClipPlane;
            projectionMatrix = new Matrix4x4 { m00 = f / aspect, m11 = f, m22 = -(r + n) / (r - n), m23 = -2 * r * n / (r - n), m32 = -1 };
        }

        // The inverse of the camera's place in the world, looking down -Z as OpenGL does.
        public void ResetWorldToCameraMatrix() =>
            worldToCameraMatrix = Matrix4x4.Scale(new Vector3(1, 1, -1)) * Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(transform.rotation), Vector3.one)
                * Matrix4x4.TRS(-transform.position, Quaternion.identity, Vector3.one);
    }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float pitch { get; set; } = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No sound is made here; isPlaying stays true until Stop, whereas in Unity it turns false
        /// when a clip that is not looping ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) =>
            StandIn.events.Add("sound " + StandIn.Format(clip) + " at " + StandIn.Format(position) + " volume " + StandIn.Format(volume));
    }

    public sealed class AnimationClip : Object { }

    public sealed class Animation : Behaviour
    {
        public AnimationClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public bool Play()
        {
            isPlaying = clip;
            return isPlaying;
        }
    }

    public class ParticleEmitter : Component
    {
        public int particleCount { get; private set; }
        /// <summary>
        /// Only a count is kept here, and it never goes down, while Unity's particleCount falls as
        /// particles expire.
        /// </summary>
        public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color) => particleCount++;
    }
}

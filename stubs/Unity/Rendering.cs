// Stand-in for Unity's rendering classes (no engine here): renderers, materials, textures, meshes, lights and texts keep the values set on them; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture { }

    // Plays nothing: isPlaying stays false, so a game waiting for the movie to end goes on.
    public class MovieTexture : Texture
    {
        public bool isPlaying { get { return false; } }
        public void Play() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Material() { colors["_Color"] = Color.white; }
        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
            offsets = new Dictionary<string, Vector2>(source.offsets);
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
        public Color GetColor(string propertyName) { Color c; return colors.TryGetValue(propertyName, out c) ? c : new Color(0, 0, 0, 0); }
        public void SetTexture(string propertyName, Texture value) { textures[propertyName] = value; }
        public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
    }

    public class Renderer : Component
    {
        Material shared, instance;

        public bool enabled { get; set; } = true;
        public int lightmapIndex { get; set; } = -1;

        public Material sharedMaterial { get { return instance ?? shared; } set { shared = value; instance = null; } }

        // As in Unity: the first get makes this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (instance == null)
                {
                    instance = shared == null ? new Material() : new Material(shared);
                    instance.name = (shared == null ? "Default-Diffuse" : shared.name) + " (Instance)";
                }
                return instance;
            }
            set { shared = value; instance = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        /// <summary>
        /// The getters hand back the stored arrays themselves, so changing an element changes the
        /// mesh, whereas Unity's getters return copies that must be assigned back.
        /// </summary>
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public enum LightShadows { None, Soft = 2 }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1;
    }

    public class Terrain : Behaviour
    {
        public int lightmapIndex { get; set; } = -1;
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class GUIText : Behaviour
    {
        Material mat;
        public string text { get; set; } = "";
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }

    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
    }
}

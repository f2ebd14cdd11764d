// Stands in for the Unity engine: cameras, renderers, textures, particles and GUI, kept as values; nothing is drawn.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		Color[] pikseller;
		public Texture2D(int width, int height) { this.width = width; this.height = height; pikseller = new Color[width * height]; }
		/// <summary>
		/// Coordinates outside the texture are dropped here; Unity clamps or repeats them by the
		/// wrap mode.
		/// </summary>
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pikseller[y * width + x] = c; }
		public void Apply(bool updateMipmaps) { }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public class Sprite : Object { }
	public class Font : Object { }

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		Material malzeme;
		public bool enabled { get; set; } = true;
		/// <summary>This renderer's own material, made on first use.</summary>
		public Material material { get => malzeme ??= new Material(); set => malzeme = value; }
		internal override void KopyaSonrasi() { if (malzeme != null) malzeme = new Material { color = malzeme.color, mainTexture = malzeme.mainTexture }; }
	}
	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture { get; set; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class ParticleSystem : Component
	{
		internal float omur = 5, hiz = 5;
		internal bool yayiyor = true;
		public float emissionRate { get; set; } = 10;
		public MainModule main => new MainModule(this);
		public EmissionModule emission => new EmissionModule(this);

		public struct MainModule
		{
			readonly ParticleSystem ps;
			internal MainModule(ParticleSystem p) { ps = p; }
			public float startLifetime { get => ps.omur; set => ps.omur = value; }
			public float startSpeed { get => ps.hiz; set => ps.hiz = value; }
		}
		public struct EmissionModule
		{
			readonly ParticleSystem ps;
			internal EmissionModule(ParticleSystem p) { ps = p; }
			public bool enabled { get => ps.yayiyor; set => ps.yayiyor = value; }
		}
	}

	/// <summary>Immediate-mode GUI; draws nothing here.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void Label(Rect position, string text) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}

// Engine stand-in: the game engine is not available here, and nothing is drawn. This file:
// textures, materials, renderers, screen textures and text, sound sources and the listener.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public void SetTextureOffset(string property, Vector2 offset) { if (property == "_MainTex") mainTextureOffset = offset; }
		public void SetTextureScale(string property, Vector2 scale) { if (property == "_MainTex") mainTextureScale = scale; }
		internal Material Clone() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>A texture drawn on the screen: transform.position x and y are the fraction of the
	/// screen, pixelInset the pixel rectangle from there (origin at the bottom left).</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Rect ScreenRect
		{
			get
			{
				Vector3 p = transform.position;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			}
		}
		public bool HitTest(Vector2 screenPosition) { return enabled && ScreenRect.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
	}

	public class AudioListener : Behaviour
	{
		/// <summary>The master volume: 0 mutes all sound.</summary>
		public static float volume = 1;
	}
}

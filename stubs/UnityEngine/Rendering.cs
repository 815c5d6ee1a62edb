// Stand-in for the Unity engine: materials, renderers, meshes, textures, sprites, the web camera, GUI drawing and animations, as plain state (not Unity's code).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	// A material: colour, main texture, named floats and texture offsets.
	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Color color = Color.white;
		public Texture mainTexture;

		public Material() { name = "Material"; }

		// A copy of another material (what Renderer.material makes).
		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			floats = new Dictionary<string, float>(source.floats);
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public void SetFloat(string property, float value) { floats[property] = value; }

		public float GetFloat(string property)
		{
			float value;
			return floats.TryGetValue(property, out value) ? value : 0f;
		}

		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }

		public Vector2 GetTextureOffset(string property)
		{
			Vector2 value;
			return offsets.TryGetValue(property, out value) ? value : new Vector2(0f, 0f);
		}
	}

	// What draws an object: on or off, and its material.
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;

		// The copy this renderer made of its material, so changes don't reach the shared one.
		[NonSerialized] Material ownCopy;

		public Material material
		{
			get
			{
				if (sharedMaterial == null)
					return null;
				if (!ReferenceEquals(ownCopy, sharedMaterial))
				{
					ownCopy = new Material(sharedMaterial);
					ownCopy.name = sharedMaterial.name + " (Instance)";
					sharedMaterial = ownCopy;
				}
				return ownCopy;
			}
			set
			{
				sharedMaterial = value;
				ownCopy = null;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	// A line between points (a laser), with its end colours.
	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[2];
		public Color startColor = Color.white;
		public Color endColor = Color.white;

		public void SetPosition(int index, Vector3 position)
		{
			if (index >= positions.Length)
				Array.Resize(ref positions, index + 1);
			positions[index] = position;
		}

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}
	}

	// A trail left behind a moving object; time is how long a trail point lasts.
	public class TrailRenderer : Renderer
	{
		public float time = 5f;
	}

	public class LensFlare : Behaviour
	{
		public float brightness = 1f;
	}

	// Particles emitted at emissionRate a second during duration (for ever when loop), each living
	// startLifetime seconds; it starts the first time it is asked for its particles.
	public class ParticleSystem : Component
	{
		public float duration = 5f;
		public bool loop = true;
		public float startLifetime = 5f;
		public float emissionRate = 10f;
		public int maxParticles = 1000;

		[NonSerialized] bool started;
		[NonSerialized] float startTime;

		public int particleCount
		{
			get
			{
				if (!started)
				{
					started = true;
					startTime = Time.time;
				}
				if (emissionRate <= 0f)
					return 0;
				float t = Time.time - startTime;
				// particle k is emitted at k / emissionRate and is alive until startLifetime later
				long last = (long)Math.Floor(t * emissionRate);
				if (!loop)
					last = Math.Min(last, (long)Math.Ceiling(duration * emissionRate) - 1);
				long first = Math.Max(0L, (long)Math.Floor((t - startLifetime) * emissionRate) + 1);
				long alive = last - first + 1;
				return (int)Math.Max(0L, Math.Min(alive, maxParticles));
			}
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
		public Vector2[] uv = new Vector2[0];
		public Vector3[] normals = new Vector3[0];

		public void Clear()
		{
			vertices = new Vector3[0];
			triangles = new int[0];
			uv = new Vector2[0];
			normals = new Vector3[0];
		}

		// Each vertex's normal: the normalised sum of the normals of the triangles that use it.
		public void RecalculateNormals()
		{
			float[] sum = new float[vertices.Length * 3];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				Vector3 a = vertices[triangles[i]], b = vertices[triangles[i + 1]], c = vertices[triangles[i + 2]];
				float ux = b.x - a.x, uy = b.y - a.y, uz = b.z - a.z;
				float vx = c.x - a.x, vy = c.y - a.y, vz = c.z - a.z;
				float nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
				float len = (float)Math.Sqrt(nx * nx + ny * ny + nz * nz);
				if (len == 0f)
					continue;
				for (int k = 0; k < 3; k++)
				{
					int v = triangles[i + k] * 3;
					sum[v] += nx / len;
					sum[v + 1] += ny / len;
					sum[v + 2] += nz / len;
				}
			}
			normals = new Vector3[vertices.Length];
			for (int v = 0; v < vertices.Length; v++)
			{
				float x = sum[v * 3], y = sum[v * 3 + 1], z = sum[v * 3 + 2];
				float len = (float)Math.Sqrt(x * x + y * y + z * z);
				normals[v] = len == 0f ? new Vector3(0f, 0f, 0f) : new Vector3(x / len, y / len, z / len);
			}
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	// Pixels kept bottom row first, as Unity keeps them.
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		// Reads the screen into the texture at (destX, destY). Nothing is drawn, so the screen is black.
		public void ReadPixels(Rect source, int destX, int destY)
		{
			Color screen = new Color(0f, 0f, 0f, 1f);
			int x0 = (int)source.x, y0 = (int)source.y;
			int w = (int)source.width, h = (int)source.height;
			for (int y = 0; y < h; y++)
			{
				int sy = y0 + y, ty = destY + y;
				if (sy < 0 || sy >= Screen.height || ty < 0 || ty >= height)
					continue;
				for (int x = 0; x < w; x++)
				{
					int sx = x0 + x, tx = destX + x;
					if (sx < 0 || sx >= Screen.width || tx < 0 || tx >= width)
						continue;
					pixels[ty * width + tx] = screen;
				}
			}
		}

		// Sends the pixels to the graphics card in Unity; here they are already where they're read.
		public void Apply() { }

		// The pixels as a PNG file (8-bit RGBA, top row first).
		public byte[] EncodeToPNG()
		{
			byte[] raw = new byte[height * (width * 4 + 1)];
			int p = 0;
			for (int row = height - 1; row >= 0; row--)
			{
				raw[p++] = 0; // no filter
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[row * width + x];
					raw[p++] = ToByte(c.r);
					raw[p++] = ToByte(c.g);
					raw[p++] = ToByte(c.b);
					raw[p++] = ToByte(c.a);
				}
			}
			byte[] compressed;
			using (MemoryStream zipped = new MemoryStream())
			{
				using (ZLibStream z = new ZLibStream(zipped, CompressionLevel.Optimal, true))
					z.Write(raw, 0, raw.Length);
				compressed = zipped.ToArray();
			}
			byte[] header = new byte[13];
			PutInt(header, 0, width);
			PutInt(header, 4, height);
			header[8] = 8;  // bits a channel
			header[9] = 6;  // RGBA
			using (MemoryStream png = new MemoryStream())
			{
				png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
				WriteChunk(png, "IHDR", header);
				WriteChunk(png, "IDAT", compressed);
				WriteChunk(png, "IEND", new byte[0]);
				return png.ToArray();
			}
		}

		static byte ToByte(float f)
		{
			return (byte)Math.Round(Math.Clamp(f, 0f, 1f) * 255f);
		}

		static void PutInt(byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24);
			b[at + 1] = (byte)(v >> 16);
			b[at + 2] = (byte)(v >> 8);
			b[at + 3] = (byte)v;
		}

		static void WriteChunk(Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			PutInt(head, 0, data.Length);
			for (int i = 0; i < 4; i++)
				head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = Crc32(head, 4, 4, 0xFFFFFFFFu);
			crc = Crc32(data, 0, data.Length, crc) ^ 0xFFFFFFFFu;
			byte[] tail = new byte[4];
			PutInt(tail, 0, (int)crc);
			s.Write(tail, 0, 4);
		}

		static uint[] crcTable;

		static uint Crc32(byte[] data, int start, int count, uint crc)
		{
			if (crcTable == null)
			{
				uint[] table = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++)
						c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
					table[n] = c;
				}
				crcTable = table;
			}
			for (int i = start; i < start + count; i++)
				crc = crcTable[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
			return crc;
		}
	}

	// A picture cut from a texture.
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite sprite = new Sprite();
			sprite.texture = texture;
			sprite.name = texture != null ? texture.name : "Sprite";
			return sprite;
		}
	}

	// The device camera's picture: 16x16 before it plays, the camera's 640x480 once playing; Play and Stop are printed.
	public class WebCamTexture : Texture
	{
		const int cameraWidth = 640, cameraHeight = 480;

		public bool isPlaying { get; private set; }

		public WebCamTexture()
		{
			width = 16;
			height = 16;
		}

		public void Play()
		{
			isPlaying = true;
			width = cameraWidth;
			height = cameraHeight;
			EngineHost.Print("Device camera on (" + width + "x" + height + ")");
		}

		public void Stop()
		{
			isPlaying = false;
			EngineHost.Print("Device camera off");
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);

		internal static void Reset() { ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f); }
	}

	public static class Graphics
	{
		// Draws a texture on the screen in Unity; nothing is drawn here.
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
	}

	public static class GUI
	{
		static Dictionary<string, string> labels = new Dictionary<string, string>();

		internal static void Reset() { labels.Clear(); }

		// A label drawn each frame: printed when the text at that place changes.
		public static void Label(Rect position, string text)
		{
			string place = position.x + "," + position.y + "," + position.width + "," + position.height;
			string shown;
			if (labels.TryGetValue(place, out shown) && shown == text)
				return;
			labels[place] = text;
			EngineHost.Print("GUI: " + text);
		}
	}

	public static class StaticBatchingUtility
	{
		// Merges the meshes for fewer draw calls in Unity; nothing changes that a script can see.
		public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
	}

	// One named animation of an Animation component.
	[Serializable]
	public class AnimationState
	{
		public string name;
		public float speed = 1f;
	}

	// Named animations (the host adds them); Play() plays the first one. Each play is printed.
	public class Animation : Behaviour
	{
		List<AnimationState> states = new List<AnimationState>();

		// For the host: adds an animation under that name.
		public void AddClip(string name)
		{
			AnimationState state = new AnimationState();
			state.name = name;
			states.Add(state);
		}

		public AnimationState this[string name]
		{
			get { return states.Find(s => s.name == name); }
		}

		public bool Play()
		{
			return states.Count > 0 && PlayState(states[0]);
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
			{
				Debug.LogError("The animation " + animation + " is not on " + gameObject.name);
				return false;
			}
			return PlayState(state);
		}

		bool PlayState(AnimationState state)
		{
			EngineHost.Print(gameObject.name + " animates " + state.name);
			return true;
		}
	}
}

// Part of a plain stand-in for the Unity engine: assets as plain data holders (nothing is drawn or played).
using System.Text;

namespace UnityEngine
{
	// A text or binary file from Resources (.txt, .xml, .bytes, .json).
	public class TextAsset : Object
	{
		private readonly byte[] m_bytes;

		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_bytes = bytes;
		}

		// The file read as UTF-8 (a byte order mark is skipped).
		public string text
		{
			get
			{
				int start = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_bytes, start, m_bytes.Length - start);
			}
		}

		public byte[] bytes
		{
			get { return m_bytes; }
		}

		public override string ToString()
		{
			return text;
		}
	}

	public class Texture : Object
	{
		private readonly int m_width;
		private readonly int m_height;

		internal Texture(int width, int height)
		{
			m_width = width;
			m_height = height;
		}

		public int width
		{
			get { return m_width; }
		}

		public int height
		{
			get { return m_height; }
		}
	}

	// An image: only its size is kept, read from the PNG, JPEG or GIF header of its file.
	public class Texture2D : Texture
	{
		internal Texture2D(string name, int width, int height) : base(width, height)
		{
			this.name = name;
		}

		internal static Texture2D FromImageBytes(string name, byte[] data)
		{
			int width;
			int height;
			if (!ImageSize.TryRead(data, out width, out height))
				return null;
			return new Texture2D(name, width, height);
		}
	}

	public class Shader : Object
	{
		private Shader(string name)
		{
			this.name = name;
		}

		// The shader of that name (the stand-in keeps only the name).
		public static Shader Find(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			return new Shader(name);
		}
	}

	public class Material : Object
	{
		private readonly Shader m_shader;
		private Texture m_mainTexture;

		public Material(Shader shader)
		{
			m_shader = shader;
			name = "";
		}

		// A copy of another material.
		public Material(Material source)
		{
			m_shader = source.m_shader;
			m_mainTexture = source.m_mainTexture;
			name = source.name;
		}

		public Texture mainTexture
		{
			get { return m_mainTexture; }
			set { m_mainTexture = value; }
		}
	}

	public class Font : Object
	{
		private Material m_material;

		// The material that draws the font's glyphs (the stand-in draws nothing and makes none).
		public Material material
		{
			get { return m_material; }
		}
	}

	// A sound: only its length is kept.
	public class AudioClip : Object
	{
		private readonly float m_length;

		internal AudioClip(string name, float length)
		{
			this.name = name;
			m_length = length;
		}

		// Length in seconds.
		public float length
		{
			get { return m_length; }
		}
	}

	// The stand-in loads no bundles (WWW.assetBundle is null), so no AssetBundle is ever made.
	public class AssetBundle : Object
	{
		private AssetBundle()
		{
		}

		public Object Load(string name)
		{
			return null;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			m_destroyed = true;
		}
	}

	public struct Keyframe
	{
		private float m_time;
		private float m_value;
		private float m_inTangent;
		private float m_outTangent;

		public Keyframe(float time, float value)
		{
			m_time = time;
			m_value = value;
			m_inTangent = 0f;
			m_outTangent = 0f;
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			m_time = time;
			m_value = value;
			m_inTangent = inTangent;
			m_outTangent = outTangent;
		}

		public float time { get { return m_time; } set { m_time = value; } }
		public float value { get { return m_value; } set { m_value = value; } }
		public float inTangent { get { return m_inTangent; } set { m_inTangent = value; } }
		public float outTangent { get { return m_outTangent; } set { m_outTangent = value; } }
	}

	// A curve through keys, each with its time, value and tangents (cubic Hermite between keys).
	public class AnimationCurve
	{
		private Keyframe[] m_keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			m_keys = keys == null ? new Keyframe[0] : (Keyframe[])keys.Clone();
		}

		// A copy of the keys, as the engine returns.
		public Keyframe[] keys
		{
			get { return (Keyframe[])m_keys.Clone(); }
			set { m_keys = value == null ? new Keyframe[0] : (Keyframe[])value.Clone(); }
		}

		public float Evaluate(float time)
		{
			if (m_keys.Length == 0)
				return 0f;
			if (time <= m_keys[0].time)
				return m_keys[0].value;
			Keyframe last = m_keys[m_keys.Length - 1];
			if (time >= last.time)
				return last.value;
			for (int i = 0; i < m_keys.Length - 1; i++)
			{
				Keyframe a = m_keys[i];
				Keyframe b = m_keys[i + 1];
				if (time > b.time)
					continue;
				float dt = b.time - a.time;
				if (dt <= 0f)
					return b.value;
				float t = (time - a.time) / dt;
				float t2 = t * t;
				float t3 = t2 * t;
				return (2f * t3 - 3f * t2 + 1f) * a.value
					+ (t3 - 2f * t2 + t) * dt * a.outTangent
					+ (-2f * t3 + 3f * t2) * b.value
					+ (t3 - t2) * dt * b.inTangent;
			}
			return last.value;
		}
	}
}

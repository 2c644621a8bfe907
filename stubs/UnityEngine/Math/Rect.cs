// Part of a plain stand-in for the Unity engine: a 2D rectangle from a corner, a width and a height.
namespace UnityEngine
{
	public struct Rect
	{
		private float m_x;
		private float m_y;
		private float m_width;
		private float m_height;

		public Rect(float x, float y, float width, float height)
		{
			m_x = x;
			m_y = y;
			m_width = width;
			m_height = height;
		}

		public float x
		{
			get { return m_x; }
			set { m_x = value; }
		}

		public float y
		{
			get { return m_y; }
			set { m_y = value; }
		}

		public float width
		{
			get { return m_width; }
			set { m_width = value; }
		}

		public float height
		{
			get { return m_height; }
			set { m_height = value; }
		}

		public float xMin { get { return m_width < 0f ? m_x + m_width : m_x; } }
		public float yMin { get { return m_height < 0f ? m_y + m_height : m_y; } }

		public static bool operator ==(Rect a, Rect b)
		{
			return a.m_x == b.m_x && a.m_y == b.m_y && a.m_width == b.m_width && a.m_height == b.m_height;
		}

		public static bool operator !=(Rect a, Rect b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			// This compares with ==, so a Rect holding NaN is not equal to itself here. Unity's
			// Equals compares each float with float.Equals, so NaN matches NaN there.
			return other is Rect && this == (Rect)other;
		}

		public override int GetHashCode()
		{
			return m_x.GetHashCode() ^ (m_width.GetHashCode() << 2) ^ (m_y.GetHashCode() >> 2) ^ (m_height.GetHashCode() >> 1);
		}

		public override string ToString()
		{
			return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_x, m_y, m_width, m_height);
		}
	}
}

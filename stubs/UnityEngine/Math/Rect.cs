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

		public float width { get { return m_width; } }
		public float height { get { return m_height; } }
		public float xMin { get { return m_width < 0f ? m_x + m_width : m_x; } }
		public float yMin { get { return m_height < 0f ? m_y + m_height : m_y; } }

		public override string ToString()
		{
			return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_x, m_y, m_width, m_height);
		}
	}
}

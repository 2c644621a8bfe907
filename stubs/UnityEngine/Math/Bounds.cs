// Part of a plain stand-in for the Unity engine: an axis-aligned box kept as centre and size.
namespace UnityEngine
{
	public struct Bounds
	{
		private Vector3 m_center;
		private Vector3 m_extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			m_center = center;
			m_extents = size * 0.5f;
		}

		public Vector3 center
		{
			get { return m_center; }
			set { m_center = value; }
		}

		public Vector3 size
		{
			get { return m_extents * 2f; }
			set { m_extents = value * 0.5f; }
		}

		public Vector3 min { get { return m_center - m_extents; } }
		public Vector3 max { get { return m_center + m_extents; } }

		public override string ToString()
		{
			return string.Format("Center: {0}, Extents: {1}", m_center, m_extents);
		}
	}
}

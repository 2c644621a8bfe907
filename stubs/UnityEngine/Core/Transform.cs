// Part of a plain stand-in for the Unity engine: position, rotation and scale of a game object and
// its place in the tree of objects. World values are worked out from the parents' local values.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		private Vector3 m_localPosition = Vector3.zero;
		private Quaternion m_localRotation = Quaternion.identity;
		private Vector3 m_localScale = Vector3.one;

		internal Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return m_localPosition; }
			set { m_localPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_localRotation; }
			set { m_localRotation = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_localRotation.eulerAngles; }
			set { m_localRotation = Quaternion.Euler(value); }
		}

		public Vector3 localScale
		{
			get { return m_localScale; }
			set { m_localScale = value; }
		}

		public Vector3 position
		{
			get { return (object)m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
			set { m_localPosition = (object)m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return (object)m_parent == null ? m_localRotation : Quaternion.Multiply(m_parent.rotation, m_localRotation); }
			set { m_localRotation = (object)m_parent == null ? value : Quaternion.Multiply(Quaternion.Inverse(m_parent.rotation), value); }
		}

		// Setting the parent keeps the object's world position, rotation and scale.
		public Transform parent
		{
			get { return m_parent; }
			set { SetParentKeepingWorld(value); }
		}

		public int childCount
		{
			get { return m_children.Count; }
		}

		public int GetChildCount()
		{
			return m_children.Count;
		}

		public Transform GetChild(int index)
		{
			return m_children[index];
		}

		// Finds a child by name, or a descendant by a path of names "a/b/c"; inactive ones too.
		public Transform Find(string name)
		{
			if (name == null)
				return null;
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0)
					continue;
				Transform next = null;
				foreach (Transform child in current.m_children)
				{
					if (child.m_gameObject.name == part)
					{
						next = child;
						break;
					}
				}
				if (next == null)
					return null;
				current = next;
			}
			return current;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = m_localPosition + Quaternion.Rotate(m_localRotation, Vector3.Scale(m_localScale, point));
			return (object)m_parent == null ? p : m_parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = (object)m_parent == null ? point : m_parent.InverseTransformPoint(point);
			return Vector3.Divide(Quaternion.Rotate(Quaternion.Inverse(m_localRotation), p - m_localPosition), m_localScale);
		}

		// Turns by Euler angles (degrees) about the object's own axes.
		public void Rotate(Vector3 eulerAngles)
		{
			m_localRotation = Quaternion.Multiply(m_localRotation, Quaternion.Euler(eulerAngles));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		// Turns by angle degrees about an axis given in the object's own space.
		public void Rotate(Vector3 axis, float angle)
		{
			m_localRotation = Quaternion.Multiply(m_localRotation, Quaternion.AngleAxis(angle, axis));
		}

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z)
		{
			position = position + Quaternion.Rotate(rotation, new Vector3(x, y, z));
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < m_children.Count; i++)
				yield return m_children[i];
		}

		// The product of the local scales up the tree (rotations are not taken into account).
		internal Vector3 lossyScale
		{
			get { return (object)m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
		}

		internal bool IsChildOf(Transform other)
		{
			for (Transform t = this; (object)t != null; t = t.m_parent)
			{
				if (ReferenceEquals(t, other))
					return true;
			}
			return false;
		}

		private void SetParentKeepingWorld(Transform newParent)
		{
			if ((object)newParent == m_parent)
				return;
			if ((object)newParent != null && newParent.IsChildOf(this))
			{
				Debug.LogError("Can't make " + name + " a child of itself or of one of its children.");
				return;
			}
			if (m_gameObject.isPrefabAsset || ((object)newParent != null && newParent.m_gameObject.isPrefabAsset))
			{
				Debug.LogError("Setting the parent of a transform which resides in a prefab is disabled to prevent data corruption.");
				return;
			}
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			AttachTo(newParent);
			position = worldPosition;
			rotation = worldRotation;
			m_localScale = (object)m_parent == null ? worldScale : Vector3.Divide(worldScale, m_parent.lossyScale);
			Lifecycle.RefreshActivation(m_gameObject);
		}

		// Moves this transform under newParent (null: a root of the scene) keeping its local values.
		internal void AttachTo(Transform newParent)
		{
			if ((object)m_parent != null)
				m_parent.m_children.Remove(this);
			else
				Lifecycle.RemoveRoot(m_gameObject);
			m_parent = newParent;
			if ((object)newParent != null)
				newParent.m_children.Add(this);
			else if (!m_gameObject.m_isPrefabAsset && !m_gameObject.m_destroyed)
				Lifecycle.AddRoot(m_gameObject);
		}
	}
}

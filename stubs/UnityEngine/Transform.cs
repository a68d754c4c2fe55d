// Stand-in for UnityEngine.Transform and RectTransform: the node's place in the tree (parent,
// ordered children, Find by name or path, inactive children included) and its local position,
// scale and Euler rotation. World values go through the parents (scale, then rotation in
// Unity's Z-X-Y order, then position); a world rotation is taken as the sum of the Euler
// angles up the tree, which is exact for turns about one axis. RectTransform adds the layout
// values the code sets; nothing is laid out.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		[EngineState] internal Transform m_Parent;
		[EngineState] internal readonly List<Transform> m_Children = new List<Transform>();
		Vector3 m_LocalPosition = new Vector3(0f, 0f, 0f);
		Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);
		Vector3 m_LocalEuler = new Vector3(0f, 0f, 0f);

		internal Transform()
		{
		}

		// ---- tree ----------------------------------------------------------------------------

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value); }
		}

		/// <summary>Moves the node under the new parent (null: a scene root), keeping its world position, rotation and scale.</summary>
		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		/// <summary>Moves the node under the new parent; with worldPositionStays false its local values stay as they are.</summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == m_Parent) return;
			for (Transform t = parent; t != null; t = t.m_Parent)
				if (t == this) return;
			Vector3 worldPosition = position;
			Vector3 worldScale = LossyScale();
			Vector3 worldEuler = WorldEuler();
			if (m_Parent != null) m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if (parent != null) parent.m_Children.Add(this);
			if (!worldPositionStays)
			{
				EngineLoop.Refresh(m_GameObject);
				return;
			}
			position = worldPosition;
			m_LocalEuler = parent == null ? worldEuler : Sub(worldEuler, parent.WorldEuler());
			Vector3 parentScale = parent == null ? new Vector3(1f, 1f, 1f) : parent.LossyScale();
			m_LocalScale = new Vector3(Divide(worldScale.x, parentScale.x, m_LocalScale.x), Divide(worldScale.y, parentScale.y, m_LocalScale.y), Divide(worldScale.z, parentScale.z, m_LocalScale.z));
			EngineLoop.Refresh(m_GameObject);
		}

		public int childCount { get { return m_Children.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= m_Children.Count)
				throw new IndexOutOfRangeException("Transform child out of bounds");
			return m_Children[index];
		}

		public void SetAsLastSibling()
		{
			if (m_Parent == null) return;
			m_Parent.m_Children.Remove(this);
			m_Parent.m_Children.Add(this);
		}

		/// <summary>The child with that name (inactive ones too), or with "a/b" the path of names down; null if none.</summary>
		public Transform Find(string n)
		{
			return FindPath(this, n.Split('/'), 0);
		}

		static Transform FindPath(Transform from, string[] parts, int index)
		{
			if (index == parts.Length) return from;
			foreach (Transform child in from.m_Children)
			{
				if (child.m_GameObject.name != parts[index]) continue;
				Transform found = FindPath(child, parts, index + 1);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>Puts a RectTransform in this Transform's place (a UI element's transform).</summary>
		internal void ReplaceWith(Transform replacement)
		{
			replacement.m_GameObject = m_GameObject;
			replacement.m_Parent = m_Parent;
			replacement.m_LocalPosition = m_LocalPosition;
			replacement.m_LocalScale = m_LocalScale;
			replacement.m_LocalEuler = m_LocalEuler;
			if (m_Parent != null) m_Parent.m_Children[m_Parent.m_Children.IndexOf(this)] = replacement;
			foreach (Transform child in m_Children)
			{
				child.m_Parent = replacement;
				replacement.m_Children.Add(child);
			}
			m_Children.Clear();
			List<Component> components = m_GameObject.m_Components;
			components[components.IndexOf(this)] = replacement;
			m_GameObject.m_Transform = replacement;
			m_Destroyed = true;
		}

		// ---- placement -----------------------------------------------------------------------

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		/// <summary>World rotation as Euler angles in degrees, each in [0, 360).</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 e = WorldEuler();
				return new Vector3(Repeat360(e.x), Repeat360(e.y), Repeat360(e.z));
			}
			set { m_LocalEuler = m_Parent == null ? value : Sub(value, m_Parent.WorldEuler()); }
		}

		Vector3 WorldEuler()
		{
			return m_Parent == null ? m_LocalEuler : Add(m_Parent.WorldEuler(), m_LocalEuler);
		}

		Vector3 LossyScale()
		{
			if (m_Parent == null) return m_LocalScale;
			Vector3 p = m_Parent.LossyScale();
			return new Vector3(p.x * m_LocalScale.x, p.y * m_LocalScale.y, p.z * m_LocalScale.z);
		}

		Vector3 TransformPoint(Vector3 local)
		{
			Vector3 s = LossyScale();
			Vector3 scaled = new Vector3(local.x * s.x, local.y * s.y, local.z * s.z);
			return Add(position, Rotate(WorldEuler(), scaled, false));
		}

		Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 s = LossyScale();
			Vector3 v = Rotate(WorldEuler(), Sub(world, position), true);
			return new Vector3(Divide(v.x, s.x, 0f), Divide(v.y, s.y, 0f), Divide(v.z, s.z, 0f));
		}

		// Unity turns about Z, then X, then Y; the inverse undoes them in reverse order.
		static Vector3 Rotate(Vector3 euler, Vector3 v, bool inverse)
		{
			if (!inverse)
			{
				v = RotateZ(v, euler.z);
				v = RotateX(v, euler.x);
				return RotateY(v, euler.y);
			}
			v = RotateY(v, -euler.y);
			v = RotateX(v, -euler.x);
			return RotateZ(v, -euler.z);
		}

		static Vector3 RotateZ(Vector3 v, float degrees)
		{
			if (degrees == 0f) return v;
			double r = degrees * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
			return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
		}

		static Vector3 RotateX(Vector3 v, float degrees)
		{
			if (degrees == 0f) return v;
			double r = degrees * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
			return new Vector3(v.x, (float)(v.y * c - v.z * s), (float)(v.y * s + v.z * c));
		}

		static Vector3 RotateY(Vector3 v, float degrees)
		{
			if (degrees == 0f) return v;
			double r = degrees * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
			return new Vector3((float)(v.x * c + v.z * s), v.y, (float)(-v.x * s + v.z * c));
		}

		static Vector3 Add(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		static Vector3 Sub(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		static float Divide(float a, float b, float fallback)
		{
			return b == 0f ? fallback : a / b;
		}

		static float Repeat360(float degrees)
		{
			float r = degrees % 360f;
			return r < 0f ? r + 360f : r;
		}
	}

	public sealed class RectTransform : Transform
	{
		Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		Vector2 m_SizeDelta = new Vector2(100f, 100f);

		internal RectTransform()
		{
		}

		public Vector2 anchorMin
		{
			get { return m_AnchorMin; }
			set { m_AnchorMin = value; }
		}

		public Vector2 anchorMax
		{
			get { return m_AnchorMax; }
			set { m_AnchorMax = value; }
		}

		public Vector2 sizeDelta
		{
			get { return m_SizeDelta; }
			set { m_SizeDelta = value; }
		}
	}
}

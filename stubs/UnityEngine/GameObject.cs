// Stand-in for UnityEngine.GameObject: a named, tagged node of the object tree with its
// components. A new GameObject is an active root of the current scene. Find and the tag lookups
// see active scene objects only (prefab assets are outside the scene); GetComponent answers null
// when there is none; SendMessage calls the named method on the object's MonoBehaviours by
// reflection, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[EngineState] internal Transform m_Transform;
		[EngineState] internal readonly List<Component> m_Components = new List<Component>();
		[EngineState] internal bool m_ActiveSelf = true;
		[EngineState] internal string m_Tag = "Untagged";
		// Set on the root of a tree that is an asset (a prefab) or is being built by Instantiate:
		// such a tree is not in the scene, so it is never active in the hierarchy.
		[EngineState] internal bool m_IsAsset;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false, false)
		{
		}

		internal GameObject(string name, bool asAsset, bool rectTransform)
		{
			this.name = name;
			m_IsAsset = asAsset;
			m_Transform = rectTransform ? new RectTransform() : new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			EngineLoop.s_Objects.Add(this);
		}

		internal Transform m_Parent { get { return m_Transform.m_Parent; } }

		public Transform transform { get { return m_Transform; } }

		/// <summary>The object itself (Unity gives GameObject this shortcut too).</summary>
		public GameObject gameObject { get { return this; } }

		public string tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		public bool activeSelf { get { return m_ActiveSelf; } }

		/// <summary>Active itself, every parent active, and part of the scene (not an asset).</summary>
		public bool activeInHierarchy
		{
			get
			{
				if (m_Destroyed) return false;
				GameObject go = this;
				while (true)
				{
					if (!go.m_ActiveSelf) return false;
					Transform parent = go.m_Transform.m_Parent;
					if (parent == null) return !go.m_IsAsset;
					go = parent.m_GameObject;
				}
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			m_ActiveSelf = value;
			EngineLoop.Refresh(this);
		}

		// ---- components ----------------------------------------------------------------------

		/// <summary>
		/// Adds a component; components named by its [RequireComponent] come first. On an object
		/// active in the scene, Awake and OnEnable run before this returns; otherwise they wait
		/// until the object is first active.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponentOf(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			return AddComponentOf(componentType);
		}

		Component AddComponentOf(Type type)
		{
			if (type == typeof(Transform)) return null;
			if (type == typeof(RectTransform))
			{
				if (!(m_Transform is RectTransform)) m_Transform.ReplaceWith(new RectTransform());
				return m_Transform;
			}
			foreach (object a in type.GetCustomAttributes(true))
				foreach (Type required in RequiredTypes(a))
					if (required != null && GetComponent(required) == null)
						AddComponentOf(required);
			Component c = AttachNew(type);
			if (c is MonoBehaviour b)
				b.Sync();
			return c;
		}

		// The component types a [RequireComponent] names, read from its constructor arguments.
		static IEnumerable<Type> RequiredTypes(object attribute)
		{
			if (attribute.GetType().Name != "RequireComponent") yield break;
			foreach (FieldInfo f in attribute.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType == typeof(Type))
					yield return (Type)f.GetValue(attribute);
		}

		/// <summary>Creates and attaches the component without any callback.</summary>
		internal Component AttachNew(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = this;
			m_Components.Add(c);
			if (c is MonoBehaviour b)
				EngineLoop.s_Behaviours.Add(b);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
				if (c is T t) return t;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		internal void CollectInChildren<T>(bool includeInactive, List<T> into)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in m_Components)
				if (c is T t) into.Add(t);
			foreach (Transform child in m_Transform.m_Children)
				child.m_GameObject.CollectInChildren(includeInactive, into);
		}

		// ---- lookups -------------------------------------------------------------------------

		/// <summary>
		/// The first active scene object with that name. A name with '/' is a path of names down
		/// the tree ("a/b/c": c under b under a); a leading '/' makes the first name a root.
		/// </summary>
		public static GameObject Find(string name)
		{
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in EngineLoop.s_Objects)
				if (!go.m_Destroyed && go.activeInHierarchy && PathMatches(go, parts, fromRoot))
					return go;
			return null;
		}

		static bool PathMatches(GameObject go, string[] parts, bool fromRoot)
		{
			Transform t = go.m_Transform;
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				if (t == null || t.m_GameObject.name != parts[i]) return false;
				t = t.m_Parent;
			}
			return !fromRoot || t == null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in EngineLoop.s_Objects)
				if (!go.m_Destroyed && go.m_Tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in EngineLoop.s_Objects)
				if (!go.m_Destroyed && go.m_Tag == tag && go.activeInHierarchy)
					found.Add(go);
			return found.ToArray();
		}

		// ---- messages ------------------------------------------------------------------------

		public void SendMessage(string methodName)
		{
			Deliver(methodName, false, null);
		}

		public void SendMessage(string methodName, object value)
		{
			Deliver(methodName, true, value);
		}

		/// <summary>
		/// Calls methodName on every MonoBehaviour of this object that has it (enabled or not):
		/// a one-parameter overload taking the value when one is given, else the parameterless
		/// one. An inactive object gets nothing. With no receiver an error is logged, nothing thrown.
		/// </summary>
		internal void Deliver(string methodName, bool hasValue, object value)
		{
			bool received = false;
			if (!m_Destroyed && activeInHierarchy)
			{
				foreach (Component c in m_Components.ToArray())
				{
					if (!(c is MonoBehaviour b) || b.m_Destroyed) continue;
					MethodInfo target = null;
					object[] args = null;
					foreach (MethodInfo m in EngineLoop.FindAll(b.GetType(), methodName))
					{
						ParameterInfo[] ps = m.GetParameters();
						if (hasValue && ps.Length == 1 && Accepts(ps[0].ParameterType, value))
						{
							target = m;
							args = new object[] { value };
							break;
						}
						if (ps.Length == 0 && target == null)
							target = m;
					}
					if (target == null) continue;
					received = true;
					EngineLoop.Invoke(target, b, args);
				}
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		static bool Accepts(Type parameterType, object value)
		{
			if (value == null) return !parameterType.IsValueType || Nullable.GetUnderlyingType(parameterType) != null;
			return parameterType.IsInstanceOfType(value);
		}
	}
}

// Stand-in for UnityEngine.Object, the base of everything the engine owns: its name, Instantiate
// (a deep copy of a GameObject tree with its components), Destroy (done at the end of the
// frame) and Unity's "fake null": once destroyed, an object compares equal to null and tests
// false, though the C# reference still exists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[EngineState] internal bool m_Destroyed;
		[EngineState] string m_Name = "";

		public string name
		{
			get
			{
				if (this is Component c && c.m_GameObject != null) return c.m_GameObject.m_Name;
				return m_Name;
			}
			set
			{
				if (this is Component c && c.m_GameObject != null) c.m_GameObject.m_Name = value ?? "";
				else m_Name = value ?? "";
			}
		}

		// ---- fake null -----------------------------------------------------------------------

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x);
			bool yNull = IsNull(y);
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		// ---- Destroy -------------------------------------------------------------------------

		/// <summary>Destroys the object at the end of the current frame (EngineLoop.Frame).</summary>
		public static void Destroy(Object obj)
		{
			if (IsNull(obj)) return;
			if (obj is GameObject || obj is Component)
				EngineLoop.QueueDestroy(obj);
			else
				Debug.LogError("Destroying assets is not permitted to avoid data loss.");
		}

		// ---- Instantiate ---------------------------------------------------------------------

		public static Object Instantiate(Object original)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject go)
				return CloneTree(go);
			if (original is Component c && c.m_GameObject != null)
			{
				Dictionary<Object, Object> map;
				CloneTree(c.m_GameObject, out map);
				return map[c];
			}
			Object copy = (Object)original.MemberwiseClone();
			copy.m_Name = original.name + "(Clone)";
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		static GameObject CloneTree(GameObject original)
		{
			Dictionary<Object, Object> map;
			return CloneTree(original, out map);
		}

		/// <summary>
		/// Copies the tree outside the scene first (objects, then component fields with references
		/// into the tree pointed at the copies), then puts the copy in the scene as a root, which
		/// runs Awake/OnEnable on it when it is active.
		/// </summary>
		static GameObject CloneTree(GameObject original, out Dictionary<Object, Object> map)
		{
			map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
			GameObject root = CreateCopies(original, null, map);
			root.m_Name = original.m_Name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component from)
					CopyFields(from, (Component)pair.Value, map);
			root.m_IsAsset = false;
			EngineLoop.Refresh(root);
			return root;
		}

		static GameObject CreateCopies(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.m_Name, parent == null, src.m_Transform is RectTransform);
			if (parent != null)
			{
				dst.m_Transform.m_Parent = parent;
				parent.m_Children.Add(dst.m_Transform);
			}
			dst.m_ActiveSelf = src.m_ActiveSelf;
			dst.m_Tag = src.m_Tag;
			map[src] = dst;
			map[src.m_Transform] = dst.m_Transform;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform) continue;
				map[c] = dst.AttachNew(c.GetType());
			}
			foreach (Transform child in src.m_Transform.m_Children)
				CreateCopies(child.m_GameObject, dst.m_Transform, map);
			return dst;
		}

		// Fields of the stand-in's own classes are engine state and all copied; fields of the
		// game's classes are copied as Unity serializes them (public, not static, readonly or
		// [NonSerialized], of a serializable type: values, strings, engine objects, arrays and
		// lists of them, [Serializable] classes). Anything else keeps the value the copy's
		// constructor gave it.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(EngineLoop.AnyInstance))
				{
					if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(EngineStateAttribute), false)) continue;
					if (!engine && !IsSerializedField(f)) continue;
					object value;
					if (TryCopy(f.GetValue(from), f.FieldType, map, engine, 0, out value))
						f.SetValue(to, value);
				}
			}
		}

		static bool IsSerializedField(FieldInfo f)
		{
			return f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false);
		}

		static bool TryCopy(object value, Type type, Dictionary<Object, Object> map, bool engine, int depth, out object copy)
		{
			copy = null;
			if (depth > 10) return false;
			if (typeof(Object).IsAssignableFrom(type))
			{
				Object o = value as Object;
				copy = o != null && map.TryGetValue(o, out Object mapped) ? mapped : value;
				return true;
			}
			if (type.IsValueType || type == typeof(string))
			{
				copy = value;
				return true;
			}
			if (typeof(Delegate).IsAssignableFrom(type)) return false;
			if (type.IsArray && type.GetArrayRank() == 1)
			{
				Type element = type.GetElementType();
				if (value == null) return true;
				Array src = (Array)value;
				Array dst = Array.CreateInstance(element, src.Length);
				for (int i = 0; i < src.Length; i++)
				{
					if (!TryCopy(src.GetValue(i), element, map, engine, depth + 1, out object item)) return false;
					dst.SetValue(item, i);
				}
				copy = dst;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type element = type.GetGenericArguments()[0];
				if (value == null) return true;
				IList dst = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
				{
					if (!TryCopy(item, element, map, engine, depth + 1, out object itemCopy)) return false;
					dst.Add(itemCopy);
				}
				copy = dst;
				return true;
			}
			if (type.IsClass && !type.IsAbstract && type.IsDefined(typeof(SerializableAttribute), false) && !type.IsGenericType
				&& type.GetConstructor(Type.EmptyTypes) != null && !typeof(IEnumerable).IsAssignableFrom(type))
			{
				if (value == null) return true;
				if (value.GetType() != type) return false;
				object dst = Activator.CreateInstance(type);
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (!engine && !IsSerializedField(f)) continue;
					if (TryCopy(f.GetValue(value), f.FieldType, map, engine, depth + 1, out object fieldCopy))
						f.SetValue(dst, fieldCopy);
				}
				copy = dst;
				return true;
			}
			return false;
		}

		sealed class ReferenceComparer : IEqualityComparer<Object>
		{
			internal static readonly ReferenceComparer Instance = new ReferenceComparer();
			public bool Equals(Object x, Object y) { return ReferenceEquals(x, y); }
			public int GetHashCode(Object obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
		}
	}

	/// <summary>Marks the stand-in's bookkeeping fields, which Instantiate does not copy.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal sealed class EngineStateAttribute : Attribute
	{
	}
}

// Stand-in for UnityEngine.Component and UnityEngine.Behaviour: a part attached to a GameObject,
// with the shortcuts to its object, transform and sibling components, and (Behaviour) the
// enabled switch. Switching enabled on an active object runs OnEnable/OnDisable.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		[EngineState] internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject == null ? null : m_GameObject.m_Transform; } }

		public string tag { get { return m_GameObject.tag; } }

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			m_GameObject.CollectInChildren(includeInactive, found);
			return found.ToArray();
		}

		public void SendMessage(string methodName)
		{
			m_GameObject.Deliver(methodName, false, null);
		}

		public void SendMessage(string methodName, object value)
		{
			m_GameObject.Deliver(methodName, true, value);
		}
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (this is MonoBehaviour b && m_GameObject != null)
					b.Sync();
			}
		}
	}
}

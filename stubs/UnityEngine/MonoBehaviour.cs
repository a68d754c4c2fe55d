// Stand-in for UnityEngine.MonoBehaviour, the base of the game's scripts. EngineLoop calls its
// Awake, OnEnable, Start, Update (and OnDisable/OnDestroy) by name, as Unity does. Invoke and
// InvokeRepeating call a method by name on the scaled clock and keep going while the object is
// inactive; coroutines started by name step each frame and stop when the object is deactivated
// or destroyed.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		[EngineState] internal bool m_Awoken;
		[EngineState] internal bool m_Started;
		// True between the OnEnable and the OnDisable the engine called (active and enabled).
		[EngineState] internal bool m_CallbacksEnabled;

		/// <summary>Runs the callbacks that the object's active state and enabled now call for.</summary>
		internal void Sync()
		{
			if (m_Destroyed || m_GameObject == null || EngineLoop.s_Loading > 0) return;
			bool active = m_GameObject.activeInHierarchy;
			if (active && !m_Awoken)
			{
				m_Awoken = true;
				EngineLoop.Call(this, "Awake");
				if (m_Destroyed) return;
				active = m_GameObject.activeInHierarchy;
			}
			bool on = active && enabled && m_Awoken;
			if (on && !m_CallbacksEnabled)
			{
				m_CallbacksEnabled = true;
				EngineLoop.Call(this, "OnEnable");
			}
			else if (!on && m_CallbacksEnabled)
			{
				m_CallbacksEnabled = false;
				EngineLoop.Call(this, "OnDisable");
			}
			if (!m_GameObject.activeInHierarchy)
				foreach (Coroutine c in EngineLoop.s_Coroutines)
					if (c.m_Owner == this) c.m_Done = true;
		}

		// ---- Invoke --------------------------------------------------------------------------

		public void Invoke(string methodName, float time)
		{
			Schedule(methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Schedule(methodName, time, repeatRate);
		}

		void Schedule(string methodName, float time, float repeatRate)
		{
			MethodInfo m = EngineLoop.FindNoArg(GetType(), methodName);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			EngineLoop.s_Invokes.Add(new InvokeEntry(this, methodName, m, Time.s_Time + time, repeatRate));
		}

		/// <summary>Cancels every pending Invoke/InvokeRepeating of that method on this behaviour.</summary>
		public void CancelInvoke(string methodName)
		{
			foreach (InvokeEntry e in EngineLoop.s_Invokes)
				if (e.m_Owner == this && e.m_Name == methodName) e.m_Done = true;
			EngineLoop.s_Invokes.RemoveAll(e => e.m_Done);
		}

		/// <summary>True while an Invoke/InvokeRepeating of that method on this behaviour is pending.</summary>
		public bool IsInvoking(string methodName)
		{
			foreach (InvokeEntry e in EngineLoop.s_Invokes)
				if (e.m_Owner == this && e.m_Name == methodName && !e.m_Done) return true;
			return false;
		}

		// ---- coroutines ----------------------------------------------------------------------

		public Coroutine StartCoroutine(string methodName)
		{
			return StartByName(methodName, false, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return StartByName(methodName, true, value);
		}

		Coroutine StartByName(string methodName, bool hasValue, object value)
		{
			MethodInfo target = null;
			object[] args = null;
			foreach (MethodInfo m in EngineLoop.FindAll(GetType(), methodName))
			{
				if (!typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && hasValue)
				{
					target = m;
					args = new object[] { value };
					break;
				}
				if (ps.Length == 0 && target == null)
					target = m;
			}
			if (target == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			if (m_GameObject == null || !m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			IEnumerator routine;
			try
			{
				routine = (IEnumerator)target.Invoke(this, args);
			}
			catch (System.Exception e)
			{
				EngineLoop.Report(e);
				return null;
			}
			return Run(routine, methodName);
		}

		internal Coroutine Run(IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine(this, methodName, routine);
			EngineLoop.s_Coroutines.Add(c);
			c.Step();
			return c;
		}

		/// <summary>Stops every coroutine of this behaviour that was started with that method name.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in EngineLoop.s_Coroutines)
				if (c.m_Owner == this && c.m_MethodName == methodName) c.m_Done = true;
		}
	}

	/// <summary>One pending Invoke or InvokeRepeating.</summary>
	internal sealed class InvokeEntry
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly string m_Name;
		readonly MethodInfo m_Method;
		double m_Next;
		readonly float m_Rate;
		internal bool m_Done;

		internal InvokeEntry(MonoBehaviour owner, string name, MethodInfo method, double next, float rate)
		{
			m_Owner = owner;
			m_Name = name;
			m_Method = method;
			m_Next = next;
			m_Rate = rate;
		}

		/// <summary>Calls the method as often as it fell due by now (a repeat faster than the frame calls it several times).</summary>
		internal void Run()
		{
			while (!m_Done && !m_Owner.m_Destroyed && m_Next <= Time.s_Time + EngineLoop.TimeEpsilon)
			{
				if (m_Rate < 0f) m_Done = true;
				else m_Next += m_Rate > 0f ? m_Rate : Time.s_Time - m_Next + 1e-4;
				EngineLoop.Invoke(m_Method, m_Owner, null);
			}
			if (m_Owner.m_Destroyed) m_Done = true;
		}
	}
}

// Stand-in for UnityEngine.YieldInstruction, Coroutine and WaitForSeconds. A coroutine runs its
// first step inside StartCoroutine, then one step per frame after Update: `yield return null`
// (or any other value) waits one frame, WaitForSeconds waits on the scaled clock, a yielded
// IEnumerator runs nested at once and a yielded Coroutine is waited for.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly string m_MethodName;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal bool m_Done;
		internal long m_LastFrame = -1;
		double m_ResumeAt = double.NegativeInfinity;
		Coroutine m_WaitFor;

		internal Coroutine(MonoBehaviour owner, string methodName, IEnumerator routine)
		{
			m_Owner = owner;
			m_MethodName = methodName;
			m_Stack.Push(routine);
		}

		/// <summary>True when what it last yielded is over.</summary>
		internal bool Ready()
		{
			if (m_WaitFor != null && !m_WaitFor.m_Done) return false;
			return Time.s_Time + EngineLoop.TimeEpsilon >= m_ResumeAt;
		}

		/// <summary>Runs the coroutine to its next yield; exceptions end it and are reported.</summary>
		internal void Step()
		{
			m_LastFrame = EngineLoop.s_FrameCount;
			m_WaitFor = null;
			m_ResumeAt = double.NegativeInfinity;
			while (!m_Done)
			{
				if (m_Owner.m_Destroyed || m_Owner.m_GameObject == null || !m_Owner.m_GameObject.activeInHierarchy)
				{
					m_Done = true;
					return;
				}
				IEnumerator top = m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (System.Exception e)
				{
					EngineLoop.Report(e);
					m_Done = true;
					return;
				}
				if (m_Done) return;
				if (!more)
				{
					m_Stack.Pop();
					if (m_Stack.Count == 0) m_Done = true;
					continue;
				}
				object current = top.Current;
				if (current is WaitForSeconds wait)
					m_ResumeAt = Time.s_Time + wait.m_Seconds;
				else if (current is Coroutine other)
					m_WaitFor = other;
				else if (current is IEnumerator nested)
				{
					m_Stack.Push(nested);
					continue;
				}
				return;
			}
		}
	}
}

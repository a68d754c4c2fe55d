// Stand-in for UnityEngine.Animator: no clips run. It holds its controller, records every
// trigger set (Triggers, for the host to read) and reports as its current state the state last
// asked for with Play, or else "Base Layer.idle_1", the idle state the enemies' controllers
// rest in. A trigger's clip counts as over at once, so a trigger alone does not change the
// state. AnimationEvent is what an animation event hands to its receiver.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		readonly List<string> m_Triggers = new List<string>();
		string m_State = "Base Layer.idle_1";

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		public void SetTrigger(string name)
		{
			m_Triggers.Add(name);
		}

		/// <summary>Every trigger set on this animator, oldest first.</summary>
		public IReadOnlyList<string> Triggers { get { return m_Triggers; } }

		/// <summary>Moves to the named state of layer 0 ("Standing" or "Base Layer.Standing").</summary>
		public void Play(string stateName)
		{
			m_State = stateName.Contains(".") ? stateName : "Base Layer." + stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(StringToHash(m_State));
		}

		/// <summary>The CRC-32 of the UTF-8 name, as Unity hashes state and parameter names.</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in Encoding.UTF8.GetBytes(name))
			{
				crc ^= b;
				for (int i = 0; i < 8; i++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return (int)~crc;
		}
	}

	public struct AnimatorStateInfo
	{
		readonly int m_FullPathHash;

		internal AnimatorStateInfo(int fullPathHash)
		{
			m_FullPathHash = fullPathHash;
		}

		/// <summary>The hash of the state's full path ("Base Layer.idle_1").</summary>
		public int nameHash { get { return m_FullPathHash; } }
	}

	public sealed class AnimationEvent
	{
		public string stringParameter { get; set; } = "";
		public float floatParameter { get; set; }
	}
}

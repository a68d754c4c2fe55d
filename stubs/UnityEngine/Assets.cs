// Stand-ins for the UnityEngine asset types the game loads: TextAsset (the text of a data
// file), and Sprite, AudioClip and RuntimeAnimatorController, which here are blank named
// placeholders (an AudioClip's length is 0 s); art and sound are not part of the project.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly string m_Text;

		public TextAsset(string text)
		{
			m_Text = text ?? "";
		}

		public string text { get { return m_Text; } }
	}

	public sealed class Sprite : Object
	{
		internal Sprite()
		{
		}
	}

	public sealed class AudioClip : Object
	{
		internal AudioClip()
		{
		}

		public float length { get { return 0f; } }
	}

	public class RuntimeAnimatorController : Object
	{
		internal RuntimeAnimatorController()
		{
		}
	}
}

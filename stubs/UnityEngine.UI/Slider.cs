// Stand-in for Unity's UnityEngine.UI.Slider: value kept within 0..maxValue (Unity's default
// minimum 0); lowering maxValue pulls the value down with it.
namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		float m_MinValue = 0f;
		float m_MaxValue = 1f;
		float m_Value;

		public float maxValue
		{
			get { return m_MaxValue; }
			set { m_MaxValue = value; this.value = m_Value; }
		}

		public virtual float value
		{
			get { return m_Value; }
			set
			{
				float v = value;
				if (v > m_MaxValue) v = m_MaxValue;
				if (v < m_MinValue) v = m_MinValue;
				m_Value = v;
			}
		}
	}
}

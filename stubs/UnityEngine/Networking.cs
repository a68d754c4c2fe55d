// Stand-in for UnityEngine.Networking, which the game imports without calling into it. It holds
// the download buffer: the bytes of a fetched resource, read back as UTF-8 text
// (a byte-order mark dropped). Resources reads the game's data files through it; nothing here
// reaches any address.
using System.Text;

namespace UnityEngine.Networking
{
	public abstract class DownloadHandler
	{
		readonly byte[] m_Data;

		internal DownloadHandler(byte[] data)
		{
			m_Data = data ?? new byte[0];
		}

		public string text
		{
			get
			{
				int skip = m_Data.Length >= 3 && m_Data[0] == 0xEF && m_Data[1] == 0xBB && m_Data[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_Data, skip, m_Data.Length - skip);
			}
		}
	}

	public sealed class DownloadHandlerBuffer : DownloadHandler
	{
		internal DownloadHandlerBuffer(byte[] data) : base(data)
		{
		}
	}
}

// Stand-in for the au Smart Pass licence library (the Java class AlmlLicense that the game reaches
// through AndroidJavaObject). The licence server cannot be reached from here, so every request is
// refused and the user message says so.
using System;

namespace AndroidJava
{
	public class AlmlLicense
	{
		const string ServerUnreachableMessage =
			"The licence server cannot be reached, so the licence could not be confirmed and is refused.";

		readonly Activity m_Activity;
		bool? m_CachedResult;
		string m_UserMessage = "";

		public AlmlLicense(Activity activity)
		{
			if (activity == null)
				throw new ArgumentNullException(nameof(activity));
			m_Activity = activity;
		}

		/// <summary>Forgets the result of an earlier request, so the next one asks the server again.</summary>
		public void clearCache()
		{
			m_CachedResult = null;
			m_UserMessage = "";
		}

		/// <summary>Asks the licence server; it is out of reach here, so the answer is false.</summary>
		public bool requestLicense()
		{
			if (m_CachedResult == null)
			{
				m_CachedResult = false;
				m_UserMessage = ServerUnreachableMessage;
			}
			return m_CachedResult.Value;
		}

		/// <summary>Why the last request was refused; empty before any request.</summary>
		public string getUserMessage()
		{
			return m_UserMessage;
		}
	}
}

// Stand-in for the BackEnd SDK's static entry class Backend: initialisation, custom sign-up and
// login, and the private game-info tables, all answered at once by the in-memory BackendServer.
using System;

namespace BackEnd
{
	public static class Backend
	{
		public static bool IsInitialized
		{
			get { return BackendServer.Initialized; }
		}

		public static void Initialize(Action callback)
		{
			BackendServer.Initialized = true;
			callback();
		}

		public static class Utils
		{
			// The hash of the Android app-signing certificate; this host has no signing certificate,
			// so it is empty, as outside an Android build.
			public static string GetGoogleHash()
			{
				return string.Empty;
			}
		}

		public static class BMember
		{
			public static BackendReturnObject CustomSignUp(string id, string password)
			{
				return BackendServer.SignUp(id, password);
			}

			public static BackendReturnObject CustomLogin(string id, string password)
			{
				return BackendServer.Login(id, password);
			}
		}

		public static class GameInfo
		{
			public static BackendReturnObject Insert(string table, Param param)
			{
				return BackendServer.Insert(table, param);
			}

			public static BackendReturnObject Update(string table, string inDate, Param param)
			{
				return BackendServer.Update(table, inDate, param);
			}

			public static BackendReturnObject GetPrivateContents(string table)
			{
				return BackendServer.GetPrivateContents(table);
			}
		}
	}
}

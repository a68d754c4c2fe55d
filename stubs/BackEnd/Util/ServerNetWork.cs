// Stand-in for the BackEnd SDK's ServerNetWork: sends a signed POST, here to the in-memory
// BackendServer, and returns its answer at once.
namespace BackEnd.Util
{
	public class ServerNetWork
	{
		static readonly ServerNetWork instance = new ServerNetWork();

		public static ServerNetWork GetInstance()
		{
			return instance;
		}

		public BackendReturnObject SIGNPOST(RequestArgument argument)
		{
			return BackendServer.Post(argument);
		}
	}
}

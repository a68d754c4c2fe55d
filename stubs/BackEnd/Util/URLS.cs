// Stand-in for the BackEnd SDK's URLS: the server paths the code names.
namespace BackEnd.Util
{
	public static class URLS
	{
		public const string TOKEN_GENERATE = "/auth/token";
	}
}

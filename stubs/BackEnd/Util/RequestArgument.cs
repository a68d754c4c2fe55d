// Stand-in for the BackEnd SDK's RequestArgument: the path and parameters of one signed request.
using System.Collections.Generic;

namespace BackEnd.Util
{
	public class RequestArgument
	{
		public string RequestUrl { get; set; }
		public Dictionary<string, object> parameterList { get; set; }
	}
}

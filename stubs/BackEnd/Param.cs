// Stand-in for the BackEnd SDK's Param: the named values of one request. Adding a key again
// replaces its value.
using System.Collections.Generic;

namespace BackEnd
{
	public class Param
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public Param Add(string key, string value)
		{
			values[key] = value;
			return this;
		}

		public Dictionary<string, object> GetValue()
		{
			return values;
		}
	}
}

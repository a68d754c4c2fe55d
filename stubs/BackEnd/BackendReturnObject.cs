// Stand-in for the BackEnd SDK's BackendReturnObject: the answer of one request to the game server
// stand-in (BackendServer), a status code, an error code and message, and the JSON body.
using LitJson;

namespace BackEnd
{
	public class BackendReturnObject
	{
		readonly int statusCode;
		readonly string errorCode;
		readonly string message;
		readonly string returnValue;

		// A fresh object that holds no answer yet; it is not a success.
		public BackendReturnObject()
		{
			errorCode = string.Empty;
			message = string.Empty;
			returnValue = string.Empty;
		}

		internal BackendReturnObject(int statusCode, string errorCode, string message, string returnValue)
		{
			this.statusCode = statusCode;
			this.errorCode = errorCode;
			this.message = message;
			this.returnValue = returnValue ?? string.Empty;
		}

		internal static BackendReturnObject Success(int statusCode, JsonData body)
		{
			return new BackendReturnObject(statusCode, string.Empty, "Success", body == null ? null : body.ToJson());
		}

		internal static BackendReturnObject Fail(int statusCode, string errorCode, string message)
		{
			return new BackendReturnObject(statusCode, errorCode, message, null);
		}

		public bool IsSuccess()
		{
			return statusCode >= 200 && statusCode < 300;
		}

		// The body parsed anew on each call; null when the answer has no body.
		public JsonData GetReturnValuetoJSON()
		{
			return returnValue.Length == 0 ? null : JsonMapper.ToObject(returnValue);
		}

		public override string ToString()
		{
			return "StatusCode : " + statusCode + "\nErrorCode : " + errorCode + "\nMessage : " + message + "\nReturnValue : " + returnValue;
		}
	}
}

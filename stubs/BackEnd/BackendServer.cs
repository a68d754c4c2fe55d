// Stand-in for the BackEnd game server and sign-in service: an in-memory server that the BackEnd SDK
// stand-in (Backend, ServerNetWork) asks. It keeps the accounts, the logged-in user, the rows of each
// table per user, the issued tokens and a log of every request it received. Tests read and set these
// public members. Everything is cleared when the engine stand-in resets.
using System;
using System.Collections.Generic;
using BackEnd.Util;
using LitJson;

namespace BackEnd
{
	public static class BackendServer
	{
		public class Row
		{
			public string Owner;
			public string InDate;
			public readonly Dictionary<string, string> Columns = new Dictionary<string, string>();
		}

		public class Request
		{
			public string Url;
			public Dictionary<string, object> Parameters;
		}

		public static bool Initialized;
		// Account id -> password.
		public static readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();
		// The id signed up or logged in last; null when no one is.
		public static string LoggedInId;
		// Table name -> rows of every user.
		public static readonly Dictionary<string, List<Row>> Tables = new Dictionary<string, List<Row>>();
		// Refresh token -> the access token issued with it.
		public static readonly Dictionary<string, string> IssuedTokens = new Dictionary<string, string>();
		public static readonly List<Request> Requests = new List<Request>();

		static DateTime lastInDate;

		static BackendServer()
		{
			UnityEngine.EngineLoop.Resetting += Clear;
		}

		static void Clear()
		{
			Initialized = false;
			Accounts.Clear();
			LoggedInId = null;
			Tables.Clear();
			IssuedTokens.Clear();
			Requests.Clear();
			lastInDate = DateTime.MinValue;
		}

		static void Record(string url, Dictionary<string, object> parameters)
		{
			Requests.Add(new Request { Url = url, Parameters = new Dictionary<string, object>(parameters) });
		}

		internal static BackendReturnObject SignUp(string id, string password)
		{
			Record("BMember/CustomSignUp", new Dictionary<string, object> { { "id", id }, { "password", password } });
			if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(password))
				return BackendReturnObject.Fail(400, "BadParameterException", "id or password is empty");
			if (Accounts.ContainsKey(id))
				return BackendReturnObject.Fail(409, "DuplicatedParameterException", "duplicated customId");
			Accounts[id] = password;
			// Signing up also logs the new account in.
			LoggedInId = id;
			return BackendReturnObject.Success(201, null);
		}

		internal static BackendReturnObject Login(string id, string password)
		{
			Record("BMember/CustomLogin", new Dictionary<string, object> { { "id", id }, { "password", password } });
			if (id == null || !Accounts.TryGetValue(id, out string stored))
				return BackendReturnObject.Fail(401, "BadUnauthorizedException", "bad customId");
			if (stored != password)
				return BackendReturnObject.Fail(401, "BadUnauthorizedException", "bad customPassword");
			LoggedInId = id;
			return BackendReturnObject.Success(200, null);
		}

		static BackendReturnObject NotLoggedIn()
		{
			return BackendReturnObject.Fail(401, "BadUnauthorizedException", "no logged-in user");
		}

		static List<Row> TableRows(string table)
		{
			if (!Tables.TryGetValue(table, out List<Row> rows))
			{
				rows = new List<Row>();
				Tables[table] = rows;
			}
			return rows;
		}

		// A new row's date in the server's ISO form, later than every earlier one.
		static string NewInDate()
		{
			DateTime now = DateTime.UtcNow;
			lastInDate = now > lastInDate.AddMilliseconds(1) ? now : lastInDate.AddMilliseconds(1);
			return lastInDate.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", System.Globalization.CultureInfo.InvariantCulture);
		}

		internal static BackendReturnObject Insert(string table, Param param)
		{
			Record("GameInfo/Insert/" + table, param.GetValue());
			if (LoggedInId == null)
				return NotLoggedIn();
			Row row = new Row { Owner = LoggedInId, InDate = NewInDate() };
			foreach (KeyValuePair<string, object> pair in param.GetValue())
				row.Columns[pair.Key] = pair.Value?.ToString();
			TableRows(table).Add(row);
			JsonData body = new JsonData();
			body["inDate"] = row.InDate;
			return BackendReturnObject.Success(200, body);
		}

		internal static BackendReturnObject Update(string table, string inDate, Param param)
		{
			Dictionary<string, object> logged = new Dictionary<string, object>(param.GetValue());
			logged["inDate"] = inDate;
			Record("GameInfo/Update/" + table, logged);
			if (LoggedInId == null)
				return NotLoggedIn();
			Row row = TableRows(table).Find(r => r.Owner == LoggedInId && r.InDate == inDate);
			if (row == null)
				return BackendReturnObject.Fail(404, "NotFoundException", "row not found");
			foreach (KeyValuePair<string, object> pair in param.GetValue())
				row.Columns[pair.Key] = pair.Value?.ToString();
			return BackendReturnObject.Success(204, null);
		}

		// {"rows":[{"<column>":{"S":"<value>"}, ..., "inDate":{"S":"<date>"}}]} for the logged-in user.
		internal static BackendReturnObject GetPrivateContents(string table)
		{
			Record("GameInfo/GetPrivateContents/" + table, new Dictionary<string, object>());
			if (LoggedInId == null)
				return NotLoggedIn();
			JsonData rows = new JsonData();
			rows.SetJsonType(JsonType.Array);
			foreach (Row row in TableRows(table))
			{
				if (row.Owner != LoggedInId)
					continue;
				JsonData item = new JsonData();
				foreach (KeyValuePair<string, string> column in row.Columns)
					item[column.Key] = Typed(column.Value);
				item["inDate"] = Typed(row.InDate);
				rows.Add(item);
			}
			JsonData body = new JsonData();
			body["rows"] = rows;
			return BackendReturnObject.Success(200, body);
		}

		static JsonData Typed(string value)
		{
			JsonData typed = new JsonData();
			typed["S"] = value;
			return typed;
		}

		// A signed POST: the token grant answers tokens; every other path is unknown.
		internal static BackendReturnObject Post(RequestArgument argument)
		{
			Dictionary<string, object> parameters = argument.parameterList ?? new Dictionary<string, object>();
			Record(argument.RequestUrl, parameters);
			if (argument.RequestUrl != URLS.TOKEN_GENERATE)
				return BackendReturnObject.Fail(404, "NotFoundException", "unknown path " + argument.RequestUrl);

			parameters.TryGetValue("grant_type", out object grantType);
			switch (grantType as string)
			{
				case "authorization_code":
					return IssueTokens();
				case "refresh_token":
					parameters.TryGetValue("refresh_token", out object refreshToken);
					parameters.TryGetValue("access_token", out object accessToken);
					if (refreshToken is string refresh && IssuedTokens.TryGetValue(refresh, out string issuedAccess) && Equals(issuedAccess, accessToken))
					{
						IssuedTokens.Remove(refresh);
						return IssueTokens();
					}
					return BackendReturnObject.Fail(401, "BadUnauthorizedException", "bad refresh_token");
				default:
					return BackendReturnObject.Fail(400, "BadParameterException", "bad grant_type");
			}
		}

		static BackendReturnObject IssueTokens()
		{
			string access = Guid.NewGuid().ToString("N");
			string refresh = Guid.NewGuid().ToString("N");
			IssuedTokens[refresh] = access;
			JsonData body = new JsonData();
			body["access_token"] = access;
			body["refresh_token"] = refresh;
			return BackendReturnObject.Success(200, body);
		}
	}
}

// Stand-in for UnityEngine.JsonUtility: FromJson builds a T and fills its public fields (and
// settable properties) whose names match the JSON keys exactly; other keys are ignored. The
// parsing is System.Text.Json's.
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
		{
			IncludeFields = true,
			PropertyNameCaseInsensitive = false
		};

		/// <summary>Null or empty text gives default(T), as in Unity; malformed text throws.</summary>
		public static T FromJson<T>(string json)
		{
			if (string.IsNullOrEmpty(json))
				return default(T);
			return JsonSerializer.Deserialize<T>(json, s_Options);
		}
	}
}

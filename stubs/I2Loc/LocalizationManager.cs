// Stand-in for I2 Localization (namespace I2.Loc): LocalizationManager holds the language code
// the game sets; EngineLoop.Resetting clears it.
namespace I2.Loc
{
	public static class LocalizationManager
	{
		static LocalizationManager()
		{
			UnityEngine.EngineLoop.Resetting += () => CurrentLanguageCode = string.Empty;
		}

		public static string CurrentLanguageCode { get; set; } = string.Empty;
	}
}

// Stand-in for the Google Play Games plugin's PlayGamesClientConfiguration and its Builder: the
// settings the platform is initialised with (only whether saved games are enabled).
namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public bool IsSavedGamesEnabled { get; private set; }

		public class Builder
		{
			bool savedGamesEnabled;

			public Builder EnableSavedGames()
			{
				savedGamesEnabled = true;
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration { IsSavedGamesEnabled = savedGamesEnabled };
			}
		}
	}
}

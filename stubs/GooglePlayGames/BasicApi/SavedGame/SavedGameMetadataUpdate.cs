// Stand-in for the Google Play Games plugin's SavedGameMetadataUpdate and its Builder: the game
// builds one for each commit; the saved-game client stand-in keeps no metadata, so it carries none.
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public struct SavedGameMetadataUpdate
	{
		public class Builder
		{
			public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
			{
				return this;
			}

			public Builder WithUpdatedDescription(string newDescription)
			{
				return this;
			}

			public SavedGameMetadataUpdate Build()
			{
				return new SavedGameMetadataUpdate();
			}
		}
	}
}

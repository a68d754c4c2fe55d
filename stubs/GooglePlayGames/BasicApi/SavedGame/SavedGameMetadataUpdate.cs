// Stand-in for the Google Play Games plugin's SavedGameMetadataUpdate and its Builder: the game
// builds one for each commit; the saved-game client stand-in keeps only the played time.
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public struct SavedGameMetadataUpdate
	{
		internal TimeSpan? UpdatedPlayedTime;

		public class Builder
		{
			TimeSpan? playedTime;

			public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
			{
				playedTime = newPlayedTime;
				return this;
			}

			public Builder WithUpdatedDescription(string newDescription)
			{
				return this;
			}

			public SavedGameMetadataUpdate Build()
			{
				return new SavedGameMetadataUpdate { UpdatedPlayedTime = playedTime };
			}
		}
	}
}

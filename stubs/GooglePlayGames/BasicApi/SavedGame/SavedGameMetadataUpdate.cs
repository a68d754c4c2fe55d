// Stand-in for the Google Play Games plugin's SavedGameMetadataUpdate and its Builder: the metadata
// changes a commit applies (null where a value is left as it was).
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public struct SavedGameMetadataUpdate
	{
		public string UpdatedDescription { get; private set; }
		public TimeSpan? UpdatedPlayedTime { get; private set; }

		public class Builder
		{
			string description;
			TimeSpan? playedTime;

			public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
			{
				playedTime = newPlayedTime;
				return this;
			}

			public Builder WithUpdatedDescription(string newDescription)
			{
				description = newDescription;
				return this;
			}

			public SavedGameMetadataUpdate Build()
			{
				return new SavedGameMetadataUpdate { UpdatedDescription = description, UpdatedPlayedTime = playedTime };
			}
		}
	}
}

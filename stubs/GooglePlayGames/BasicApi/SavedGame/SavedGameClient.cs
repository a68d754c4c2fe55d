// Stand-in for the Google Play Games plugin's saved-game client: saved games are kept in memory by
// name. Opening creates an empty one the first time; a commit stores the bytes and the played time
// and closes the game; reading needs an open game. Every call needs a signed-in player and answers
// at once.
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public class SavedGameClient : ISavedGameClient
	{
		readonly PlayGamesPlatform platform;

		public readonly Dictionary<string, StoredSavedGame> SavedGames = new Dictionary<string, StoredSavedGame>();

		internal SavedGameClient(PlayGamesPlatform platform)
		{
			this.platform = platform;
		}

		public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (!platform.localUser.authenticated)
			{
				callback(SavedGameRequestStatus.AuthenticationError, null);
				return;
			}
			if (string.IsNullOrEmpty(filename))
			{
				callback(SavedGameRequestStatus.BadInputError, null);
				return;
			}
			if (!SavedGames.TryGetValue(filename, out StoredSavedGame game))
			{
				game = new StoredSavedGame { Filename = filename };
				SavedGames[filename] = game;
			}
			game.IsOpen = true;
			callback(SavedGameRequestStatus.Success, game);
		}

		// The stored game behind metadata this client opened and has not closed, else null.
		StoredSavedGame OpenGame(ISavedGameMetadata metadata)
		{
			StoredSavedGame game = metadata as StoredSavedGame;
			if (game == null || !game.IsOpen || !SavedGames.TryGetValue(game.Filename, out StoredSavedGame stored) || stored != game)
				return null;
			return game;
		}

		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (!platform.localUser.authenticated)
			{
				callback(SavedGameRequestStatus.AuthenticationError, null);
				return;
			}
			StoredSavedGame game = OpenGame(metadata);
			if (game == null || updatedBinaryData == null)
			{
				callback(SavedGameRequestStatus.BadInputError, null);
				return;
			}
			game.Data = (byte[])updatedBinaryData.Clone();
			game.TotalTimePlayed = updateForMetadata.UpdatedPlayedTime ?? game.TotalTimePlayed;
			game.IsOpen = false;
			callback(SavedGameRequestStatus.Success, game);
		}

		public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			if (!platform.localUser.authenticated)
			{
				completedCallback(SavedGameRequestStatus.AuthenticationError, null);
				return;
			}
			StoredSavedGame game = OpenGame(metadata);
			if (game == null)
			{
				completedCallback(SavedGameRequestStatus.BadInputError, null);
				return;
			}
			completedCallback(SavedGameRequestStatus.Success, (byte[])game.Data.Clone());
		}
	}
}

// Stand-in for the Google Play Games plugin's ISavedGameMetadata: a saved game as the client hands
// it back. The game reads its played time and passes it on to the client.
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface ISavedGameMetadata
	{
		TimeSpan TotalTimePlayed { get; }
	}
}

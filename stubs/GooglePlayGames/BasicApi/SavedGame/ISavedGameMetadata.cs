// Stand-in for the Google Play Games plugin's ISavedGameMetadata: a saved game as the client hands
// it back. The game reads none of its properties, only passes it on to the client.
namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface ISavedGameMetadata
	{
	}
}

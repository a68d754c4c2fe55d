// Stand-in for the Google Play Games plugin's DataSource: where a saved game is read from. The
// in-memory store has a single copy, so every source reads it.
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork = 1
	}
}

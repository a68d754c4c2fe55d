// Stand-in for the Google Play Games plugin's ConflictResolutionStrategy. The in-memory store keeps a
// single copy of each saved game, so no conflict arises to resolve.
namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime = 2
	}
}

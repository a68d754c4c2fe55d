// Stand-in for the Google Play Games plugin's SavedGameRequestStatus: the outcome of a saved-game call.
namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus
	{
		Success = 1,
		AuthenticationError = -3,
		BadInputError = -4
	}
}

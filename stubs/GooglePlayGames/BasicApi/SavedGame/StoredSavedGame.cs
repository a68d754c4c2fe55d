// Stand-in for a saved game held by the Google Play Games service: its name, whether it is open,
// its played time and its bytes, kept in memory by the saved-game client stand-in.
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public class StoredSavedGame : ISavedGameMetadata
	{
		public bool IsOpen { get; internal set; }
		public string Filename { get; internal set; }
		public TimeSpan TotalTimePlayed { get; internal set; }
		public byte[] Data { get; internal set; } = new byte[0];
	}
}

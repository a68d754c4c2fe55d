// Stand-in for the Google Play Games plugin's local user: Authenticate signs the local player in at
// once and answers true.
using System;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback?.Invoke(true);
		}
	}
}

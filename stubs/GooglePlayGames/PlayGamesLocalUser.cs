// Stand-in for the Play Games plugin: the player signing in, accepted or refused as the host sets it (not the plugin's code).
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get; private set; }

		// The service answers after its own sign-in screen: on the next frame.
		public void Authenticate(Action<bool> callback)
		{
			EngineHost.NextFrame(() =>
			{
				if (!authenticated)
				{
					authenticated = PlayGamesPlatform.SignInAccepted;
					EngineHost.Print(authenticated ? "Play Games: signed in" : "Play Games: sign-in refused");
				}
				if (callback != null)
					callback(authenticated);
			});
		}
	}
}

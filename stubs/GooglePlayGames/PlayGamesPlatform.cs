// Stand-in for the Play Games plugin's platform, a sign-in service that cannot be had here.
// Activate makes an instance Social.Active; its local user signs in at once and SignOut signs out;
// ReportProgress marks an id done; LoadAchievements calls back with the done ones;
// ShowAchievementsUI prints them. In memory only.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		readonly LocalUser user = new LocalUser();
		readonly List<string> done = new List<string>();

		public static PlayGamesPlatform Activate()
		{
			PlayGamesPlatform platform = new PlayGamesPlatform();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser { get { return user; } }

		public void SignOut() { user.signedIn = false; }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (!done.Contains(achievementID)) done.Add(achievementID);
			Debug.Log("achievement reported " + achievementID);
			callback(true);
		}

		public void LoadAchievements(Action<IAchievement[]> callback)
		{
			callback(done.ConvertAll(id => (IAchievement)new Achievement(id)).ToArray());
		}

		public void ShowAchievementsUI() { Debug.Log("achievements done: " + string.Join(", ", done)); }

		class LocalUser : ILocalUser
		{
			internal bool signedIn;
			public bool authenticated { get { return signedIn; } }
			public void Authenticate(Action<bool> callback) { signedIn = true; callback(true); }
		}

		class Achievement : IAchievement
		{
			public Achievement(string id) { this.id = id; }
			public string id { get; private set; }
		}
	}
}

/*
 * Connects the game to Google Play Games through Unity's Social API. Start activates Play Games as
 * the active platform and keeps the first instance in gpg_instance. GSign and GPGSignIn
 * authenticate the user. ProcessAuthentication also sets the sign-in label in
 * runScript.gpgOutText. ShowAchievements unlocks tiers from menuScript's startCyg and
 * levelScript's maxLevel, then opens the achievements UI. UnlockAcheivement maps short keys to
 * platform ids, skips any id found in the cached cheevos list, and reports the rest at 100
 * percent.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class GPG : MonoBehaviour {

	public static GPG gpg_instance;
	/// <summary>
	/// Filled only by the ProcessLoadedAchievements callback, and null until a load has returned.
	/// </summary>
	IAchievement[] cheevos;
	
	private string cheev1 = "ACHIEVEMENT_ID_1";
	private string cheev2 = "ACHIEVEMENT_ID_2";
	private string cheev3 = "ACHIEVEMENT_ID_3";
	private string cheev4 = "ACHIEVEMENT_ID_4";
	private string cheev5 = "ACHIEVEMENT_ID_5";
	private string cheev6 = "ACHIEVEMENT_ID_6";
	private string cheev7 = "ACHIEVEMENT_ID_7";
	private string cheev8 = "ACHIEVEMENT_ID_8";
	
	public bool isNotSignIn = false;
	
	
	void Start () {
		// The first instance is kept, and later ones leave the static unchanged.
		if (gpg_instance == null) {
			gpg_instance = this;
		}
		GooglePlayGames.PlayGamesPlatform.Activate ();
		GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
	}
	
	public void GSign () {

		if(Social.localUser.authenticated == false) {
			Social.localUser.Authenticate(ProcessAuthentication);
		}
	}
	
	void ProcessAuthentication (bool success) {
		if (success == true) {
			Debug.Log("Authenticated, checking achievements");
			Social.LoadAchievements(ProcessLoadedAchievements);
			runScript.gpgOutText = "sign out of google play games";
		}
		else {
			Debug.Log("Failed to authenticate");
			isNotSignIn = true;
			runScript.gpgOutText = "sign in to google play games";
		}
	}
	
	void ProcessLoadedAchievements (IAchievement[] achievements) {

		cheevos = achievements;
	}
	
	void ShowAchievements () {
		if (Social.localUser.authenticated == true) {
		
		Social.LoadAchievements(ProcessLoadedAchievements);
		
		// The tiers are cumulative. For example, startCyg 120 falls into the 100 branch and
		// unlocks ripple_5, ripple_50 and ripple_100.
		if (menuScript.menuInstance.startCyg >= 210) {
			UnlockAcheivement ("ripple_5");
			UnlockAcheivement ("ripple_50");
			UnlockAcheivement ("ripple_100");
			UnlockAcheivement ("ripple_150");
			UnlockAcheivement ("ripple_210");
		}
		else if (menuScript.menuInstance.startCyg >= 150) {
			UnlockAcheivement ("ripple_5");
			UnlockAcheivement ("ripple_50");
			UnlockAcheivement ("ripple_100");
			UnlockAcheivement ("ripple_150");
		}
		else if (menuScript.menuInstance.startCyg >= 100) {
			UnlockAcheivement ("ripple_5");
			UnlockAcheivement ("ripple_50");
			UnlockAcheivement ("ripple_100");
		}
		else if (menuScript.menuInstance.startCyg >= 50) {
			UnlockAcheivement ("ripple_5");
			UnlockAcheivement ("ripple_50");
		}
		else if (menuScript.menuInstance.startCyg >= 5) {
			UnlockAcheivement ("ripple_5");
		}

		// For example, maxLevel 45 passes the 40 test and unlocks ripple_a and ripple_fc.
		if (levelScript.levelInstance.maxLevel > 60) {
			UnlockAcheivement ("ripple_a");
			UnlockAcheivement ("ripple_fc");
			UnlockAcheivement ("ripple_win");
		}
		else if (levelScript.levelInstance.maxLevel > 40) {
			UnlockAcheivement ("ripple_a");
			UnlockAcheivement ("ripple_fc");
		}
		else if (levelScript.levelInstance.maxLevel > 20) {
			UnlockAcheivement ("ripple_a");
		}
			

			
		Social.ShowAchievementsUI();
		}
	}
	
	/// <summary>
	/// A key that matches none of the branches passes through unchanged and is used as the id
	/// itself.
	/// </summary>
	public void UnlockAcheivement (string AchievementID) {
		
		if (AchievementID == "ripple_5") {
			AchievementID = cheev1;
		}
		else if (AchievementID == "ripple_50") {
			AchievementID = cheev2;
		}
		else if (AchievementID == "ripple_100") {
			AchievementID = cheev3;
		}
		else if (AchievementID == "ripple_150") {
			AchievementID = cheev4;
		}
		else if (AchievementID == "ripple_210") {
			AchievementID = cheev5;
		}
		else if (AchievementID == "ripple_a") {
			AchievementID = cheev6;
		}
		else if (AchievementID == "ripple_fc") {
			AchievementID = cheev7;
		}
		else if (AchievementID == "ripple_win") {
			AchievementID = cheev8;
		}
		
		if (Social.localUser.authenticated)
		{
			Social.LoadAchievements(ProcessLoadedAchievements);
			// Any id already in cheevos returns early without reporting. If cheevos is still null,
			// the progress is reported regardless.
			if (cheevos != null) {
				foreach (IAchievement cheev in cheevos) {
					if (cheev.id == AchievementID)
					{
						return;
					}
				}
			}
			Social.ReportProgress(AchievementID, 100.0f, HandleProgressReported);
		}
	}
	
	void HandleProgressReported (bool success) {

	}
	
	
	public void GPGSignIn()
	{
		if (Social.localUser.authenticated)
		{
			ShowAchievements();
		}
		else
		{
			// Unlike ProcessAuthentication, this callback does nothing on failure and leaves
			// isNotSignIn and the label unchanged.
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					ShowAchievements();
				}
			});
		}
		
	}
	
	public void GPGSignOut()
	{
		// The cast relies on Start having made PlayGamesPlatform the active Social platform.
		if (Social.localUser.authenticated)
		{
			((GooglePlayGames.PlayGamesPlatform) Social.Active).SignOut();
			isNotSignIn = true;
			runScript.gpgOutText = "sign in to google play games";
		}
	}
}

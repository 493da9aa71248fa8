/*
 * Wraps Google Play Games sign-in, sign-out, achievement and leaderboard screens, and score
 * reporting through Unity's Social API. Start activates the Play Games platform, so the Social
 * calls made by the other methods go to it only after Start has run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GoogleServices : MonoBehaviour
{
    public static GoogleServices instance;
	/// <summary>
	/// Keeps the first instance; a later copy leaves the static reference unchanged.
	/// </summary>
	void Awake() {
		// if the singleton hasn't been initialized yet
	if(instance == null){
		instance = this;
	}
	}

	void Start () {
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
	}

	public void LoginGPG(){
			Social.localUser.Authenticate((bool success) => {
			if (success) {
				Debug.Log("Success to login");
			} else {
				Debug.Log("Fail Login.");
			}
		});
	}

	//Logout GPG
	public void LogoutGPG(){
		PlayGamesPlatform.Instance.SignOut();
		Debug.Log("Log Out Success");
	}

	//Show GPG Achivements List
	public void ShowAchivements(){
		Social.ShowAchievementsUI();
		Debug.Log("AC Called");
		}

	//ShowLeaderboard
	public void ShowLeaderBoard(){
		Social.ShowLeaderboardUI();
		Debug.Log("LB Called");
		}

		public void LeaderBoard_HIGH_STAGE(){
		
		// A missing StageNumber key makes GetInt return 0, so 0 is reported.
		Social.ReportScore(PlayerPrefs.GetInt("StageNumber"),"YOUR_HIGH_STAGE_LEADERBOARD_ID", (bool success) =>{
			if(success == true){
				Debug.Log("Achivement Unlock");
			}else{
				Debug.Log("Failed Achivemnet");
			}
		});

	}

		
		public void LeaderBoard_HIGH_SCORE(){
			// The cast truncates, so a best score of 12.9 is reported as 12.
			Social.ReportScore((int)PlayerPrefs.GetFloat("BestScore"),"YOUR_HIGH_SCORE_LEADERBOARD_ID", (bool success) =>{
			if(success == true){
				Debug.Log("Achivement Unlock");
			}else{
				Debug.Log("Failed Achivemnet");
			}
		});
		
	}


}

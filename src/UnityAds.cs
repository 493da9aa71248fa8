/*
 * Shows a Unity rewarded video. Only if it plays to the end does it credit rewardCoin to the saved
 * coin total, set the doubled-coin and bullet-time rewards in PlayerPrefs, open the second menu
 * layer and refresh the shop. Skipped or failed ads only log.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class UnityAds : MonoBehaviour
{
	//Use UI prefab
	public	GameObject	Notice_Adsreward;
	public	Text			Notice_Adsreward_resultText;
	public float rewardCoin;

	//reward completed
	public Text HUD_NormalCoinText;
	public Text HUD_HighCoinText;


	public void ShowRewardedAd()
	{
		// If no rewarded ad is ready, nothing is shown and no result callback runs.
		if (Advertisement.IsReady ("rewardedVideo")) 
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}
	}



	private void HandleShowResult (ShowResult result)
	{
		switch (result) 
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");

			//main menu
			MenuControl.instance.MenuOpen_02();

			//normal coin display
			HUD_NormalCoinText.text = "(+ 20 Coin)";
			HUD_NormalCoinText.color = Color.red;

			//highest coin display
			HUD_HighCoinText.text = "(+ 60 Coin)";
			HUD_HighCoinText.color = Color.red;

			//reward get Coin
			float coin = PlayerPrefs.GetFloat("SaveCoin");
			// This is a read-add-write on the stored float: with 100 saved and rewardCoin 20, the
			// stored value becomes 120.
			coin += rewardCoin;
			PlayerPrefs.SetFloat ("SaveCoin", coin);

			//refresh shop
			ShopManager.instance.Refresh_Coin_Item();

			//Assign x2 function
			PlayerPrefs.SetInt ("Reward_CoinType", 2);
			// These are the same keys Reward_Manager writes; its Start sets them back to 1 and 0.
			PlayerPrefs.SetFloat ("Reward_Bullet_Time", 3f);

			//List text change.
			ShopManager.instance.Item01Level ();
			ShopManager.instance.Item03Level ();

			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
}

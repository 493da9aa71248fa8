/*
 * Signs in to Google Play Games: the first instance persists across scenes and later copies
 * destroy themselves, Start activates the Play Games platform as Unity's Social backend with debug
 * logging, then a coroutine signs in after 0.7 seconds. Other methods sign out or open the
 * achievements and leaderboard screens.
 */
using UnityEngine;
using System.Collections;

public class GPGS_Play : MonoBehaviour {

    public static GPGS_Play instance;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            // A copy loaded with the scene again goes; the first one stays signed in.
            Destroy(gameObject);
            // Returning stops the discarded copy from reaching DontDestroyOnLoad.
            return;
        }

        DontDestroyOnLoad(gameObject);
       
    }
    void Start ()
    {
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate();

        // Started by name, so the string must match the coroutine method's name.
        StartCoroutine("GoogleLogin");
    }

    public IEnumerator GoogleLogin()
    {
        yield return new WaitForSeconds(0.7f);
        LoginGPG();
    }

    public void LoginGPG()
    {
        // The callback only logs the result; nothing else here depends on whether sign-in
        // succeeded.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success == true)
                Debug.Log("Success to login");

            else
                Debug.Log("Fail Login.");
        });
    }

    public void LogoutGPG()
    {
        GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
        Debug.Log("Log Out Success");
    }

    public void ShowAchivements()
    {
        Social.ShowAchievementsUI();
        Debug.Log("AC Called");
    }

    public void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();
        Debug.Log("LB Called");
    }
}

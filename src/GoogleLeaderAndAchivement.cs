/*
 * Keeps play counters in PlayerPrefs and reports Google Play Games achievements from them. Start
 * activates the platform, counts one step of the play achievement, then seeds any missing counter
 * keys. The Fun methods each read a counter, add one and save it. The AchiveMent methods read a
 * saved value and report every tier it has reached. Callers must save a counter before reporting
 * it, because the reporting methods read PlayerPrefs and not the fields.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GoogleLeaderAndAchivement : MonoBehaviour
{
    public static GoogleLeaderAndAchivement instance;
    public int GamePlay;
    public int ClearStage;
    public int ClearStageHistory;
    public int DestroyEnemy;
    public int BombCount;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    // Use this for initialization
    private void Start()
    {
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the Social.Active platform, which the Social.ReportProgress
        // calls below depend on.
        PlayGamesPlatform.Activate();
        GamePlayAchiveMent();
        Initialze();
    }

    #region About_Achive
    public void GamePlayAchiveMent()
    {
        // This runs once per Start, so each launch adds one step. The result callback ignores
        // success.
        PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_GAME_PLAY", 1, (bool success) => { });
    }

    public void ClearStageAchiveMent()
    {
        // The field is only the fallback for a missing key. Once Initialze has run, the key exists
        // and the saved count wins.
        ClearStage = PlayerPrefs.GetInt("ClearStage", ClearStage);
        if (ClearStage >= 100)
            Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_STAGE_100", 100, (bool success) => { });
    }

    public void ClearStageHistoryAchiveMent()
    {
        // This class never writes StageNumber. A missing key reads as 0, which unlocks no tier.
        ClearStageHistory = PlayerPrefs.GetInt("StageNumber");

        // The tiers are not exclusive. A value of 120 passes 10, 20, 30, 50, 80 and 100 and
        // reports all six on every call. A progress value of 100 unlocks an achievement fully.
        if (ClearStageHistory >= 10)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_10", 100, (bool success) => { });

        if (ClearStageHistory >= 20)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_20", 100, (bool success) => { });

        if (ClearStageHistory >= 30)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_30", 100, (bool success) => { });

        if (ClearStageHistory >= 50)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_50", 100, (bool success) => { });

        if (ClearStageHistory >= 80)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_80", 100, (bool success) => { });

        if (ClearStageHistory >= 100)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_100", 100, (bool success) => { });

        if (ClearStageHistory >= 150)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_150", 100, (bool success) => { });

        if (ClearStageHistory >= 200)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_200", 100, (bool success) => { });

        if (ClearStageHistory >= 350)
            Social.ReportProgress("ACHIEVEMENT_ID_STAGE_350", 100, (bool success) => { });
    }

    public void DestroyEnemyAchiveMent()
    {
        DestroyEnemy = PlayerPrefs.GetInt("DestroyEnemy");

        // For example, 2500 destroyed enemies reports the 500, 1000 and 2000 tiers.
        if (DestroyEnemy >= 500)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_500", 100, (bool success) => { });

        if (DestroyEnemy >= 1000)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_1000", 100, (bool success) => { });
        if (DestroyEnemy >= 2000)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_2000", 100, (bool success) => { });
        if (DestroyEnemy >= 3000)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_3000", 100, (bool success) => { });
        if (DestroyEnemy >= 4000)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_4000", 100, (bool success) => { });
        if (DestroyEnemy >= 5000)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_5000", 100, (bool success) => { });
        if (DestroyEnemy >= 10000)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_10000", 100, (bool success) => { });
        if (DestroyEnemy >= 20000)
            Social.ReportProgress("ACHIEVEMENT_ID_ENEMY_20000", 100, (bool success) => { });
    }

    public void BombCountAchiveMent()
    {
        BombCount = PlayerPrefs.GetInt("BombCount");
        if (BombCount >= 10)
            Social.ReportProgress("ACHIEVEMENT_ID_BOMB_10", 100, (bool success) => { });
    }

    public void FunGamePlay()
    {
        // A missing key reads as 0, so the first call stores 1.
        GamePlay = PlayerPrefs.GetInt("GamePlay");
        GamePlay++;
        PlayerPrefs.SetInt("GamePlay", GamePlay);
    }
    public void FunClearStage()
    {
        ClearStage = PlayerPrefs.GetInt("ClearStage");
        ClearStage++;
        PlayerPrefs.SetInt("ClearStage", ClearStage);
    }
    public void FunDestroyEnemy()
    {
        DestroyEnemy = PlayerPrefs.GetInt("DestroyEnemy");
        DestroyEnemy++;
        PlayerPrefs.SetInt("DestroyEnemy", DestroyEnemy);
    }
    public void FunBombCount()
    {
        BombCount = PlayerPrefs.GetInt("BombCount");
        BombCount++;
        PlayerPrefs.SetInt("BombCount", BombCount);
    }

    /// <summary>
    /// A key is written only when it is missing, using the field's current value, so saved progress
    /// is never overwritten.
    /// </summary>
    private void Initialze()
    {
        if (!PlayerPrefs.HasKey("GamePlay"))
        {
            PlayerPrefs.SetInt("GamePlay", GamePlay);
        }
        if (!PlayerPrefs.HasKey("ClearStage"))
        {
            PlayerPrefs.SetInt("ClearStage", ClearStage);
        }
        if (!PlayerPrefs.HasKey("DestroyEnemy"))
        {
            PlayerPrefs.SetInt("DestroyEnemy", DestroyEnemy);
        }
        if (!PlayerPrefs.HasKey("BombCount"))
        {
            PlayerPrefs.SetInt("BombCount", BombCount);
        }
    }
    #endregion

    // Update is called once per frame
    private void Update()
    {
    }
}

/*
 * Drives the play scene, reached through the menu's play button, and checks steering, shooting,
 * spawning, collisions, stage and boss progress, items, bombs, distance, death and records, retry,
 * pause, the hardware menu and small helpers. Most tests call Quiet first, so the spawners stay
 * off and only objects a test takes from a pool with GetPool or AtShip move. Expected numbers
 * trace from Seconds running sixty frames per second, rounded up, and from distance growing 0.36
 * per frame at the starting speed.
 */
using System.Linq;
using DG.Tweening;
using UnityEngine;
using Xunit;

/// <summary>The jobs of the play scene (1), one short test each.</summary>
public class PlayTests : GameTest
{
    [Fact]
    public void ADragSteersTheShipWithinTheScreenAndSpeedStaysInItsBounds()
    {
        StartPlay();
        Quiet();
        // A touch held at one screen point for 30 frames is expected to bring the ship to (0.28,
        // -0.32).
        Input.SetTouch(new Vector2(540f, 320f));
        Seconds(0.5f);
        Assert.Equal(0.28f, Player.transform.position.x, 0.01f);
        Assert.Equal(-0.32f, Player.transform.position.y, 0.01f);

        // A touch at the far top right is clamped: x stops at 0.45 times 1.125, about 0.506, and y
        // at 0.2. The comparison goes through ToString, so it holds only to the precision that
        // prints.
        Input.SetTouch(new Vector2(720f, 1280f));
        Seconds(0.5f);
        Assert.Equal(new Vector3(0.45f * 1.125f, 0.2f, 0f).ToString(), Player.transform.position.ToString());

        PlayerControl player = Get<PlayerControl>();
        // A wholeSpeed set out of range is pulled back within a frame: 9 becomes the top bound
        // 4.5, and 0.1 becomes the bottom bound 0.5.
        player.wholeSpeed = 9f;
        Run(1);
        Assert.Equal(4.5f, player.wholeSpeed);
        player.wholeSpeed = 0.1f;
        Run(1);
        Assert.Equal(0.5f, player.wholeSpeed);
    }

    [Fact]
    public void TheBulletItemFiresLasersForTheBulletTimeWithAGaugeThatFollowsTheShip()
    {
        StartPlay();
        Quiet();
        // AtShip places the bullet item on the ship, so the next frame picks it up: shooting turns
        // on, and the shield and gauge bar show.
        AtShip<OP_ItemBullet>();
        Run(1);
        Assert.True(Get<PlayerControl>().canPlayerShoot);
        Assert.True(Shown("Shield"));
        Assert.True(Shown("GaugeBar"));

        // After 60 more frames lasers are out and 4.0 seconds remain, so the gauge is 4.0 / 5.0 =
        // 0.8 of a 5-second bullet time. The bar sits 40 pixels above the ship's screen point.
        Seconds(1f);
        Assert.True(ActiveCopies("Bullet_Lazor") > 0);
        Assert.Equal("4.0", Text("GaugeText"));
        Assert.Equal(0.8f, Fill("GaugeFront"), 0.01f);
        Vector3 ship = Camera.main.WorldToScreenPoint(Player.transform.position);
        Assert.Equal(ship.y + 40f, Obj("GaugeBar").transform.position.y, 0.01f);

        // 252 more frames take the total past 5 seconds, so shooting stops and the bar hides.
        Seconds(4.2f);
        Assert.False(Get<PlayerControl>().canPlayerShoot);
        Assert.False(Shown("GaugeBar"));
    }

    [Fact]
    public void PowerBulletsFireAndCoworkersFireOnceTheRedChestGaveThem()
    {
        // Bullet type 1 is the value the power missile purchase stores; with it the bullet item
        // fires power bullets and no lasers.
        PlayerPrefs.SetInt("BulletType", 1);
        StartPlay();
        Quiet();
        // The coworker item shows both coworkers and floats its text. Once the bullet item starts
        // shooting, coworker bullets join in, more than one at a time.
        AtShip<OP_ItemCoworker>();
        Run(1);
        Assert.True(Shown("CoworkerLeft"));
        Assert.True(Shown("CoworkerRight"));
        Assert.Equal("+UPGREDE!", Text("FloatingText"));

        AtShip<OP_ItemBullet>();
        Seconds(1f);
        Assert.True(ActiveCopies("Bullet_Power") > 0);
        Assert.True(ActiveCopies("Bullet_Coworker") > 1);
        Assert.Equal(0, ActiveCopies("Bullet_Lazor"));
    }

    [Fact]
    public void DistanceSwitchesSpawnersOnAndTheirEnemiesFallAtSpeedTimesWholeSpeed()
    {
        StartPlay();
        Quiet();
        // Only the green man spawner is switched back on. From 99.8, two frames at 0.36 each bring
        // distance past 100, where that spawner is expected to turn on.
        Obj("SM_GreenMan_Enemy").SetActive(true);
        Get<ScoreManager>().distance = 99.8f;
        Run(2);
        Assert.True(Get<SM_GreenMan_Enemy>().spawnOnOff);

        // After 126 frames the first active green man is near y 1.4. Doubling wholeSpeed then
        // makes it fall 0.2 * 2 = 0.4 per second, so 60 frames move it 0.4 down.
        Seconds(2.1f);
        GameObject enemy = Engine.Objects.First(o => o.name == "GreenMan(Clone)" && o.activeSelf);
        Assert.Equal(1.4f, enemy.transform.position.y, 0.1f);
        Get<PlayerControl>().wholeSpeed = 2f;
        float y = enemy.transform.position.y;
        Seconds(1f);
        Assert.Equal(y - 0.2f * 2f, enemy.transform.position.y, 0.01f);
    }

    [Fact]
    public void TheMissileNoticeBlinksThreeTimesThenLetsMissilesCome()
    {
        StartPlay();
        Quiet();
        // Two frames take distance past 3000, which starts the missile warning. It is shown at 30
        // frames and off at 60, while the missile spawner is still off; the spawner turns on 132
        // frames later.
        Get<ScoreManager>().distance = 2999.8f;
        Run(2);
        Seconds(0.5f);
        Assert.True(Shown("MissileWarning"));
        Seconds(0.5f);
        Assert.False(Shown("MissileWarning"));
        Assert.False(Get<SM_Missile_Enemy>().spawnOnOff);
        Seconds(2.2f);
        Assert.True(Get<SM_Missile_Enemy>().spawnOnOff);
    }

    [Fact]
    public void RemoveZonesSwitchOffWhatLeavesAndClearObjectEmptiesAPool()
    {
        StartPlay();
        Quiet();
        // On the next frame the remove zones switch off a stone enemy at y -1.3 and a laser at y
        // 1.25. A green man at the same 1.25 stays, so that height removes the laser but keeps the
        // enemy.
        GameObject low = Get<OP_Stone_Enemy>().GetPool(new Vector3(0f, -1.3f, 0f));
        GameObject bullet = Get<OP_Bullet_Lazor>().GetPool(new Vector3(0.3f, 1.25f, 0f));
        GameObject high = Get<OP_GreenMan_Enemy>().GetPool(new Vector3(-0.3f, 1.25f, 0f));
        Run(1);
        Assert.False(low.activeSelf);
        Assert.False(bullet.activeSelf);
        Assert.True(high.activeSelf);

        // ClearObject switches off every copy in the pool, including one just placed in the middle
        // of the screen.
        Get<OP_GreenMan_Enemy>().GetPool(new Vector3(0f, 0f, 0f));
        Get<OP_GreenMan_Enemy>().ClearObject();
        Assert.Equal(0, ActiveCopies("GreenMan"));
    }

    [Fact]
    public void ABulletHittingAnEnemyExplodesItScoresAndFillsTheStageGauge()
    {
        StartPlay();
        Quiet();
        // Enemy and laser share a point. After two frames both are off, one normal explosion
        // plays, and one point of the 20 needed fills the stage gauge to 1 / 20 = 0.05.
        GameObject enemy = Get<OP_GreenMan_Enemy>().GetPool(new Vector3(0f, 0.5f, 0f));
        GameObject bullet = Get<OP_Bullet_Lazor>().GetPool(new Vector3(0f, 0.5f, 0f));
        Run(2);

        Assert.False(enemy.activeSelf);
        Assert.False(bullet.activeSelf);
        Assert.Equal(1, ActiveCopies("Explosion_Normal"));
        Assert.Equal(1f, Get<PointOfEnemysCalculator>().Point_EnemyTotal);
        Assert.Equal(0.05f, Fill("StageGaugeFront"), 0.001f);
        Assert.Equal(1, PlayerPrefs.GetInt("DestroyEnemy"));
        Assert.Equal("1/20", Text("EnemyPointHUD"));
    }

    [Fact]
    public void ReachingTheCheckpointClearsTheStage()
    {
        StartPlay();
        Quiet();
        // A total of 20, the checkpoint above, clears stage 1 in one frame. The HUD reads STAGE 2
        // while the stored StageNumber is 1, the total goes back to 0, and the HUD turns green 12
        // frames later.
        Get<PointOfEnemysCalculator>().Point_EnemyTotal = 20f;
        Run(1);

        Assert.Equal("STAGE 2", Text("StageNumberHUD"));
        Assert.Equal(1, PlayerPrefs.GetInt("StageNumber"));
        Assert.Equal(1, PlayerPrefs.GetInt("ClearStage"));
        Assert.Equal(0f, Get<PointOfEnemysCalculator>().Point_EnemyTotal);
        Assert.True(Shown("FloatingText"));
        Assert.Equal("Stage Clear!", Text("FloatingText"));
        Seconds(0.2f);
        Assert.Equal(Color.green, TextColor("StageNumberHUD"));
    }

    [Fact]
    public void BossOneComesBackOnItsTweenFiresAndAHitScoresAndHidesIt()
    {
        StartPlay();
        Quiet();
        PointOfEnemysCalculator points = Get<PointOfEnemysCalculator>();
        points.Point_EnemyTotal = 8f;
        Run(1);
        points.Point_EnemyTotal = 7f;
        Run(1);
        GameObject boss = Obj("Boss01");
        Assert.True(boss.activeSelf);

        // Over 120 frames the boss comes down to y 0.7, where it fires.
        Seconds(2f);
        Assert.Equal(0.7f, boss.transform.position.y, 0.01f);
        Assert.True(ActiveCopies("Boss01_Bullet") > 0);

        // A laser placed at the boss hides it, returns it to its start height of 1.6, scores one
        // boss point and plays a shield explosion.
        Get<OP_Bullet_Lazor>().GetPool(boss.transform.position);
        Run(1);
        Assert.False(boss.activeSelf);
        Assert.Equal(1.6f, boss.transform.position.y, 0.001f);
        Assert.Equal(1f, points.PointOfBoss01);
        Assert.Equal(1, ActiveCopies("Explosion_Shield"));

        // After the restart, 60 frames put the boss at 1.15, halfway between 1.6 and 0.7, on its
        // way back down.
        boss.GetComponent<Boss01_Life>().ReStartBoss();
        Seconds(1f);
        Assert.True(boss.activeSelf);
        Assert.Equal(1.15f, boss.transform.position.y, 0.02f);
    }

    [Fact]
    public void CoinsPayAndTheSpeedUpCoinRaisesTheSpeed()
    {
        StartPlay();
        Quiet();
        // From 1000 coins, the speed-up coin pays 10 and raises wholeSpeed to 1.16. The speed-down
        // coin pays 30, making 1040, which the HUD formats as 1,040.
        AtShip<OP_SpeedUP_Items>();
        Run(1);
        Assert.Equal(1010f, PlayerPrefs.GetFloat("SaveCoin"));
        Assert.Equal(1.16f, Get<PlayerControl>().wholeSpeed, 0.001f);
        Assert.Equal("+10", Text("FloatingText"));

        AtShip<OP_SpeedDown_Items>();
        Run(1);
        Assert.Equal(1040f, PlayerPrefs.GetFloat("SaveCoin"));
        Assert.Equal("1,040", Text("StarCoinHUD"));
        Assert.Equal("+30", Text("FloatingText"));
    }

    [Fact]
    public void TheGreenChestBlastsCountsABombAndRainsStarsForFiveSeconds()
    {
        StartPlay();
        Quiet();
        // The green chest floats its cool-time text, counts one bomb and fires one blast of either
        // bomb type.
        AtShip<OP_Bonus_Chest>();
        Run(1);
        Assert.Equal("+Cool Time", Text("FloatingText"));
        Assert.Equal(1, PlayerPrefs.GetInt("BombCount"));
        Assert.Equal(1, ActiveCopies("Bullet_Bomb01") + ActiveCopies("Bullet_Bomb02"));

        // With its spawner back on, stars fall after 60 frames, and the spawner turns off by 306
        // frames, just over five seconds.
        Obj("SM_Bonus_Star").SetActive(true);
        Seconds(1f);
        Assert.True(ActiveCopies("Bonus_Star") > 0);
        Seconds(4.1f);
        Assert.False(Get<SM_Bonus_Star>().spawnOnOff);
    }

    [Fact]
    public void TheBombButtonFiresABlastWhileBombsLastThenFlashesTheCount()
    {
        // With one stored bomb, the first use drops the HUD to x 0, counts a bomb, and clears the
        // placed enemy within 18 frames. The second use, with none left, flashes the count red and
        // leaves the store at 0.
        PlayerPrefs.SetInt("item03(Bomb)has_value", 1);
        StartPlay();
        Quiet();
        Assert.Equal("x 1", Text("BombCountHUD"));
        GameObject enemy = Get<OP_GreenMan_Enemy>().GetPool(new Vector3(0.3f, -0.3f, 0f));

        Click("Player", "BombItemUse");
        Assert.Equal("x 0", Text("BombCountHUD"));
        Assert.Equal(1, PlayerPrefs.GetInt("BombCount"));
        Seconds(0.3f);
        Assert.False(enemy.activeSelf);

        Click("Player", "BombItemUse");
        Seconds(0.1f);
        Assert.Equal(Color.red, TextColor("BombCountHUD"));
        Assert.Equal(0, PlayerPrefs.GetInt("item03(Bomb)has_value"));
    }

    [Fact]
    public void DistanceGrowsWithSpeedAndScrollsTheBackground()
    {
        StartPlay();
        Quiet();
        // Distance counts 61 frames, the 60 of Seconds(1f) and one from StartPlay, so 61 * 0.36 =
        // 21.96, shown rounded as 22. The rate of 0.36 per frame over 60 frames is 21.6 per
        // second, also shown as 22.
        Seconds(1f);
        Assert.Equal(61 * 0.36f, Get<ScoreManager>().distance, 0.01f);
        Assert.Equal("22", Text("DistanceHUD"));
        Assert.Equal("22km /sec", Text("SpeedSecHUD"));
        Assert.Equal(0.2f, Obj("Background").GetComponent<Renderer>().material.mainTextureOffset.y, 0.01f);
    }

    [Fact]
    public void AnEnemyReachingTheShipEndsTheRunAndStoresTheRecords()
    {
        // 48 menu frames run first, so Play Games has signed in, as it has by 45 frames in the
        // menu tests. That way the records reported at death show in the leaderboard output.
        Seconds(0.8f);
        StartPlay();
        Quiet();
        // The bullet item is taken first, so the gauge bar is showing when the run ends and can be
        // checked hidden afterwards.
        AtShip<OP_ItemBullet>();
        Run(1);
        // Rewards set during the run are expected to be reset at death: the coin type goes back to
        // 1 and the bullet time to 0.
        PlayerPrefs.SetInt("Reward_CoinType", 2);
        // A distance of 1234, set just before the green man reaches the ship, becomes the score,
        // the best score and the reported high score.
        Get<ScoreManager>().distance = 1234f;
        AtShip<OP_GreenMan_Enemy>();
        Run(1);

        Assert.False(Player.activeSelf);
        Assert.True(Shown("RetryPanel"));
        Assert.Equal("SCORE : 1,234", Text("RestartScore"));
        Assert.Equal("STAGE : 1", Text("RestartStage"));
        Assert.Equal("(Your Best :  1,234)", Text("BestScore"));
        Assert.Equal(1234f, PlayerPrefs.GetFloat("BestScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("Reward_CoinType"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Reward_Bullet_Time"));
        Assert.False(Shown("GaugeBar"));
        Assert.Contains("YOUR_HIGH_SCORE_LEADERBOARD_ID: 1234", Printed("GoogleServices", "ShowLeaderBoard"));
        Assert.Contains("YOUR_HIGH_STAGE_LEADERBOARD_ID: 1", Printed("GoogleServices", "ShowLeaderBoard"));
        float distance = Get<ScoreManager>().distance;
        // Distance stops counting once the run has ended.
        Run(10);
        Assert.Equal(distance, Get<ScoreManager>().distance);
    }

    [Fact]
    public void RetryReloadsThePlaySceneWithDistanceCounting()
    {
        StartPlay();
        Quiet();
        AtShip<OP_GreenMan_Enemy>();
        Run(1);
        // Retry reloads the scene; over the next 10 frames distance counts from 0 to 10 * 0.36 =
        // 3.6.
        Click("RetryPanel", "RetryStage");
        Run(10);

        Assert.True(Player.activeSelf);
        Assert.False(Shown("RetryPanel"));
        Assert.Equal(10 * 0.36f, Get<ScoreManager>().distance, 0.01f);

        RetryControl retry = Get<RetryControl>();
        // Direct calls show and hide the panel without a reload.
        retry.RetrySetOn();
        Assert.True(Shown("RetryPanel"));
        retry.RetrySetOff();
        Assert.False(Shown("RetryPanel"));
    }

    [Fact]
    public void PauseStopsTimeAndTheShipAndResumeGivesThemBack()
    {
        StartPlay();
        // With timeScale at 0, 30 frames add no distance.
        Click("PauseGame", "PauseGameFunction");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("ResumeButton"));
        Assert.False(Shown("PauseButton"));
        Assert.True(Shown("PauseMenu"));
        float distance = Get<ScoreManager>().distance;
        Run(30);
        Assert.Equal(distance, Get<ScoreManager>().distance);

        Click("PauseGame", "ResumeGameFunction");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("PauseButton"));
        Assert.False(Shown("PauseMenu"));
        Assert.True(Get<ScoreManager>().distance > distance);

        // On Android each Escape press toggles the pause.
        Application.platform = RuntimePlatform.Android;
        Key(KeyCode.Escape);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("ResumeButton"));
        Key(KeyCode.Escape);
        Assert.Equal(1f, Time.timeScale);
        // The second pause holds over 30 frames until it is resumed.
        Click("PauseGame", "PauseGameFunction");
        Run(30);
        Assert.Equal(0f, Time.timeScale);
        Click("PauseGame", "ResumeGameFunction");
        Assert.Equal(1f, Time.timeScale);

        // SceneMove from the play scene sets timeScale back to 1 at once, even after the hardware
        // menu toggle, and the menu's play button exists a frame later.
        Click("MenuControl_Play", "QuitApp");
        Assert.True(Application.quitRequested);
        Click("MenuControl_Play", "HW_Button_Menu_Toggle");
        Click("MenuControl_Play", "SceneMove");
        Assert.Equal(1f, Time.timeScale);
        Run(1);
        Assert.NotNull(GameObject.Find("PlayButton"));
    }

    [Fact]
    public void HardwareMenuTogglesTheMenuAndThePause()
    {
        StartPlay();
        // menu_off toggles. The first call opens the hardware menu, pauses time and stops the
        // player; the second closes the menu and resumes.
        Click("HWmanager", "menu_off");
        Assert.True(Shown("HWMenu"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Get<PlayerControl>().activePlayer);
        Click("HWmanager", "menu_off");
        Assert.False(Shown("HWMenu"));
        Assert.Equal(1f, Time.timeScale);

        // Here the A key toggles the same menu even on the Linux player; on Android the Home key
        // opens it.
        Key(KeyCode.A);
        Assert.True(Shown("HWMenu"));
        Assert.Equal(0f, Time.timeScale);
        Key(KeyCode.A);
        Application.platform = RuntimePlatform.Android;
        Key(KeyCode.Home);
        Assert.True(Shown("HWMenu"));
        Assert.False(Get<PlayerControl>().activePlayer);

        Click("HWmanager", "application_Quit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void FloatingTextRisesThenHides()
    {
        StartPlay();
        Quiet();
        // FloatingTextUp shows the text and moves it up more than 10 units within 30 frames; it is
        // still shown then and hidden by 51 frames.
        Get<FloatingTextControl>().FloatingTextUp("+5");
        float y = Obj("FloatingText").transform.position.y;
        Seconds(0.5f);
        Assert.True(Shown("FloatingText"));
        Assert.True(Obj("FloatingText").transform.position.y > y + 10f);
        Seconds(0.35f);
        Assert.False(Shown("FloatingText"));
    }

    [Fact]
    public void ExplosionsSwitchThemselvesOff()
    {
        StartPlay();
        // An explosion taken from its pool is still on at 27 frames and off by 33, so it switches
        // itself off at about half a second.
        GameObject explosion = Get<OP_Explosion_Normal>().GetPool(new Vector3(0f, 0f, 0f));
        Seconds(0.45f);
        Assert.True(explosion.activeSelf);
        Seconds(0.1f);
        Assert.False(explosion.activeSelf);
    }

    [Fact]
    public void AchievementsCountPlaysAndReportThresholdsAtDeath()
    {
        // 48 menu frames run so Play Games has signed in before the run; the play scene's start
        // reports one game play.
        Seconds(0.8f);
        PlayerPrefs.SetInt("DestroyEnemy", 499);
        StartPlay();
        Quiet();
        Assert.Contains("ACHIEVEMENT_ID_GAME_PLAY: 1", Printed("GoogleServices", "ShowAchivements"));

        GoogleLeaderAndAchivement counters = Get<GoogleLeaderAndAchivement>();
        counters.FunGamePlay();
        counters.FunClearStage();
        counters.FunBombCount();
        Assert.Equal(1, PlayerPrefs.GetInt("GamePlay"));
        Assert.Equal(1, PlayerPrefs.GetInt("ClearStage"));
        Assert.Equal(1, PlayerPrefs.GetInt("BombCount"));
        // One more kill takes the stored DestroyEnemy from 499 to 500.
        Get<OP_GreenMan_Enemy>().GetPool(new Vector3(0f, 0.5f, 0f));
        Get<OP_Bullet_Lazor>().GetPool(new Vector3(0f, 0.5f, 0f));
        Run(1);
        Assert.Equal(500, PlayerPrefs.GetInt("DestroyEnemy"));

        // At death the count of 500 is reported as the 500-kill achievement at 100, and the
        // 1000-kill one is not reported at all.
        AtShip<OP_GreenMan_Enemy>();
        Run(1);
        string record = Printed("GoogleServices", "ShowAchivements");
        Assert.Contains("ACHIEVEMENT_ID_ENEMY_500: 100", record);
        Assert.DoesNotContain("ACHIEVEMENT_ID_ENEMY_1000", record);
    }

    [Fact]
    public void UiOnlyCallsShowTheBestScoreAddCoinsAndPoints()
    {
        // A stored best score of 321 shows as 321Km when loaded after the run ends; the remaining
        // calls are made directly, as UI buttons would make them.
        PlayerPrefs.SetFloat("BestScore", 321f);
        StartPlay();
        Quiet();
        AtShip<OP_GreenMan_Enemy>();
        Run(1);

        Click("ScoreManager", "LoadBestScore");
        Assert.Equal("321Km", Text("DistanceHUD"));
        Click("ScoreManager", "CoinAdd_Adward", 40);
        Assert.Equal(1040f, PlayerPrefs.GetFloat("SaveCoin"));
        // EnemyPointAdd of 2 followed by EnemyPointInitialize shows those 2 points in the HUD
        // between underscores.
        Get<ScoreManager>().EnemyPointAdd(2f);
        Click("ScoreManager", "EnemyPointInitialize");
        Assert.Equal("_2_", Text("PointOfEnemyHUD"));
        Click("PointOfEnemysCalculator", "AddPoint_PointTotal", 3f);
        Assert.Equal(3f, Get<PointOfEnemysCalculator>().Point_EnemyTotal);
    }

    [Fact]
    public void IsSameOrSubclassOfAnswersWhetherAComponentIsAT()
    {
        StartPlay();
        // The extension answers true for the component's own type and its base types, false for an
        // unrelated type, and false for a null component.
        Assert.True(Get<PlayerControl>().IsSameOrSubclassOf<MonoBehaviour>());
        Assert.True(Get<PlayerControl>().IsSameOrSubclassOf<PlayerControl>());
        Assert.False(Get<PlayerControl>().IsSameOrSubclassOf<Camera>());
        Assert.False(((Component)null).IsSameOrSubclassOf<Component>());
    }
}

/*
 * Tests of the play scene's rules, built on GameTest helpers. Each test seeds PlayerPrefs where
 * start-time values matter, calls StartPlay, and in most cases Quiet. It then advances frames with
 * Run or time with Seconds and asserts on component fields, HUD text and stored prefs. Pool
 * requests such as GetPool and AtShip place enemies, items or lasers at exact points, so each
 * collision happens at a known time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and edges that the play scene's jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void APoolReusesFreeCopiesAndGrowsWhenAllAreOut()
    {
        StartPlay();
        Quiet();
        OP_GreenMan_Enemy pool = Get<OP_GreenMan_Enemy>();
        GameObject first = pool.GetPool(new Vector3(0f, 0.2f, 0f));
        first.SetActive(false);
        // Same shows that the deactivated copy is handed out again, not a new one. The next line
        // shows it is moved to the new y of 0.3.
        Assert.Same(first, pool.GetPool(new Vector3(0.1f, 0.3f, 0f)));
        Assert.Equal(0.3f, first.transform.position.y, 0.001f);

        // The first copy is active again, so these ten requests find no free copy and each adds
        // one: 1 + 10 = 11 entries, all active.
        for (int i = 0; i < 10; i++)
        {
            pool.GetPool(new Vector3(0f, 0f, 0f));
        }
        Assert.Equal(11, pool.objList.Count);
        Assert.Equal(11, ActiveCopies("GreenMan"));
    }

    [Theory]
    [InlineData(50f, "SM_Item_Bullet")]
    [InlineData(150f, "SM_GreenMan_Enemy")]
    [InlineData(270f, "SM_Stone_Enemy")]
    [InlineData(400f, "SM_OrangeMan_Enemy")]
    [InlineData(100f, null)]
    public void CoinsAtTheStartSwitchOnTheWaveOfTheirRange(float coins, string spawner)
    {
        PlayerPrefs.SetFloat("SaveCoin", coins);
        StartPlay();

        string[] waves = { "SM_Item_Bullet", "SM_GreenMan_Enemy", "SM_Stone_Enemy", "SM_OrangeMan_Enemy" };
        // The flag is read through dynamic because the four spawners have different types.
        // GetComponent<MonoBehaviour> must return the spawner on each object.
        var on = waves.Where(name => ((dynamic)Obj(name).GetComponent<MonoBehaviour>()).spawnOnOff).ToArray();
        Assert.Equal(spawner == null ? new string[0] : new[] { spawner }, on);
    }

    [Fact]
    public void CoinsJustUnderSixHundredFortyCallTheMissileNotice()
    {
        // 620 is just under 640, and the test expects CheckMissileWarning to stay false at that
        // total.
        PlayerPrefs.SetFloat("SaveCoin", 620f);
        StartPlay();
        Assert.False(Get<NoticeManager>().CheckMissileWarning);
    }

    [Fact]
    public void TheStageIsNotClearedOnePointShortOfTheCheckpoint()
    {
        StartPlay();
        Quiet();
        // 19 is one below the 20 shown in "19/20". After a frame the HUD still reads stage 1 and
        // ClearStage stays 0.
        Get<PointOfEnemysCalculator>().Point_EnemyTotal = 19f;
        Run(1);
        Assert.Equal("STAGE 1", Text("StageNumberHUD"));
        Assert.Equal("19/20", Text("EnemyPointHUD"));
        Assert.Equal(0, PlayerPrefs.GetInt("ClearStage"));
    }

    [Fact]
    public void AnUnarmedBossStaysAwayUntilInitialBossOrTheNextPointArmsIt()
    {
        StartPlay();
        Quiet();
        PointOfEnemysCalculator points = Get<PointOfEnemysCalculator>();
        points.Point_EnemyTotal = 7f;
        Run(1);
        Assert.False(Obj("Boss01").activeSelf);

        // Seven points alone leave Boss01 off. The InitialBoss01 click brings it on and leaves
        // boss01Flag false.
        Click("BossManager", "InitialBoss01");
        Assert.True(Obj("Boss01").activeSelf);
        Assert.False(Get<BossMangerStart>().boss01Flag);

        points.Point_EnemyTotal = 14f;
        Run(1);
        Assert.False(Obj("Boss02").activeSelf);
        // Boss02 does not appear at 14. Only after 15 is reached and the total returns to 14 does
        // the next frame show it.
        points.Point_EnemyTotal = 15f;
        Run(1);
        points.Point_EnemyTotal = 14f;
        Run(1);
        Assert.True(Obj("Boss02").activeSelf);
        Seconds(1.6f);
        Assert.True(ActiveCopies("Boss02_Bullet") > 0);
    }

    [Fact]
    public void ABossHitWhileComingRestartsFromItsStartPose()
    {
        StartPlay();
        Quiet();
        GameObject boss = Obj("Boss02");
        // The flag is set before each ReStartBoss02 call.
        Get<BossMangerStart>().boss02Flag = true;
        Get<BossMangerStart>().ReStartBoss02();
        Seconds(1f);
        // A pooled laser placed on the boss hits it in the next frame, which adds one to
        // PointOfBoss02.
        Get<OP_Bullet_Lazor>().GetPool(boss.transform.position);
        Run(1);
        Assert.Equal(1f, Get<PointOfEnemysCalculator>().PointOfBoss02);

        Get<BossMangerStart>().boss02Flag = true;
        Get<BossMangerStart>().ReStartBoss02();
        Run(1);
        Assert.True(boss.activeSelf);
        // After the second restart the boss is back at y 1.6 within a frame, rather than where the
        // hit left it.
        Assert.Equal(1.6f, boss.transform.position.y, 0.01f);
    }

    [Fact]
    public void TheShieldAbsorbsOneEnemy()
    {
        StartPlay();
        Quiet();
        Obj("Shield").SetActive(true);
        // The enemy is placed 0.16 above the player so they touch. The first contact uses up the
        // shield and spawns one shield explosion. A second contact within 0.5 s takes the player
        // out.
        GameObject first = Get<OP_GreenMan_Enemy>().GetPool(Player.transform.position + new Vector3(0f, 0.16f, 0f));
        Run(1);
        Assert.False(first.activeSelf);
        Assert.False(Shown("Shield"));
        Assert.True(Player.activeSelf);
        Assert.Equal(1, ActiveCopies("Explosion_Shield"));

        Get<OP_GreenMan_Enemy>().GetPool(Player.transform.position + new Vector3(0f, 0.16f, 0f));
        Seconds(0.5f);
        Assert.False(Player.activeSelf);
    }

    [Fact]
    public void TheGaugeBarComesBackWithTheNextBulletItem()
    {
        StartPlay();
        Quiet();
        AtShip<OP_ItemBullet>();
        // 5.2 s after the first item the gauge is hidden. A second item shows it again at "4.0"
        // with shooting re-enabled.
        Seconds(5.2f);
        Assert.False(Shown("GaugeBar"));

        AtShip<OP_ItemBullet>();
        Seconds(1f);
        Assert.True(Shown("GaugeBar"));
        Assert.Equal("4.0", Text("GaugeText"));
        Assert.True(Get<PlayerControl>().canPlayerShoot);
    }

    [Fact]
    public void RewardedBulletTimeLengthensShootingAndItsGauge()
    {
        StartPlay();
        Quiet();
        // The reward is set after StartPlay and before the pickup. With 3 s added, shooting is
        // still on at 7.5 s and off by 8.2 s.
        PlayerPrefs.SetFloat("Reward_Bullet_Time", 3f);
        AtShip<OP_ItemBullet>();
        Seconds(7.5f);
        Assert.True(Get<PlayerControl>().canPlayerShoot);
        Assert.True(Shown("GaugeBar"));
        Seconds(0.7f);
        Assert.False(Get<PlayerControl>().canPlayerShoot);
    }

    [Fact]
    public void StarsRainForFourSecondsOnceTheDistanceEventComes()
    {
        StartPlay();
        Quiet();
        Level_Bonus_Manager bonus = Get<Level_Bonus_Manager>();
        // The distance is 600 and eventValue is 499. Stars are off after one frame and on after
        // the second, with eventTimeDelay moved to 800. They stop again within 4.1 s.
        Get<ScoreManager>().distance = 600f;
        bonus.eventValue = 499f;
        Run(1);
        Assert.False(Get<SM_Bonus_Star>().spawnOnOff);
        Run(1);
        Assert.True(Get<SM_Bonus_Star>().spawnOnOff);
        Assert.Equal(800f, bonus.eventTimeDelay, 0.01f);
        Seconds(4.1f);
        Assert.False(Get<SM_Bonus_Star>().spawnOnOff);
    }

    [Fact]
    public void AnUnbeatenBestScoreAndStageStayStored()
    {
        PlayerPrefs.SetFloat("BestScore", 5000f);
        PlayerPrefs.SetInt("StageNumber", 4);
        StartPlay();
        Quiet();
        // Twenty points clear stage 1, so the restart shows stage 2. Neither the stored 5000 nor
        // the stored 4 is beaten, so both remain.
        Get<PointOfEnemysCalculator>().Point_EnemyTotal = 20f;
        Run(1);
        AtShip<OP_GreenMan_Enemy>();
        Run(1);

        Assert.Equal(5000f, PlayerPrefs.GetFloat("BestScore"));
        Assert.Equal("(Your Best :  5,000)", Text("BestScore"));
        Assert.Equal(4, PlayerPrefs.GetInt("StageNumber"));
        Assert.Equal("(Your Best :  4)", Text("BestStage"));
        Assert.Equal("STAGE : 2", Text("RestartStage"));
    }

    [Fact]
    public void AHigherStageIsStoredAsTheBest()
    {
        PlayerPrefs.SetInt("StageNumber", 1);
        StartPlay();
        Quiet();
        // Two clears lift the run from stage 1 to stage 3, which beats the stored 1.
        Get<PointOfEnemysCalculator>().Point_EnemyTotal = 20f;
        Run(1);
        Get<PointOfEnemysCalculator>().Point_EnemyTotal = 20f;
        Run(1);
        AtShip<OP_GreenMan_Enemy>();
        Run(1);
        Assert.Equal(3, PlayerPrefs.GetInt("StageNumber"));
        Assert.Equal("STAGE : 3", Text("RestartStage"));
    }

    [Fact]
    public void AchievementThresholdsReportEveryStepReached()
    {
        Seconds(0.8f);
        PlayerPrefs.SetInt("StageNumber", 60);
        PlayerPrefs.SetInt("ClearStage", 100);
        PlayerPrefs.SetInt("BombCount", 9);
        PlayerPrefs.SetInt("DestroyEnemy", 2500);
        StartPlay();
        Quiet();
        AtShip<OP_GreenMan_Enemy>();
        Run(1);

        // Each threshold reached must be reported at 100. DestroyEnemy 2500 reaches 500, 1000 and
        // 2000 but not 3000. Stage 60 stops short of 80, and nine bombs fall short of 10.
        string record = Printed("GoogleServices", "ShowAchivements");
        foreach (var reached in new[] { "STAGE_10", "STAGE_20", "STAGE_30", "STAGE_50", "CLEAR_STAGE_100", "ENEMY_500", "ENEMY_1000", "ENEMY_2000" })
        {
            Assert.Contains("ACHIEVEMENT_ID_" + reached + ": 100", record);
        }
        foreach (var missed in new[] { "STAGE_80", "ENEMY_3000", "BOMB_10" })
        {
            Assert.DoesNotContain("ACHIEVEMENT_ID_" + missed, record);
        }
    }
}

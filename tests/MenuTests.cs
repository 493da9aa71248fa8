/*
 * Drives the menu scene from a fresh start with nothing stored, and checks each of its jobs
 * through clicks, keys and frames: music, scrolling and gauges, layered menus with the Android
 * back key, the shop's prices and coin checks, rewarded ads and reward buttons, Play Games
 * sign-in, muting, sharing, links, data reset and the moves to the play scene. The expected
 * numbers follow from stored coins starting at 1000, which the failed-ad test confirms. They also
 * follow from Seconds running sixty frames per second of play, rounded up, so Seconds(0.1f) is 6
 * frames and Seconds(1.5f) is 90.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The jobs of the menu scene (0), one short test each.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void MenuComesUpWithMusicScrollingGaugesAndRewardsReset()
    {
        PlayerPrefs.SetInt("Reward_CoinType", 2);
        // The coin type of 2 stored before these 90 frames is expected back at 1 by their end, so
        // the menu resets the rewards on its own start.
        Seconds(1.5f);

        Assert.True(Obj("BGM").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0.75f, Obj("IntroBackground").GetComponent<Renderer>().material.mainTextureOffset.y, 0.01f);
        Assert.Equal(0.5f, Fill("IntroWallTopGauge"), 0.01f);
        Click("IntroWallDown", "decrease", 0.25f);
        Assert.Equal(0.75f, Fill("IntroWallDownGauge"), 0.001f);
        Assert.Equal(1, PlayerPrefs.GetInt("Reward_CoinType"));
        // Get returns the component on the last object that has one, so this checks that the
        // static instance is the scene's own manager.
        Assert.Same(Get<Reward_Manager>(), Reward_Manager.instance);
    }

    [Fact]
    public void MusicIsKeptAcrossScenesAndTheNextCopyHandsOverItsClip()
    {
        // The music object lives on through the load, so two BGM objects exist: the older one
        // keeps playing and now holds the play scene's clip, and the newer copy stays silent.
        StartPlay();

        var music = Engine.Objects.Where(o => o.name == "BGM").Select(o => o.GetComponent<AudioSource>()).ToList();
        Assert.Equal(2, music.Count);
        Assert.True(music[0].isPlaying);
        Assert.Equal("bgm_play", music[0].clip.name);
        Assert.False(music[1].isPlaying);
    }

    [Fact]
    public void MenuLayersOpenAndTheBackKeyClosesTheTopOneOnAndroid()
    {
        // One frame runs first, so the menu's objects have had their first frame before anything
        // is clicked.
        Run(1);
        Click("MenuControl", "MenuOpen_01");
        Click("MenuControl", "MenuOpen_02");
        Assert.True(Shown("MenuLayer01"));
        Assert.True(Shown("AdsRewardNotice"));

        // The back key is only handled on Android, as the next test checks. Each Escape press
        // closes the topmost open layer, the notice first and then layer one, and with none open
        // it brings up the hardware menu.
        Application.platform = RuntimePlatform.Android;
        Key(KeyCode.Escape);
        Assert.False(Shown("AdsRewardNotice"));
        Assert.True(Shown("MenuLayer01"));
        Key(KeyCode.Escape);
        Assert.False(Shown("MenuLayer01"));
        Key(KeyCode.Escape);
        Assert.True(Shown("HWMenu"));
        Click("MenuControl", "HW_Button_Menu_Toggle");
        Assert.False(Shown("HWMenu"));

        Click("MenuControl", "QuitApp");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void TheBackKeyDoesNothingOffAndroid()
    {
        Run(1);
        Click("MenuControl", "MenuOpen_01");
        // This is the same layer as above, but on the Linux player that GameTest sets, Escape
        // leaves it open.
        Key(KeyCode.Escape);
        Assert.True(Shown("MenuLayer01"));
    }

    [Fact]
    public void SpaceShopPanelOpensAndCloses()
    {
        Run(1);
        Click("SpaceShop", "OpenSpaceShop");
        Assert.True(Shown("SpaceShopPanel"));
        Click("SpaceShop", "CloseSpaceShop");
        Assert.False(Shown("SpaceShopPanel"));
    }

    [Fact]
    public void ShopSellsBulletTimeAndBombsAndShowsThem()
    {
        Run(1);
        // From 1000 coins, the first missile costs 100 and a bomb 100, leaving 800. The missile
        // price then reads 300, and the bullet time reads 5.2 seconds, each missile purchase
        // adding 0.2 to a 5.0 base.
        Click("ShopManager", "Fuc_Item01_Missile_Purchase");
        Click("ShopManager", "Fuc_Item03_Bomb_Purchase");

        Assert.Equal("800", Text("YourStar"));
        Assert.Equal("300", Text("Item01Price"));
        Assert.Equal("+ 5.2 SEC", Text("Item01BulletTime"));
        Assert.Equal("(1 EA)", Text("Item03BombCount"));
        // The color is checked six frames later; a successful purchase is expected to turn the
        // coin text green.
        Seconds(0.1f);
        Assert.Equal(Color.green, TextColor("YourStar"));
    }

    [Fact]
    public void PowerMissileSwitchesTheBulletTypeAndGreysItsButton()
    {
        Run(1);
        // The power missile takes all 1000 starting coins, stores bullet type 1 and greys out its
        // button and both icons.
        Click("ShopManager", "Fuc_Item02_PowerMissile_Purchase");

        Assert.Equal(1, PlayerPrefs.GetInt("BulletType"));
        Assert.Equal("0", Text("YourStar"));
        Assert.False(Obj("Item02Button").GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.Equal(Color.gray, Obj("Item02Icon01").GetComponent<UnityEngine.UI.Image>().color);
        Assert.Equal(Color.gray, Obj("Item02Icon02").GetComponent<UnityEngine.UI.Image>().color);
    }

    [Fact]
    public void TooFewCoinsBuyNothingAndFlashTheCoinText()
    {
        // With 450 coins, the first missile costs 100 (350 left) and the second 300 (50 left). The
        // third would cost 500, so it is refused: 400 spent leaves the expected 50, and two
        // purchases give 5.4 seconds.
        PlayerPrefs.SetFloat("SaveCoin", 450f);
        Run(1);
        Click("ShopManager", "Fuc_Item01_Missile_Purchase");
        Click("ShopManager", "Fuc_Item01_Missile_Purchase");
        // Eighteen frames pass before the refused purchase, and the red flash is checked six
        // frames after it.
        Seconds(0.3f);
        Click("ShopManager", "Fuc_Item01_Missile_Purchase");
        Seconds(0.1f);

        Assert.Equal(Color.red, TextColor("YourStar"));
        Assert.Equal(50f, PlayerPrefs.GetFloat("SaveCoin"));
        Assert.Equal(5.4f, PlayerPrefs.GetFloat("BulletShutTime"), 3);
        Assert.Equal("500", Text("Item01Price"));
        // A 100-coin bomb is refused with only 50 coins, so no bomb is stored.
        Click("ShopManager", "Fuc_Item03_Bomb_Purchase");
        Assert.Equal(0, PlayerPrefs.GetInt("item03(Bomb)has_value"));
    }

    [Fact]
    public void ASixthBombIsRefusedAndFlashesTheBombCount()
    {
        Run(1);
        // Five bombs at 100 each use 500 of the 1000 coins; the sixth is refused although coins
        // remain, so five is the cap.
        for (int i = 0; i < 6; i++)
        {
            Click("ShopManager", "Fuc_Item03_Bomb_Purchase");
        }
        Seconds(0.1f);

        Assert.Equal(5, PlayerPrefs.GetInt("item03(Bomb)has_value"));
        Assert.Equal("500", Text("YourStar"));
        Assert.Equal(Color.red, TextColor("Item03BombCount"));
    }

    [Fact]
    public void AFinishedAdPaysCoinsDoublesPickupsAndOpensTheNotice()
    {
        Run(1);
        // Left at its default result, the ad is expected to finish: 60 coins are added to the
        // 1000, both rewards are set, and the notice opens as menu layer 2.
        Click("UnityAds", "ShowRewardedAd");

        Assert.Equal(1060f, PlayerPrefs.GetFloat("SaveCoin"));
        // The comma in 1,060 is the invariant culture's group separator, which GameTest sets.
        Assert.Equal("1,060", Text("YourStar"));
        Assert.Equal(2, PlayerPrefs.GetInt("Reward_CoinType"));
        Assert.Equal(3f, PlayerPrefs.GetFloat("Reward_Bullet_Time"));
        Assert.True(Shown("AdsRewardNotice"));
        Assert.Equal(2, Get<MenuControl>().MenuLayerCheck);
        Assert.Equal("(+ 20 Coin)", Text("NormalCoinText"));
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void ASkippedOrFailedAdGivesNothing(ShowResult result)
    {
        Run(1);
        // Advertisement.nextResult decides how the next ad ends; neither of these results pays
        // coins, sets the double coin type or opens the notice.
        Advertisement.nextResult = result;
        Click("UnityAds", "ShowRewardedAd");

        Assert.Equal(1000f, PlayerPrefs.GetFloat("SaveCoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("Reward_CoinType"));
        Assert.False(Shown("AdsRewardNotice"));
    }

    [Fact]
    public void RewardButtonsSetTheRewards()
    {
        Run(1);
        Click("RewardManager", "Reward_CoinType_X2");
        Click("RewardManager", "Reward_BulletTime");
        Assert.Equal(2, PlayerPrefs.GetInt("Reward_CoinType"));
        Assert.Equal(3f, PlayerPrefs.GetFloat("Reward_Bullet_Time"));
        Click("RewardManager", "Reward_CoinType_Normal");
        Assert.Equal(1, PlayerPrefs.GetInt("Reward_CoinType"));
    }

    [Fact]
    public void TheAdNoticeClosesOnAndroidKeysAndItsTweenRewindsAndPlays()
    {
        Run(1);
        Click("MenuControl", "MenuOpen_02");
        // After 15 frames the notice's tween has it between 55 and 65 high; the rewind sends it
        // back to 0 within the next 15 frames.
        Click("ActionRewind", "RewardAction_Play");
        Seconds(0.25f);
        Assert.InRange(Obj("AdsRewardNotice").transform.position.y, 55f, 65f);
        Click("ActionRewind", "RewardAction_Initialize");
        Seconds(0.25f);
        Assert.Equal(0f, Obj("AdsRewardNotice").transform.position.y);

        // Off Android the A key leaves the notice open; on Android the same key closes it.
        Key(KeyCode.A);
        Assert.True(Shown("AdsRewardNotice"));
        Application.platform = RuntimePlatform.Android;
        Key(KeyCode.A);
        Assert.False(Shown("AdsRewardNotice"));
    }

    [Fact]
    public void PlayGamesSignsInAfterStartAndSurvivesSceneLoads()
    {
        // At 30 frames Play Games has not signed in yet. By 45 frames it has, since the
        // leaderboard line no longer carries the not-signed-in mark. The GPGS and GoogleServices
        // objects both answer these calls.
        Seconds(0.5f);
        Click("GPGS", "ShowAchivements");
        Assert.Contains("achievements (not signed in)", screen.ToString());
        Seconds(0.25f);
        Click("GoogleServices", "ShowLeaderBoard");
        Assert.Contains("[Play Games] leaderboards\n", screen.ToString().Replace("\r", ""));

        // After the scene load both objects still answer. The play scene has already counted one
        // game play, which is listed even when signed out. Printed clears the captured screen
        // first, so each check sees only that click's output.
        StartPlay();
        Click("GPGS", "LogoutGPG");
        Assert.Equal("[Play Games] achievements (not signed in)\n  ACHIEVEMENT_ID_GAME_PLAY: 1", Printed("GPGS", "ShowAchivements"));
        Click("GoogleServices", "LoginGPG");
        Assert.StartsWith("[Play Games] achievements\n", Printed("GoogleServices", "ShowAchivements"));
        Click("GoogleServices", "LogoutGPG");
        Click("GPGS", "LoginGPG");
        Assert.Equal("[Play Games] leaderboards", Printed("GPGS", "ShowLeaderBoard"));
    }

    [Fact]
    public void MutingIsGlobalStoredAndRestoredAtTheNextStart()
    {
        Run(1);
        // AudioVolumeOn is expected to mute: volume 0, the off panel shown, and 1 stored.
        Click("AudioMute", "AudioVolumeOn");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Shown("AudioOffPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("isAudioMute"));

        // After going to the play scene and back to the menu, the off panel comes up again from
        // the stored value. AudioVolumeOff then restores volume 1 and stores 0.
        StartPlay();
        Click("MenuControl_Play", "SceneMove");
        Run(1);
        Assert.True(Shown("AudioOffPanel"));
        Click("AudioMute", "AudioVolumeOff");
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(Shown("AudioOffPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("isAudioMute"));
    }

    [Fact]
    public void SharingTakesTheShotThenShowsTheButton()
    {
        Run(1);
        // The screenshot line prints at once, but the share window waits. There is still no
        // screenshot button at 42 frames, and the window is open by 48.
        Click("Sharing", "_runShare");
        Assert.Contains("[share] screenshot taken", screen.ToString());
        Seconds(0.7f);
        Assert.False(Shown("ScreenshotButton"));
        Seconds(0.1f);
        Assert.True(Shown("ShareWindow"));

        // Closing the window brings back the screenshot button, which a separate call hides.
        Click("Sharing", "DOCloseShareWindow");
        Assert.False(Shown("ShareWindow"));
        Assert.True(Shown("ScreenshotButton"));
        Click("Sharing", "DoHideScreenShotIcon");
        Assert.False(Shown("ScreenshotButton"));

        // AddCoin takes an int; 25 added to 1000 shows as 1,025.
        Click("Sharing", "AddCoin", 25);
        Assert.Equal("1,025", Text("YourStar"));
        Click("ScreenshotText", "SetTextToDisplayOnTheScreenshot", "my best");
        Assert.Equal("my best", Text("ScreenshotText"));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Run(1);
        // Each click prints a browser line naming where it leads.
        Click("MoreGamesButton", "OnClicked");
        Click("WebButton", "WebURLMoveFunction");
        Assert.Contains("[browser] http://moregames.example/publisher", screen.ToString());
        Assert.Contains("[browser] http://naver.com/", screen.ToString());
    }

    [Fact]
    public void DataResetClearsEverythingStored()
    {
        Run(1);
        // PlayerPrefs.All being empty means every key is gone, including those the menu stored on
        // its own start.
        Click("DataResetButton", "DataReset");
        Assert.Empty(PlayerPrefs.All);
    }

    [Fact]
    public void PlayButtonLoadsThePlayScene()
    {
        // GameObject.Find sees only active objects, so null here means no active play button
        // remains after the load.
        StartPlay();
        Assert.True(Shown("Player"));
        Assert.Null(GameObject.Find("PlayButton"));
    }

    [Fact]
    public void SceneMoveWithAutoOptionMovesOnAfterItsWait()
    {
        SceneMove mover = Get<SceneMove>();
        // These are set before any frame has run. With a wait of 1 second, the play scene is not
        // there after 57 frames but is after 63.
        mover.autoOption = true;
        mover.waitTime = 1f;
        Seconds(0.95f);
        Assert.Null(GameObject.Find("Player"));
        Seconds(0.1f);
        Assert.NotNull(GameObject.Find("Player"));
    }
}

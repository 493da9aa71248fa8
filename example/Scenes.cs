/*
 * Builds each scene in code as Unity would load it from a scene file: objects, tags, colliders,
 * components and their inspector values. The Obj, Label, Picture and Body helpers create objects,
 * and Clip hands out one shared AudioClip per name. Boss, Prefab, Pool and Spawner build the
 * repeated parts of the play scene. Many objects are handed to several scripts, such as the reward
 * notice held by both MenuControl and UnityAds. AnimationClipEvent replays the one animation event
 * the explosion prefabs need.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TalroDor;
using TalroDor.SharingSystem;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes as Unity would load them from scene files: every object, component and inspector
/// value, built in code. Art and sounds are blank placeholders named after their field.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The array index is the build index: Menu is 0 and Play is 1, the numbers used by
    /// PlayButton's SceneName and MenuControl_Play's SceneNumber.
    /// </summary>
    public static readonly Action[] BuildList = { Menu, Play };

    static GameObject Obj(string name, GameObject parent = null, float x = 0f, float y = 0f, bool active = true)
    {
        var go = new GameObject(name);
        // The parent is set before the position, and a null parent leaves the object at the scene
        // root.
        go.transform.parent = parent == null ? null : parent.transform;
        // The position is set in world space with z always 0; only the camera moves off that
        // plane.
        go.transform.position = new Vector3(x, y, 0f);
        // The object is deactivated last, once parent and position are set; callers still add
        // components afterwards.
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent, bool active = true)
    {
        return Obj(name, parent, 0f, 0f, active).AddComponent<Text>();
    }

    static Image Picture(string name, GameObject parent, float fill = 1f)
    {
        Image image = Obj(name, parent).AddComponent<Image>();
        // A fill of 1 is a full gauge; only StageGaugeFront starts at 0.
        image.fillAmount = fill;
        return image;
    }

    /// <summary>
    /// The cache is static, so it outlives a scene: the play scene's SoundManager gets the same
    /// clip objects the menu's had.
    /// </summary>
    static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

    /// <summary>A sound asset: one object a name, as Unity loads each asset once.</summary>
    static AudioClip Clip(string name)
    {
        // The cache is keyed by name alone: the first request creates the clip, and later ones
        // return that same object.
        if (!clips.ContainsKey(name))
        {
            clips[name] = new AudioClip { name = name };
        }
        return clips[name];
    }

    static GameObject Body(string name, string tag, float width, float height, GameObject parent = null, float x = 0f, float y = 0f, bool active = true)
    {
        GameObject go = Obj(name, parent, x, y, active);
        go.tag = tag;
        // Every body gets a box collider of width by height. Objects built with Obj alone have
        // none, such as the coworkers and explosions.
        go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return go;
    }

    static Camera MainCamera()
    {
        GameObject go = Obj("Main Camera");
        // At z -10 the camera stands in front of the z 0 plane, and the MainCamera tag is what
        // Camera.main looks for in Unity.
        go.transform.position = new Vector3(0f, 0f, -10f);
        go.tag = "MainCamera";
        return go.AddComponent<Camera>();
    }

    static AudioSource Bgm(string clip)
    {
        GameObject go = Obj("BGM");
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = Clip(clip);
        source.volume = 0.8f;
        // BgmPlay is added after the source has its clip and its 0.8 volume.
        go.AddComponent<BgmPlay>();
        return source;
    }

    static AudioSource Sounds()
    {
        GameObject go = Obj("SoundManager");
        // The effects AudioSource shares the object with the sound manager and is returned so that
        // Menu can hand it to Audio_Mute.
        AudioSource source = go.AddComponent<AudioSource>();
        SoundManager_ExitSpace2016 s = go.AddComponent<SoundManager_ExitSpace2016>();
        s.coinGetSound_001 = Clip("coinGetSound_001");
        s.chestGetSound_001 = Clip("chestGetSound_001");
        s.bulletItemGetSound_001 = Clip("bulletItemGetSound_001");
        s.bulletFireSound_001 = Clip("bulletFireSound_001");
        s.bulletFireSound_002 = Clip("bulletFireSound_002");
        s.explosion_001 = Clip("explosion_001");
        s.explosion_002 = Clip("explosion_002");
        s.UI_Button_Click = Clip("UI_Button_Click");
        s.UI_Button_Block = Clip("UI_Button_Block");
        s.RewardGetSound001 = Clip("RewardGetSound001");
        s.EnemeyFireABullet = Clip("EnemeyFireABullet");
        return source;
    }

    /// <summary>Scene 0: the main menu.</summary>
    public static void Menu()
    {
        MainCamera();
        AudioSource bgm = Bgm("bgm_menu");
        AudioSource effects = Sounds();
        GameObject background = Obj("IntroBackground");
        background.AddComponent<Renderer>();
        // The menu background scrolls at 0.5; the play background uses 0.2.
        background.AddComponent<IntroBackGroundScroll>().scrollSpeed = 0.5f;
        Obj("GPGS").AddComponent<GPGS_Play>();
        Obj("GoogleServices").AddComponent<GoogleServices>();
        Obj("TextureContainer").AddComponent<TextureContainer>().texture = new Texture2D { name = "texture" };

        GameObject canvas = Obj("Canvas");
        EditGaugeIntroWallTop top = Obj("IntroWallTop", canvas).AddComponent<EditGaugeIntroWallTop>();
        // Each gauge fill is a child Picture of its wall; only the top wall gets a Timer, of 3.
        top.GaugeFront = Picture("IntroWallTopGauge", top.gameObject);
        top.Timer = 3f;
        EditGaugeIntroWallDown down = Obj("IntroWallDown", canvas).AddComponent<EditGaugeIntroWallDown>();
        down.GaugeFront = Picture("IntroWallDownGauge", down.gameObject);

        // Menu layers: layer 2 is the notice that a rewarded ad was paid, with its tween.
        MenuControl menu = Obj("MenuControl", canvas).AddComponent<MenuControl>();
        // All menu layers start inactive.
        menu.Defalut_HW_Menu = Obj("HWMenu", canvas, 0f, 0f, false);
        menu.Menu1_Layer01 = Obj("MenuLayer01", canvas, 0f, 0f, false);
        GameObject notice = Obj("AdsRewardNotice", canvas, 0f, 0f, false);
        menu.Menu2_Layer02 = notice;
        // The tween moves the notice from where it stands when it wakes, here the origin, to y 120
        // over 0.5 s; a quarter second in, it is at y 60. DOTween.Goto and Play find it by the id
        // AdsRewardAction.
        DOTweenAnimation noticeTween = notice.AddComponent<DOTweenAnimation>();
        noticeTween.id = "AdsRewardAction";
        noticeTween.endValue = new Vector3(0f, 120f, 0f);
        noticeTween.duration = 0.5f;
        // The notice is its own panel for this script.
        notice.AddComponent<HW_Notice_AdsReward>().thisPanel = notice;
        Obj("ActionRewind", canvas).AddComponent<ActionRewind>();

        SpaceShop spaceShop = Obj("SpaceShop", canvas).AddComponent<SpaceShop>();
        // The shop panel starts hidden, while its SpaceShop script sits on a separate, active
        // object.
        spaceShop.spaceshop = Obj("SpaceShopPanel", canvas, 0f, 0f, false);

        // The shop's items and prices on the menu page.
        GameObject items = Obj("ShopItems", canvas);
        ShopManager shop = Obj("ShopManager", canvas).AddComponent<ShopManager>();
        shop.initializeCoin = 1000f;
        shop.HUD_yourStar = Label("YourStar", items);
        // The yellow star count and the gray bomb count are the colours Program.Show prints beside
        // their text.
        shop.HUD_yourStar.color = Color.yellow;
        shop.HUD_item01_Missile_Purchase = Label("Item01Price", items);
        shop.HUD_item01_CurrentBulletTime = Label("Item01BulletTime", items);
        shop.HUD_item02_PowerMissile_Purchase = Label("Item02Price", items);
        shop.icon01 = Picture("Item02Icon01", items);
        shop.icon02 = Picture("Item02Icon02", items);
        shop.HUD_item03_Bomb_Purchase = Label("Item03Price", items);
        shop.HUD_item03_Bomb_Has_Value = Label("Item03BombCount", items);
        shop.HUD_item03_Bomb_Has_Value.color = Color.gray;
        ButtonDisableCheck buttons = Obj("ButtonDisableCheck", canvas).AddComponent<ButtonDisableCheck>();
        // The three buttons sit among the shop items but are handed to ButtonDisableCheck, not to
        // ShopManager.
        buttons.item02Button = Obj("Item02Button", items).AddComponent<Button>();
        buttons.item03Button = Obj("Item03Button", items).AddComponent<Button>();
        buttons.item04Button = Obj("Item04Button", items).AddComponent<Button>();

        UnityAds ads = Obj("UnityAds", canvas).AddComponent<UnityAds>();
        // UnityAds gets the same notice object as Menu2_Layer02. Its result label is a child of
        // that notice, so the label is hidden whenever the notice is.
        ads.Notice_Adsreward = notice;
        ads.Notice_Adsreward_resultText = Label("AdsRewardResult", notice);
        // An ad reward is worth 60, against the shop's initializeCoin of 1000.
        ads.rewardCoin = 60f;
        ads.HUD_NormalCoinText = Label("NormalCoinText", items);
        ads.HUD_HighCoinText = Label("HighCoinText", items);
        Obj("RewardManager", canvas).AddComponent<Reward_Manager>();

        Audio_Mute mute = Obj("AudioMute", canvas).AddComponent<Audio_Mute>();
        // Audio_Mute gets the two sources built above: the SoundManager's source for effects and
        // the BGM source.
        mute.EffectAudio = effects;
        mute.BgmPlay = bgm;
        mute.AudioOFFpanel = Obj("AudioOffPanel", canvas, 0f, 0f, false);

        VSSHARE share = Obj("ShareSystem", canvas).AddComponent<VSSHARE>();
        share.screenshotButton = Obj("ScreenshotButton", canvas, 0f, 0f, false);
        // ShareWindow is a child of the screenshot button, so hiding the button also hides the
        // window, even though the window itself is active. VSSHARE's static methods reach both
        // through the instance kept in its Awake.
        share.shareWindow = Obj("ShareWindow", share.screenshotButton);
        Obj("Sharing", canvas).AddComponent<GameSharing>();
        GameObject shotText = Obj("ScreenshotText", canvas);
        shotText.AddComponent<Text>();
        // The screenshot text object carries both a Text and TextToDisplayOnTheScreenshot.
        shotText.AddComponent<TextToDisplayOnTheScreenshot>();

        Obj("MoreGamesButton", canvas).AddComponent<OpenMoreGames>();
        Obj("WebButton", canvas).AddComponent<WebURLMove>();
        Obj("DataResetButton", canvas).AddComponent<dataReset>();
        // SceneName 1 is the Play scene's index in BuildList.
        Obj("PlayButton", canvas).AddComponent<SceneMove>().SceneName = 1;
    }

    /// <summary>An inactive prefab that a pool copies: its script, a box and its tag.</summary>
    static GameObject Prefab<T>(string name, string tag, float width, float height) where T : MonoBehaviour, new()
    {
        // Prefabs sit inactive at the root and at the origin, so the prefab itself is never active
        // in play.
        GameObject go = Body(name, tag, width, height, null, 0f, 0f, false);
        go.AddComponent<T>();
        return go;
    }

    static GameObject Explosion(string name)
    {
        // Explosions are built with Obj, not Body, so no tag is set here and they have no
        // collider.
        GameObject go = Obj(name, null, 0f, 0f, false);
        go.AddComponent<Explosion_effect>();
        AnimationClipEvent clip = go.AddComponent<AnimationClipEvent>();
        // DisableExplosion is sent once the object has been updated for 0.5 s. The timer then
        // restarts, so it fires again every 0.5 s while the object stays active.
        clip.time = 0.5f;
        clip.function = "DisableExplosion";
        return go;
    }

    static GameObject Boss<TLife, TShooter>(string name, string tweenId, float x) where TLife : MonoBehaviour, new() where TShooter : MonoBehaviour, new()
    {
        // Bosses start inactive at y 1.6 with a 0.3 by 0.2 box tagged enemy.
        GameObject boss = Body(name, "enemy", 0.3f, 0.2f, null, x, 1.6f, false);
        DOTweenAnimation tween = boss.AddComponent<DOTweenAnimation>();
        tween.id = tweenId;
        // The tween keeps x and moves y from 1.6 to 0.7 over 2 s: Boss01, at x -0.2, is at (-0.2,
        // 1.15) after one second.
        tween.endValue = new Vector3(x, 0.7f, 0f);
        tween.duration = 2f;
        boss.AddComponent<TLife>();
        boss.AddComponent<TShooter>();
        return boss;
    }

    /// <summary>Scene 1: play.</summary>
    public static void Play()
    {
        // The camera is kept for FollowGaugeBar and FloatingTextControl, which both get it along
        // with the ship.
        Camera camera = MainCamera();
        // The play scene discards the two returned sources; it has no Audio_Mute.
        Bgm("bgm_play");
        Sounds();
        GameObject background = Obj("Background");
        background.AddComponent<Renderer>();
        background.AddComponent<BackGroundScroll>().scrollSpeed = 0.2f;

        // The ship, its two coworkers and its shield.
        GameObject ship = Body("Player", "player", 0.08f, 0.1f, null, 0f, -0.6f);
        PlayerControl player = ship.AddComponent<PlayerControl>();
        // The ship's delay is 0.15; the coworkers' delay is 0.3.
        player.delayTime = 0.15f;
        ship.AddComponent<Touch>();
        // The shield is a child at the ship's own position with a larger 0.22 by 0.24 box, also
        // tagged player, and it starts inactive.
        player.shield = Body("Shield", "player", 0.22f, 0.24f, ship, 0f, -0.6f, false);
        player.shield.AddComponent<Shield_Defense>();
        // These are world positions: the coworkers sit 0.12 to each side of the ship and 0.04
        // below it, and they have no collider.
        player.CoworkerLeft = Obj("CoworkerLeft", ship, -0.12f, -0.64f, false);
        player.CoworkerLeft.AddComponent<Shooting_Bullet_Coworker>().delayTime = 0.3f;
        player.CoworkerRight = Obj("CoworkerRight", ship, 0.12f, -0.64f, false);
        player.CoworkerRight.AddComponent<Shooting_Bullet_Coworker>().delayTime = 0.3f;

        // Bosses come back on their tweens; their shooters fire from where they stand.
        GameObject boss01 = Boss<Boss01_Life, SM_01_Boss>("Boss01", "Boss01Action", -0.2f);
        // boss points back at the object that holds the script.
        boss01.GetComponent<Boss01_Life>().boss = boss01;
        // DoTweenID must equal the tween id given to Boss, and the manager's ids below must match
        // too. DOTween finds tweens by id, and an id with no tween does nothing.
        boss01.GetComponent<Boss01_Life>().DoTweenID = "Boss01Action";
        boss01.GetComponent<Boss01_Life>().restartBoss = true;
        // Both boss shooters use a delay of 1.5.
        boss01.GetComponent<SM_01_Boss>().delayTime = 1.5f;
        GameObject boss02 = Boss<Boss02_Life, SM_02_Boss>("Boss02", "Boss02Action", 0.2f);
        boss02.GetComponent<Boss02_Life>().boss = boss02;
        boss02.GetComponent<Boss02_Life>().DoTweenID = "Boss02Action";
        boss02.GetComponent<Boss02_Life>().restartBoss = true;
        boss02.GetComponent<SM_02_Boss>().delayTime = 1.5f;
        // BossMangerStart holds each boss together with the id of its tween.
        BossMangerStart bosses = Obj("BossManager").AddComponent<BossMangerStart>();
        bosses.boss01 = boss01;
        bosses.boss01DOTweenID = "Boss01Action";
        bosses.boss02 = boss02;
        bosses.boss02DOTweenID = "Boss02Action";

        // Prefabs, and the pools that copy them.
        GameObject laser = Prefab<Bullet_Lazor_Move>("Bullet_Lazor", "bullet", 0.03f, 0.06f);
        // Laser, power and coworker bullets all move at 3.
        laser.GetComponent<Bullet_Lazor_Move>().moveSpeed = 3f;
        GameObject power = Prefab<Bullet_Power_Move>("Bullet_Power", "bullet", 0.05f, 0.08f);
        power.GetComponent<Bullet_Power_Move>().moveSpeed = 3f;
        GameObject coworkerBullet = Prefab<Bullet_CoworkerMove>("Bullet_Coworker", "bullet", 0.03f, 0.06f);
        coworkerBullet.GetComponent<Bullet_CoworkerMove>().moveSpeed = 3f;
        // Both bombs have wide 1.2 boxes: Bomb01 is 0.3 tall at speed 1.5, and Bomb02 is 0.4 tall
        // at 1.2.
        GameObject bomb01 = Prefab<Bullet_BombItem>("Bullet_Bomb01", "bullet", 1.2f, 0.3f);
        bomb01.GetComponent<Bullet_BombItem>().moveSpeed = 1.5f;
        GameObject bomb02 = Prefab<Bullet_BombItem>("Bullet_Bomb02", "bullet", 1.2f, 0.4f);
        bomb02.GetComponent<Bullet_BombItem>().moveSpeed = 1.2f;
        GameObject star = Prefab<MoveCotrol_SpeedUP_Item>("Bonus_Star", "Untagged", 0.1f, 0.1f);
        // The star reuses the speed-up item's script with speedUpCheck off; SpeedUp_Coin below
        // gets the same script left at its default.
        star.GetComponent<MoveCotrol_SpeedUP_Item>().speedUpCheck = false;
        // The stone prefab is kept in a variable because two pools copy it.
        GameObject stone = Prefab<Enemy_LZStone_MoveControl1>("Stone", "enemy", 0.1f, 0.1f);
        // The floating-text prefab is a bare inactive object with a Text and no collider.
        GameObject floating = Obj("FloatingText_Player", null, 0f, 0f, false);
        floating.AddComponent<Text>();

        // Each Pool call makes its own object named after the pool class, and obj is the prefab
        // that pool copies.
        Pool<OP_Bullet_Lazor>().obj = laser;
        Pool<OP_Bullet_Power>().obj = power;
        Pool<OP_Bullet_Coworker>().obj = coworkerBullet;
        Pool<OP_Bullet_Bomb01>().obj = bomb01;
        Pool<OP_Bullet_Bomb02>().obj = bomb02;
        Pool<OP_Explosion_Normal>().obj = Explosion("Explosion_Normal");
        Pool<OP_Explosion_Shield>().obj = Explosion("Explosion_Shield");
        Pool<OP_FloatingText_Player>().obj = floating;
        Pool<OP_01_Boss>().obj = Prefab<Enemy_01Boss_Bullet_MoveControl>("Boss01_Bullet", "enemy", 0.04f, 0.06f);
        Pool<OP_02_Boss>().obj = Prefab<Enemy_02Boss_Bullet_MoveControl>("Boss02_Bullet", "enemy", 0.04f, 0.06f);
        Pool<OP_GreenMan_Enemy>().obj = Prefab<Enemy_GreenMan_MoveControl>("GreenMan", "enemy", 0.1f, 0.1f);
        Pool<OP_OrangeMan_Enemy>().obj = Prefab<Enemy_OrangeMan_MoveControl>("OrangeMan", "enemy", 0.1f, 0.1f);
        Pool<OP_PencilMan_Enemy>().obj = Prefab<Enemy_PencelMan_MoveControl>("PencilMan", "enemy", 0.06f, 0.14f);
        Pool<OP_Missile_Enemy>().obj = Prefab<Enemy_Missile_MoveControl>("Missile", "enemy", 0.05f, 0.12f);
        Pool<OP_SpaceDebris_Enemy>().obj = Prefab<Enemy_Space_debris_MoveControl>("SpaceDebris", "enemy", 0.12f, 0.1f);
        Pool<OP_ThreeLight_Enemy>().obj = Prefab<Enemy_Three_Light_MoveControl>("ThreeLight", "enemy", 0.12f, 0.08f);
        Pool<OP_Stone_Enemy>().obj = stone;
        // Objpool_Manager copies the same stone object as OP_Stone_Enemy.
        Pool<Objpool_Manager>().obj = stone;
        // Item and bonus prefabs are Untagged, unlike the bullets and enemies.
        Pool<OP_ItemBullet>().obj = Prefab<Item_Bullet_Lazor>("Item_Bullet", "Untagged", 0.1f, 0.1f);
        Pool<OP_ItemCoworker>().obj = Prefab<MoveCotrol_Chest_Red>("Chest_Red", "Untagged", 0.1f, 0.1f);
        Pool<OP_Bonus_Chest>().obj = Prefab<MoveCotrol_Chest_Green>("Chest_Green", "Untagged", 0.1f, 0.1f);
        Pool<OP_Bonus_Star>().obj = star;
        Pool<OP_SpeedUP_Items>().obj = Prefab<MoveCotrol_SpeedUP_Item>("SpeedUp_Coin", "Untagged", 0.08f, 0.08f);
        Pool<OP_SpeedDown_Items>().obj = Prefab<MoveCotrol_SpeedDown_Item>("SpeedDown_Coin", "Untagged", 0.08f, 0.08f);

        // Spawners: those that Level_Enemy_Manager, Enemy_Checking or NoticeManager switch on start off.
        Spawner<SM_Item_Bullet>(6f, false);
        Spawner<SM_GreenMan_Enemy>(2f, false);
        Spawner<SM_Stone_Enemy>(3f, false);
        Spawner<SM_OrangeMan_Enemy>(3f, false);
        Spawner<SM_ThreeLight_Enemy>(3f, false);
        Spawner<SM_PencilMan_Enemy>(3f, false);
        Spawner<SM_SpaceDebris_Enemy>(3f, false);
        Spawner<SM_Missile_Enemy>(2f, false);
        // The bonus star spawner has the shortest delay, 0.2.
        Spawner<SM_Bonus_Star>(0.2f, false);
        // From here on, the spawners start on.
        Spawner<SM_SpeedUpItems>(3f, true);
        Spawner<SM_SpeedDownItems>(5f, true);
        Spawner<SM_Bonus_Chest>(12f, true);
        Spawner<SM_Item_Coworker>(15f, true);
        // SM_Enemy_Stone starts on while SM_Stone_Enemy above starts off; each is a separate
        // object named after its class.
        Spawner<SM_Enemy_Stone>(4f, true);
        Spawner<Item_SpawnManager>(6f, true);

        // The bottom zone is a 3 by 0.4 band at y -1.4, below the ship at -0.6. The bullet zone is
        // a 3 by 0.2 band at y 1.3, above where the bosses stop at 0.7.
        Body("RemoveZone_Bottom", "Untagged", 3f, 0.4f, null, 0f, -1.4f).AddComponent<RemoveZone_Bottom>();
        Body("RemoveZoneBullets", "Untagged", 3f, 0.2f, null, 0f, 1.3f).AddComponent<RemoveZoneBullets>();

        // Managers.
        GameObject canvas = Obj("Canvas");
        ScoreManager score = Obj("ScoreManager").AddComponent<ScoreManager>();
        score.StarCoinHUD = Label("StarCoinHUD", canvas);
        score.distanceHUD = Label("DistanceHUD", canvas);
        score.SpeedSec = Label("SpeedSecHUD", canvas);
        score.HUD_pointOfEnemy = Label("PointOfEnemyHUD", canvas);
        score.HUD_bm_item03_Bomb = Label("BombCountHUD", canvas);
        // The retry panel starts hidden and is its own thisPanel; the four score labels inside it
        // are hidden along with it.
        GameObject retry = Obj("RetryPanel", canvas, 0f, 0f, false);
        retry.AddComponent<RetryControl>().thisPanel = retry;
        score.Restart_Score = Label("RestartScore", retry);
        score.Restart_StageLevel = Label("RestartStage", retry);
        score.HUD_bestScore = Label("BestScore", retry);
        score.HUD_Retry_BestStage = Label("BestStage", retry);
        // PlayerControl holds the same retry panel as RetryControl, and its PlayerGaugear is a
        // plain label on the canvas.
        player.RetryPanel = retry;
        player.PlayerGaugear = Label("PlayerGauge", canvas);

        LevelManager level = Obj("LevelManager").AddComponent<LevelManager>();
        level.isLevelCheckPoint = 20f;
        level.HUD_OBJ_StageNumber = Obj("StageNumber", canvas);
        // The stage number label is a child of StageNumber, so switching that object off hides the
        // label too.
        level.HUD_TopBarStageNumber = Label("StageNumberHUD", level.HUD_OBJ_StageNumber);
        level.HUD_Middle_EnemyPoint = Label("EnemyPointHUD", canvas);
        Obj("PointOfEnemysCalculator").AddComponent<PointOfEnemysCalculator>();
        Stage_Gauge stageGauge = Obj("StageGauge", canvas).AddComponent<Stage_Gauge>();
        // The stage gauge is the only gauge built empty, with fill 0.
        stageGauge.GaugeFront = Picture("StageGaugeFront", stageGauge.gameObject, 0f);
        Obj("Level_Enemy_Manager").AddComponent<Level_Enemy_Manager>();
        Level_Bonus_Manager bonus = Obj("Level_Bonus_Manager").AddComponent<Level_Bonus_Manager>();
        // Level_Bonus_Manager starts with spawning on, and LevelManager's isLevelCheckPoint is 20.
        bonus.spawnOnOff = true;
        Obj("Enemy_Checking").AddComponent<Enemy_Checking>();
        NoticeManager notice = Obj("NoticeManager").AddComponent<NoticeManager>();
        notice.CheckMissileWarning = true;
        // The missile warning starts inactive, and NoticeManager keeps the label's object, not the
        // Text.
        notice.MissileWarning = Label("MissileWarning", canvas, false).gameObject;
        GameObject google = Obj("GoogleServices");
        google.AddComponent<GoogleServices>();
        // One object carries both GoogleServices and GoogleLeaderAndAchivement; the menu has its
        // own GoogleServices object.
        google.AddComponent<GoogleLeaderAndAchivement>();

        // The shooting gauge that follows the ship, and the floating text.
        GameObject bar = Obj("GaugeBar", canvas, 0f, 0f, false);
        // GaugeBarOnOff sits outside the bar, so it stays active while the bar starts hidden.
        Obj("GaugeBarOnOff").AddComponent<GaugeBarOnOff>().GaugeBar = bar;
        EditGauge gauge = bar.AddComponent<EditGauge>();
        gauge.GaugeFront = Picture("GaugeFront", bar);
        gauge.GaugeText = Label("GaugeText", bar);
        FollowGaugeBar follow = bar.AddComponent<FollowGaugeBar>();
        // FollowGaugeBar gets the fill's object, the camera, the ship and a textHeight of 40.
        follow.GaugeFront = gauge.GaugeFront.gameObject;
        follow.maincamera = camera;
        follow.WorldObject = ship;
        follow.textHeight = 40f;
        GameObject text = Obj("FloatingText", canvas);
        FloatingTextControl floatingText = text.AddComponent<FloatingTextControl>();
        // The floating text's Text sits on the object itself, which tracks the same ship and
        // camera as the gauge.
        floatingText.thisText = text.AddComponent<Text>();
        floatingText.maincamera = camera;
        floatingText.WorldObject = ship;

        // Pause and the hardware menus.
        MenuControl_Play playMenu = Obj("MenuControl_Play", canvas).AddComponent<MenuControl_Play>();
        playMenu.Defalut_HW_Menu = Obj("PauseMenu", canvas, 0f, 0f, false);
        playMenu.Menu1_Layer01 = Obj("PlayMenuLayer01", canvas, 0f, 0f, false);
        // SceneNumber 0 is the menu's index in BuildList.
        playMenu.SceneNumber = 0;
        PauseGame pause = Obj("PauseGame", canvas).AddComponent<PauseGame>();
        pause.pauseGameButton = Obj("PauseButton", canvas);
        // The pause button starts shown and the resume button hidden.
        pause.resumeGameButton = Obj("ResumeButton", canvas, 0f, 0f, false);
        // HWmanager gets a new inactive HWMenu, separate from the PauseMenu of MenuControl_Play.
        Obj("HWmanager", canvas).AddComponent<HWmanager>().menu = Obj("HWMenu", canvas, 0f, 0f, false);
    }

    /// <summary>A pool object named after its class, holding ten copies to start with.</summary>
    static dynamic Pool<T>() where T : MonoBehaviour, new()
    {
        // dynamic lets one generic method set poolMount, and lets callers set obj, on any pool
        // class. A class lacking the member fails at run time with RuntimeBinderException rather
        // than at compile time.
        dynamic pool = Obj(typeof(T).Name).AddComponent<T>();
        pool.poolMount = 10;
        return pool;
    }

    static void Spawner<T>(float delayTime, bool on) where T : MonoBehaviour, new()
    {
        // The same late binding applies to delayTime and spawnOnOff.
        dynamic spawner = Obj(typeof(T).Name).AddComponent<T>();
        spawner.delayTime = delayTime;
        spawner.spawnOnOff = on;
    }
}

/// <summary>
/// Does the part of Unity's Animator that the explosion clip needs: when the clip has played for
/// time seconds, its animation event calls function on the object.
/// </summary>
public class AnimationClipEvent : MonoBehaviour
{
    public float time;
    public string function;
    float elapsed;

    void Update()
    {
        // elapsed counts the object's own update time. With time 0.5 and 0.2 s frames it reaches
        // 0.2, 0.4 and then 0.6, firing on the third frame.
        elapsed += Time.deltaTime;
        if (elapsed >= time)
        {
            // The reset drops the extra 0.1 from that example, so the next call comes a full time
            // later.
            elapsed = 0f;
            gameObject.SendMessage(function, null);
        }
    }
}

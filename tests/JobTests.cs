// One test for each job of shared/JOBS.md, then the rules the jobs rest on, through the scene as
// the start builds it and the stand-in engine's player loop.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test gets a new instance, so the constructor rebuilds the scene for each one. Tests share
/// static state (PlayerPrefs, Time, Application, the console), which is why parallel runs are
/// turned off for the assembly.
/// </summary>
public class JobTests
{
    /// <summary>
    /// These seed the saved totals. Payouts are asserted as Cash plus the amount earned, so only
    /// the gain matters.
    /// </summary>
    private const int Cash = 500, Medals = 40;
    /// <summary>
    /// Captures console output. Ad checks, the explosion check and the store link check search this
    /// text.
    /// </summary>
    private readonly StringWriter log = new StringWriter();
    private GP_manager gp;

    /// <summary>
    /// Begin runs before Console.SetOut, so lines written while the scene is built stay out of log.
    /// Only output caused by the test body is searched.
    /// </summary>
    public JobTests()
    {
        Begin();
        Console.SetOut(log);
    }

    /// <summary>
    /// Tests may call this again midway for a second case. It gives a fresh scene and a fresh gp
    /// but keeps the same log, so earlier ad lines still count unless the log is cleared, as at
    /// 500.
    /// </summary>
    private void Begin()
    {
        MissionScene.Begin();
        PlayerPrefs.SetInt("TotalDoller", Cash);
        PlayerPrefs.SetInt("TotalMedal", Medals);
        // gp must be looked up again whenever the scene is rebuilt or a level is loaded (440,
        // 447). Otherwise the old, destroyed manager would be used.
        gp = GameObject.Find("GP_Manager").GetComponent<GP_manager>();
    }

    private static void Run(double seconds) => EngineHost.Run(seconds);
    private static GameObject Part(string name) => MissionScene.Find(name);
    private static bool Shown(string name) => Part(name).activeSelf;
    /// <summary>
    /// Either ad kind counts. Since log only grows, this stays true for the rest of a test once an
    /// ad line appears.
    /// </summary>
    private bool AdShown => log.ToString().Contains("Ad: rewarded") || log.ToString().Contains("Ad: interstitial");

    /// <summary>
    /// The kill count is written before each call, so gp.KillEnemy sees 1, 2, …, kills. Each call
    /// restarts at 1, so Kill(1) followed by Kill(2) writes 1, then 1 and 2.
    /// </summary>
    private void Kill(int kills)
    {
        for (int k = 1; k <= kills; k++)
        {
            PlayerPref.KillEnemy = k;
            gp.KillEnemy();
        }
    }

    [Fact]
    public void MissionStartFillsTheHud()
    {
        PlayerPrefs.SetInt("TotalGarnade", 3);
        EngineHost.Frame();
        Assert.Equal("0/3", gp.GPMain.TxtKill.text);
        Assert.Equal(Cash.ToString(), gp.GPMain.TxtCash.text);
        Assert.Equal(Medals.ToString(), gp.GPMain.TxtMedal.text);
        // The grenade count is drawn with two digits here ("03"), but after a throw it reads "0"
        // (231).
        Assert.Equal("03", gp.GPMain.TxtGarnade.text);
        Assert.Equal("00", gp.GPMain.TxtArmor.text);
        Assert.False(Shown("crossHair1"));
        Assert.True(Shown("ArmorAds"));
        Assert.Equal(3, PlayerPrefs.GetInt("Total Enemy In Mission 1"));
        Assert.Equal(100, PlayerPref.Health);
        Assert.Equal(15, PlayerPref.Fov);
        PlayerPref.TotalGrenade = 7;
        // Reset redraws the HUD from PlayerPref.TotalGrenade, so 7 shows as "07".
        gp.Reset();
        Assert.Equal("07", gp.GPMain.TxtGarnade.text);
    }

    [Fact]
    public void ClockCountsUpOrDownToTimeOver()
    {
        // With no extra item task the clock counts up: 62 s reads "1:02".
        Run(62);
        Assert.Equal("1:02", gp.GPMain.TxtTime.text);
        Begin();
        gp.GPMissionInfo.IsExtraItemPick = true;
        gp.GPMissionInfo.TotalExtraItemTime = 1;
        // With TotalExtraItemTime 1 the clock counts down from 60 s: after 50 s it reads 60 − 50 =
        // "0:10" and turns red.
        Run(50);
        Assert.Equal("0:10", gp.GPMain.TxtTime.text);
        Assert.Equal(Color.red, gp.GPMain.TxtTime.color);
        Run(10);
        Assert.Equal(0, GameObject.Find("FPS Player").GetComponent<FPSPlayer>().hitPoints);
        Assert.Equal(0, Part("bar_glow").GetComponent<Image>().fillAmount);
        // Assert.Single requires exactly one explosion line at the player's position, even though
        // the loop keeps running after time is up.
        Assert.Single(log.ToString().Split('\n'), line => line.Contains("Explosion at (0, 1.6, 0)"));
        Assert.False(Shown("GameOver"));
        // The GameOver screen appears one second after the player dies, not at the moment of
        // death.
        Run(1);
        Assert.True(Shown("GameOver"));
        Run(5);
        // The payouts asserted across tests fit 12 plus 2 per kill: 0 kills gives +12, 2 kills +16
        // (383), 3 kills +18 (300).
        Assert.Equal(Cash + 12, PlayerPrefs.GetInt("TotalDoller"));
    }

    [Fact]
    public void HealthPicksTheBarAtRounded40()
    {
        EngineHost.Frame();
        gp.Health(20);
        Assert.True(Shown("bar_glow") && Shown("healthanimation") && !Shown("bar_simple"));
        // At 20 health the glow bar and animation are used, filled to 20/100 = 0.2.
        Assert.Equal(0.2f, Part("bar_glow").GetComponent<Image>().fillAmount, 3);
        gp.Health(39.6f);
        // 39.6 is stored as 39 and drawn at 0.39. It still takes the simple bar, while 20 took the
        // glow bar.
        Assert.Equal(39, PlayerPref.Health);
        Assert.True(Shown("bar_simple") && !Shown("bar_glow") && !Shown("healthanimation"));
        Assert.Equal(0.39f, Part("bar_simple").GetComponent<Image>().fillAmount, 3);
        // Values above the maximum are clamped to 100.
        gp.Health(150);
        Assert.Equal(100, PlayerPref.Health);
        gp.healthTextanimate();
        Assert.True(Shown("healthfull"));
    }

    [Fact]
    public void GrenadesCountDownButNeverBelowZero()
    {
        PlayerPrefs.SetInt("TotalGarnade", 1);
        EngineHost.Frame();
        gp.usegarnade();
        Assert.Equal(0, PlayerPrefs.GetInt("TotalGarnade"));
        Assert.Equal("0", gp.GPMain.TxtGarnade.text);
        // A throw with no grenades left keeps the count at 0.
        gp.usegarnade();
        Assert.Equal(0, PlayerPrefs.GetInt("TotalGarnade"));
    }

    [Fact]
    public void ArmorIsUsedThenDrainsOver15Seconds()
    {
        PlayerPrefs.SetInt("TotalArmor", 1);
        EngineHost.Frame();
        Assert.False(Shown("ArmorAds"));
        // The fill is zeroed first, so the jump to 1 below shows that the armor was used.
        gp.GPMain.ImgArmor.fillAmount = 0;
        gp.usearmor();
        Assert.Equal("00", gp.GPMain.TxtArmor.text);
        Assert.Equal(1, gp.GPMain.ImgArmor.fillAmount);
        Assert.True(Shown("GlowArmor") && Shown("armorPick"));
        // usearmor only fills the bar. The drain starts with a separate StartArmor call.
        gp.StartArmor();
        Run(7.5);
        // The drain is linear over 15 s: 7.5 s leaves 1 − 7.5/15 = 0.5.
        Assert.Equal(0.5f, gp.GPMain.ImgArmor.fillAmount, 2);
        Run(7.5);
        Assert.Equal(0, gp.GPMain.ImgArmor.fillAmount);
        Assert.False(Shown("GlowArmor"));
        // Once the armor is empty, the glow goes away and the armor ad offer returns.
        Assert.True(Shown("ArmorAds"));
    }

    [Fact]
    public void ArmorIsNotUsedWhileActiveOrWithNoneLeft()
    {
        EngineHost.Frame();
        // With no armor saved, nothing is picked.
        gp.usearmor();
        Assert.False(Shown("armorPick"));
        PlayerPrefs.SetInt("TotalArmor", 2);
        gp.usearmor();
        // The second call is refused while the first armor is still active, so only one of the two
        // is spent.
        gp.usearmor();
        Assert.Equal(1, PlayerPrefs.GetInt("TotalArmor"));
    }

    [Fact]
    public void AmmoLabelsFollowTheBullets()
    {
        PlayerPref.BulletLeft = 30;
        PlayerPref.Ammo = 90;
        EngineHost.Frame();
        gp.Ammo();
        Assert.Equal("30/90", gp.GPMain.TxtAmmo.text);
        PlayerPref.Ammo = 60;
        gp.Ammo();
        // The label stays "30/90" after PlayerPref.Ammo changes, so calling Ammo() does not redraw
        // it from the new value.
        Assert.Equal("30/90", gp.GPMain.TxtAmmo.text);
        // The argument order is total first, then bullets left, which writes "25/90".
        gp.Amo(90, 25);
        Assert.Equal("25/90", gp.GPMain.TxtBulletLeft.text);
        gp.magzinefullanimation();
        Assert.True(Shown("magzinefull"));
    }

    [Fact]
    public void KillingAllEnemiesCompletesTheMission()
    {
        PlayerPref.CurrentWeaponName = "Rifle";
        EngineHost.Frame();
        Kill(3);
        Assert.Equal("3/3", gp.GPMain.TxtKill.text);
        // Kills are saved under three counters: per mission, across all missions and per weapon
        // name.
        Assert.Equal(3, PlayerPrefs.GetInt("Total Enemies Kill In Mission1"));
        Assert.Equal(3, PlayerPrefs.GetInt("Total Enemies Kills In All Missions"));
        Assert.Equal(3, PlayerPrefs.GetInt("Total Enemies Kills By Weapon Rifle"));
        Assert.Equal(2, PlayerPrefs.GetInt("Total_unlock_levels"));
        // The completion screen waits 2 s after the last kill: at 1.97 s it is not shown, at 2.00
        // s it is.
        Run(1.97);
        Assert.False(Shown("Gamecompleted"));
        Run(0.03);
        Assert.True(Shown("Gamecompleted"));
        Assert.Equal("+18", gp.GPGameCompleted.TxtCash.text);
        Assert.Contains(gp.GPGameCompleted.Hint.text, gp.hints);
        Assert.Equal(Cash + 18, PlayerPrefs.GetInt("TotalDoller"));
        // Time is frozen on completion, yet the ad and the rate window still follow within the
        // next second.
        Assert.Equal(0, Time.timeScale);
        Run(1);
        Assert.True(AdShown);
        Assert.True(Shown("EnjoyingWindow"));
    }

    [Fact]
    public void UnlockedLevelsOnlyMoveForwardAndMission5Writes5()
    {
        // A saved unlock level higher than the completed mission is kept (6 stays after mission
        // 3), but completing mission 5 writes 5 even over a saved 6.
        PlayerPrefs.SetInt("Total_unlock_levels", 6);
        EngineHost.Frame();
        PlayerPref.KillEnemy = 3;
        PlayerPref.MissionNo = 3;
        gp.CheckMissionCompleteCondition();
        Assert.Equal(6, PlayerPrefs.GetInt("Total_unlock_levels"));
        PlayerPref.MissionNo = 5;
        gp.CheckMissionCompleteCondition();
        Assert.Equal(5, PlayerPrefs.GetInt("Total_unlock_levels"));
    }

    [Fact]
    public void CompletionWaitsForTheExtraItems()
    {
        gp.GPMissionInfo.IsExtraItemPick = true;
        gp.GPMissionInfo.TotalExtraItemPick = 2;
        gp.GPMissionInfo.TotalExtraItemTime = 5;
        EngineHost.Frame();
        Kill(3);
        // Kills alone don't complete a mission with an extra item task. The target task text stays
        // shown instead.
        Run(3);
        Assert.False(Shown("Gamecompleted"));
        Assert.True(Shown("TargetTaskText"));
        PlayerPref.ExtraTask_achivement = 2;
        // Once the required count of 2 items is reached, the check is re-run, and completion
        // follows after the same 2 s delay.
        gp.CheckMissionCompleteCondition();
        Run(2);
        Assert.True(Shown("Gamecompleted"));
    }

    [Fact]
    public void RateUsWindowOnlyOnlineAndNotYetRated()
    {
        // The rate window needs both a reachable network and no saved IsRate. Each case removes
        // one of these.
        Application.internetReachability = NetworkReachability.NotReachable;
        EngineHost.Frame();
        Kill(3);
        Run(3);
        Assert.False(Shown("EnjoyingWindow"));
        Begin();
        PlayerPrefs.SetInt("IsRate", 1);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        EngineHost.Frame();
        Kill(3);
        Run(3);
        Assert.False(Shown("EnjoyingWindow"));
    }

    [Fact]
    public void ShotStatsCountByType()
    {
        EngineHost.Frame();
        // The counter key is "Total " plus the shot type. Only "HeadShot" shows the head shot
        // indicator.
        gp.SaveTotalHeadShoot("BodyShot");
        Assert.Equal(1, PlayerPrefs.GetInt("Total BodyShot"));
        Assert.False(Shown("headshoot"));
        gp.SaveTotalHeadShoot("HeadShot");
        Assert.Equal(1, PlayerPrefs.GetInt("Total HeadShot"));
        Assert.True(Shown("headshoot"));
    }

    [Fact]
    public void GameOverShowsTheScreenAndPays()
    {
        EngineHost.Frame();
        gp.GPGamePause.music.Play();
        PlayerPref.KillEnemy = 2;
        gp.GameOver();
        // Game over shows the banner, mutes the listener, turns on the main camera's color
        // correction and hides the HUD parts.
        Assert.True(gp.GetComponent<Adss>().bannerShown);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Camera.main.GetComponent<ColorCorrectionCurves>().enabled);
        Assert.False(gp.GPGamePause.music.isPlaying);
        Assert.False(Shown("Menu") || Shown("Minimap") || Shown("FPSMenu"));
        Assert.True(Shown("GameOver"));
        Assert.Contains(gp.GPGameOver.Hint.text, gp.hints);
        Assert.Equal("+16", gp.GPGameOver.Cash.text);
        Assert.Equal(Cash + 16, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal(0, Time.timeScale);
        Run(1);
        Assert.True(AdShown);
    }

    [Fact]
    public void PauseResumeSettingsAndBackKey()
    {
        EngineHost.Frame();
        gp.GPGamePause.music.Play();
        // Playing one second first lets Resume be checked against a music time of 1.
        Run(1);
        gp.Pause();
        Assert.True(gp.GetComponent<Adss>().bannerShown);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(gp.GPGamePause.music.isPlaying);
        Assert.Contains(gp.GPGamePause.hint.text, gp.hints);
        Assert.True(Shown("BOTTOM") && !Shown("BOTTOM_withoutnet"));
        Assert.Equal(0, Time.timeScale);
        Run(0.5);
        Assert.True(AdShown);
        gp.Resume();
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Time.timeScale);
        Assert.False(gp.GetComponent<Adss>().bannerShown);
        // Resume continues the track from where it stopped, unless the "music" pref is 1, in which
        // case it restarts from 0 (412).
        Assert.True(gp.GPGamePause.music.isPlaying && gp.GPGamePause.music.time == 1);
        PlayerPrefs.SetInt("music", 1);
        gp.Resume();
        Assert.Equal(0, gp.GPGamePause.music.time);
        gp.setting();
        Assert.Equal(0, Time.timeScale);
        gp.unsetting();
        Assert.Equal(1, Time.timeScale);
        // The back key only pauses on Android. It takes effect on the frame after the key is
        // released.
        Application.platform = RuntimePlatform.Android;
        EngineHost.Release(KeyCode.Escape);
        EngineHost.Frame();
        Assert.True(Shown("Pause"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseOfflineShowsTheBottomWithoutNet()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        EngineHost.Frame();
        gp.Pause();
        Assert.True(Shown("BOTTOM_withoutnet") && !Shown("BOTTOM"));
    }

    [Fact]
    public void ReplayNextMissionAndHome()
    {
        EngineHost.Frame();
        gp.Replay();
        // Replay destroys the old manager, so the Unity object test on gp fails, and level "1" is
        // loaded.
        Assert.False(gp);
        Assert.Equal("1", Application.loadedLevelName);
        gp = GameObject.Find("GP_Manager").GetComponent<GP_manager>();
        EngineHost.Frame();
        Kill(3);
        Run(2);
        gp.NextMission();
        Assert.Equal(2, PlayerPrefs.GetInt("Total_unlock_levels"));
        // The next mission's number, task, name and enemy count are all set at once.
        Assert.Equal((2, "Free the hostage", "Village", 4), (PlayerPref.MissionNo, PlayerPref.MissionTask, PlayerPref.MissionName, PlayerPref.TotalEnemy));
        gp = GameObject.Find("GP_Manager").GetComponent<GP_manager>();
        Run(3);
        Assert.Equal("0/4", gp.GPMain.TxtKill.text);
        // The new mission's clock starts from zero: 3 s reads "0:03".
        Assert.Equal("0:03", gp.GPMain.TxtTime.text);
        gp.Home();
        // The expected time played counts only play since the replay: Run(2) and Run(3), plus the
        // 1/32 s the test expects for the single Frame at 441. Home then leaves no objects at all.
        Assert.Equal(2 + 3 + 1 / 32f, PlayerPrefs.GetFloat("Total Time Played"));
        Assert.Empty(EngineHost.objects);
    }

    [Fact]
    public void CrossHairColourAndVisibility()
    {
        EngineHost.Frame();
        gp.CrossHairColer_red();
        Assert.Equal(Color.red, Part("crossHair1").GetComponent<Image>().color);
        gp.CrossHairColer_white();
        Assert.Equal(Color.white, Part("crossHair1").GetComponent<Image>().color);
        gp.CrossHairShow();
        Assert.True(Shown("crossHair1"));
        gp.CrossHairHide();
        Assert.False(Shown("crossHair1"));
    }

    [Fact]
    public void ZoomInAndOut()
    {
        EngineHost.Frame();
        gp.Zoom_in1();
        Assert.False(Shown("MainMenu") || Shown("Jump") || Shown("garnade") || Shown("Gun") || Shown("MoveInput"));
        // Zooming in puts both the slider and the field of view at 25 and hides the move, jump and
        // fire controls.
        Assert.Equal((25, 25), (gp.GPZoom.ZoomSlider.value, PlayerPref.Fov));
        Assert.False(Part("crossHair1").GetComponent<Image>().enabled || Part("crossCentre").GetComponent<Image>().enabled);
        // The zoom image appears 0.25 s after zooming in: it is hidden at 0.22 s and shown at 0.25
        // s.
        Run(0.22);
        Assert.False(Shown("Zoomimage"));
        Run(0.03);
        Assert.True(Shown("Zoomimage"));
        // The gun and all its children move to layer 22 while zoomed, and back to 8 after zooming
        // out.
        Assert.All(PlayerPref.CurrentGun.GetComponentsInChildren<Transform>(true), t => Assert.Equal(22, t.gameObject.layer));
        gp.Zoom_out();
        EngineHost.Frame();
        Assert.False(Shown("Zoomimage"));
        Assert.True(Shown("MainMenu") && Shown("Gun") && Part("crossHair1").GetComponent<Image>().enabled);
        Assert.Equal(90, gp.GPZoom.WeaponCamera.fieldOfView);
        Assert.All(PlayerPref.CurrentGun.GetComponentsInChildren<Transform>(true), t => Assert.Equal(8, t.gameObject.layer));
        // Slider.value calls its listeners only when the value changes. Setting 30 after 25 fires
        // the listener, which writes Fov.
        gp.GPZoom.ZoomSlider.value = 30;
        Assert.Equal(30, PlayerPref.Fov);
    }

    [Fact]
    public void AdsShowUnlessRemoved()
    {
        EngineHost.Frame();
        gp.ShowADS();
        Assert.True(AdShown);
        Begin();
        // Clearing the log drops the first case's ad line, so the assertion below sees only what
        // happens with ads removed.
        log.GetStringBuilder().Clear();
        PlayerPrefs.SetInt("IsRemoveAds", 1);
        EngineHost.Frame();
        gp.ShowADS();
        gp.Pause();
        // Every route that showed an ad above (ShowADS, pause, game over, completion) must stay
        // silent once ads are removed.
        gp.GameOver();
        Kill(3);
        Run(3);
        Assert.False(AdShown);
    }

    [Fact]
    public void RateUsSavesOpensTheStoreAndMovesTheWindowOut()
    {
        EngineHost.Frame();
        gp.GetComponent<ExtraItemADs>().EnjoyingWindwoAnimate_in();
        gp.RateUs("");
        Assert.Equal(1, PlayerPrefs.GetInt("IsRate"));
        // RateUs saves IsRate and logs a store link built from the bundle identifier.
        Assert.Contains("details?id=" + Application.bundleIdentifier, log.ToString());
        Assert.False(Shown("EnjoyingWindow"));
        gp.GetComponent<ExtraItemADs>().EnjoyingWindwoAnimate_in();
        gp.EnjoyingWindow_out();
        Assert.False(Shown("EnjoyingWindow"));
    }

    [Fact]
    public void IntroPlaysThenSwitchesToTheSimpleInfo()
    {
        EngineHost.Frame();
        Assert.False(GUIAnimSystem.Instance.m_AutoAnimation);
        Assert.True(Part("m_Canvas").GetComponent<GraphicRaycaster>().enabled);
        Info info = GameObject.Find("Info").GetComponent<Info>();
        info.newsd();
        Assert.True(info.music.isPlaying && Shown("title") && Shown("skip"));
        // The intro runs 20 s before the simple info shows, and the Info object is gone one second
        // later.
        Run(20);
        Assert.True(Shown("Missioninfosimple"));
        Run(1);
        Assert.Null(GameObject.Find("Info"));
    }

    [Fact]
    public void SkipInfoKeepsTheSimpleInfoHidden()
    {
        EngineHost.Frame();
        Info info = GameObject.Find("Info").GetComponent<Info>();
        info.newsd();
        info.skipinfo();
        // After a skip, the simple info is not shown even 20.5 s later.
        Run(20.5);
        Assert.False(Shown("Missioninfosimple"));
    }

    [Fact]
    public void HostageRunsAfterKillsAndStopsAtTarget()
    {
        EngineHost.Frame();
        GameObject hostage = GameObject.Find("Hostage");
        Animator anim = hostage.GetComponent<Animator>();
        Kill(1);
        EngineHost.Frame();
        // One kill is not enough to start the hostage's run animation. The following Kill(2) is.
        Assert.False(anim.GetCurrentAnimatorStateInfo(0).IsName("Run"));
        Kill(2);
        EngineHost.Frame();
        Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Run"));
        Run(3);
        Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"));
        float x = hostage.transform.position.x;
        // The hostage ends up idle between x = 7 and x = 8. The extra second then checks that it
        // does not move any further.
        Assert.InRange(x, 7, 8);
        Run(1);
        Assert.Equal(x, hostage.transform.position.x);
    }

    [Fact]
    public void HostageDeathOpensGameOverOnce()
    {
        EngineHost.Frame();
        Hostage hostage = GameObject.Find("Hostage").GetComponent<Hostage>();
        hostage.Die();
        // A second Die call must not restart anything. The death animation stays, and game over
        // comes 2 s after the first call with the no-kill payout of +12.
        hostage.Die();
        Assert.True(hostage.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Death"));
        Run(1.97);
        Assert.False(Shown("GameOver"));
        Run(0.03);
        Assert.True(Shown("GameOver"));
        Assert.Equal(Cash + 12, PlayerPrefs.GetInt("TotalDoller"));
    }

    [Fact]
    public void HostageDeathWithoutAppliedChangesOnlyRemovesIt()
    {
        // With is_apply_change off, a hostage death leads to no game over, even after 10 s, and
        // only destroys the hostage.
        gp.is_apply_change = false;
        EngineHost.Frame();
        Hostage hostage = GameObject.Find("Hostage").GetComponent<Hostage>();
        hostage.Die();
        Run(10);
        Assert.False(Shown("GameOver"));
        Assert.False(hostage);
    }
}

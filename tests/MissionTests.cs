/*
 * Drives the game's scenes frame by frame through Play's helpers and checks what the player would
 * see: HUD texts, which panels are active, the time scale, saved PlayerPrefs and what the scripts
 * print. Each test starts a mission with Mission, which returns the GP_manager, then advances play
 * with Host.Run seconds and reads results by object path. Kill raises the kill count before
 * reporting it, so completions go through GP_manager.KillEnemy. Because prefs start empty, cash,
 * grenade, armor and unlock values start from zero unless a test sets them first.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>
/// Shown sees only active objects, so a panel that exists but is inactive reads as hidden, while At
/// also reaches inactive children of an active root.
/// </summary>
public class MissionTests : Play
{
    [Fact]
    public void ClockRunsOnlyWhilePlaying()
    {
        var gp = Mission(1);
        // Mission one counts elapsed time upward, so two seconds of play read 0:02.
        Host.Run(2);
        Assert.Equal("0:02", Txt("HUD/Menu/Time"));
        // Pause sets the time scale to zero, so the next host second leaves the clock unchanged.
        gp.Pause();
        Host.Run(1);
        Assert.Equal("0:02", Txt("HUD/Menu/Time"));
    }

    [Fact]
    public void CountdownRunningOutExplodesThenEndsTheGame()
    {
        var gp = Mission(2);
        // Mission two counts down from a minute: after 59 seconds one second is left, and the next
        // 1.5 seconds cross zero.
        Host.Run(59);
        Assert.Equal("0:01", Txt("HUD/Menu/Time"));
        Assert.Contains("explosion at", Output(() => Host.Run(1.5f)));
        Assert.Equal(0, PlayerPref.Health);
        Assert.True(Shown("HUD/HealthOffer"));
        Assert.Equal(0, Time.timeScale);

        // SetTime closes the health offer; the game-over panel then appears within about a second
        // of play.
        gp.SetTime();
        Assert.False(Shown("HUD/HealthOffer"));
        Host.Run(1.1f);
        Assert.True(Shown("HUD/GameOver"));
        Assert.Equal("+12", Txt("HUD/GameOver/Cash"));
        Assert.Equal(12, PlayerPrefs.GetInt("TotalDoller"));
    }

    [Fact]
    public void TimeOverPaysOnceAndHomeLeavesTheNextMissionRunning()
    {
        var gp = Mission(2);
        // A single 60.3 second run passes zero, and the single regex match below asserts that the
        // explosion is printed once even though the clock stays at zero afterwards.
        string said = Output(() => Host.Run(60.3f));
        gp.SetTime();
        Host.Run(1.1f);
        // Game over froze time, so starting mission one afterwards and seeing 0:01 checks that
        // time runs again.
        gp.Home();
        Host.Run(0.1f);
        Assert.Single(Regex.Matches(said, "explosion at"));
        Assert.Equal("12", Txt("MainMenu/Cash"));
        Mission(1);
        Host.Run(1);
        Assert.Equal("0:01", Txt("HUD/Menu/Time"));
    }

    [Fact]
    public void CountdownTurnsRedInItsLastTenSeconds()
    {
        Mission(2);
        // At 49.5 seconds 10.5 remain and the text is white; one second later 9.5 remain and it is
        // red.
        Host.Run(49.5f);
        Assert.Equal(Color.white, Get<Text>("HUD/Menu/Time").color);
        Host.Run(1);
        Assert.Equal(Color.red, Get<Text>("HUD/Menu/Time").color);
    }

    [Fact]
    public void LowHealthShowsTheMarkAndKeepsTheOfferOpenUntilClosed()
    {
        var gp = Mission(1);
        // Health 35 is under the mark, so the low-health sign and the glow bar show, filled to
        // 35/100 = 0.35.
        gp.Health(35);
        Assert.True(Shown("HUD/Menu/LowHealth"));
        Assert.True(Shown("HUD/Menu/powerbar/bar_glow"));
        Assert.Equal(0.35f, Get<Image>("HUD/Menu/powerbar/bar_glow").fillAmount);
        // The health offer opens one frame later, not during the Health call, and freezes time.
        Host.Run(0.02f);
        Assert.True(Shown("HUD/HealthOffer"));
        Assert.Equal(0, Time.timeScale);

        // Closing the offer restores time to 1 and leaves the player's HP component disabled.
        gp.SetTime();
        Host.Run(0.1f);
        Assert.False(Shown("HUD/HealthOffer"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(At("FPS Player").GetComponent<HP>().enabled);
    }

    [Fact]
    public void HealthBarMarkIsFortyRoundedAndFillFollowsHealth()
    {
        var gp = Mission(1);
        // 39.6 is stored as 39 yet still counts as not low, since it rounds to 40; 39.4 rounds to
        // 39 and switches to the glow bar.
        gp.Health(39.6f);
        Assert.Equal(39, PlayerPref.Health);
        Assert.True(Shown("HUD/Menu/powerbar/bar_simple"));
        Assert.False(Shown("HUD/Menu/LowHealth"));
        Assert.Equal(0.39f, Get<Image>("HUD/Menu/powerbar/bar_simple").fillAmount);
        gp.Health(39.4f);
        Assert.True(Shown("HUD/Menu/powerbar/bar_glow"));
        Assert.False(Shown("HUD/Menu/powerbar/bar_simple"));
        // Health above 100 is clamped, giving a full bar.
        gp.Health(150);
        Assert.Equal(100, PlayerPref.Health);
        Assert.Equal(1f, Get<Image>("HUD/Menu/powerbar/bar_simple").fillAmount);
    }

    [Fact]
    public void KillsCompleteTheMissionWithRewardAndUnlock()
    {
        Mission(1);
        // Mission one needs three kills, shown as 2/3 after two.
        Kill(2);
        Assert.Equal("2/3", Txt("HUD/Menu/Kill"));
        // The completion panel appears between 1.9 and 2.1 seconds after the last kill; output
        // from both windows is joined because the activity line is checked over the whole span.
        string said = Output(() => { Kill(1); Host.Run(1.9f); });
        Assert.False(Shown("HUD/GameCompleted"));
        said += Output(() => Host.Run(0.2f));
        Assert.True(Shown("HUD/GameCompleted"));
        Assert.Equal("+18", Txt("HUD/GameCompleted/Cash"));
        Assert.Equal(18, PlayerPrefs.GetInt("TotalDoller"));
        // Completing mission one unlocks level 2, pays 18 and freezes time.
        Assert.Equal(2, PlayerPrefs.GetInt("Total_unlock_levels"));
        Assert.Contains("activity buychap(0)", said);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void DestroyingTheComputersAndKillingCompletesMissionTwo()
    {
        Mission(2);
        // Each computer hit updates the extra task text at once; the screen turns off and the
        // minimap icon is gone about a second later.
        Get<ComputerDestroy>("Computer1").FireAtComputer();
        Assert.Equal("Target Destroy  1/2", Txt("HUD/ExtraTask/Text"));
        Host.Run(1.1f);
        Assert.False(Get<Renderer>("Computer1/Screen").enabled);
        Assert.Null(GameObject.Find("HUD/Minimap/Computer1 Icon"));

        Get<ComputerDestroy>("Computer2").FireAtComputer();
        Assert.Equal("Target Destroy  2/2", Txt("HUD/ExtraTask/Text"));
        // Mission two needs four kills; with both computers down the extra task panel hides and
        // completion follows about two seconds later.
        Kill(4);
        Assert.False(Shown("HUD/ExtraTask"));
        Host.Run(2.1f);
        Assert.True(Shown("HUD/GameCompleted"));
    }

    [Fact]
    public void OnlyTheFirstShotAtAComputerCounts()
    {
        Mission(2);
        var computer = Get<ComputerDestroy>("Computer1");
        computer.FireAtComputer();
        // The second shot changes neither the achievement count nor the text.
        computer.FireAtComputer();
        Assert.Equal(1, PlayerPref.ExtraTask_achivement);
        Assert.Equal("Target Destroy  1/2", Txt("HUD/ExtraTask/Text"));
    }

    [Fact]
    public void CompletionWaitsForExtraTasksAndHintsAtNone()
    {
        Mission(2);
        // Kills alone show the target task hint instead of completing.
        Kill(4);
        Assert.True(Shown("HUD/TargetTask"));
        Host.Run(2.1f);
        Assert.False(Shown("HUD/GameCompleted"));

        Get<ComputerDestroy>("Computer1").FireAtComputer();
        // One computer is still not enough; the second completes the mission without another kill.
        Host.Run(2.1f);
        Assert.False(Shown("HUD/GameCompleted"));
        Get<ComputerDestroy>("Computer2").FireAtComputer();
        Host.Run(2.1f);
        Assert.True(Shown("HUD/GameCompleted"));
    }

    [Fact]
    public void UnlocksOnlyMoveForwardAndMissionFiveStaysAtFive()
    {
        // The unlock count starts above what mission four would give.
        PlayerPrefs.SetInt("Total_unlock_levels", 6);
        Mission(4);
        Kill(6);
        Assert.Equal(6, PlayerPrefs.GetInt("Total_unlock_levels"));
        // Neither completing mission four nor moving on lowers the stored 6.
        GP.NextMission();
        Assert.Equal(6, PlayerPrefs.GetInt("Total_unlock_levels"));
        Menu();
        Mission(5);
        Kill(8);
        // After mission five the stored value is asserted to be 5, although it held 6 before.
        Assert.Equal(5, PlayerPrefs.GetInt("Total_unlock_levels"));
    }

    [Fact]
    public void GrenadeAndArmorAreUsedAndTheArmorRunsDown()
    {
        PlayerPrefs.SetInt("TotalGarnade", 2);
        PlayerPrefs.SetInt("TotalArmor", 1);
        var gp = Mission(1);
        // The starting count is shown with two digits, while the count after a throw is shown as a
        // plain 1.
        Assert.Equal("02", Txt("HUD/Menu/Grenade"));
        gp.usegarnade();
        Assert.Equal("1", Txt("HUD/Menu/Grenade"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalGarnade"));

        // Using the one stored armor shows 00 and the armor glow; the bar is near half after 7.5
        // seconds, so the armor lasts about 15 seconds.
        gp.usearmor();
        Assert.Equal("00", Txt("HUD/Menu/Armor"));
        Assert.True(Shown("HUD/Menu/GlowArmor"));
        Assert.True(Shown("HUD/ArmorPick"));
        Host.Run(7.5f);
        Assert.InRange(Get<Image>("HUD/Menu/ArmorBar").fillAmount, 0.45f, 0.55f);
        // At 15.5 seconds the armor has ended, the ad offer shows and the pick flag is cleared.
        Host.Run(8);
        Assert.False(Shown("HUD/Menu/GlowArmor"));
        Assert.True(Shown("HUD/Menu/ArmorAds"));
        Assert.False(PlayerPref.IsPickArmor);
    }

    [Fact]
    public void GrenadeCountNeverGoesBelowZero()
    {
        var gp = Mission(1);
        // With no grenades stored the count stays at zero.
        gp.usegarnade();
        Assert.Equal(0, PlayerPrefs.GetInt("TotalGarnade"));
        Assert.Equal("0", Txt("HUD/Menu/Grenade"));
    }

    [Fact]
    public void ArmorNeedsNoneActiveAndOneStored()
    {
        var gp = Mission(1);
        // With no armor stored nothing is activated.
        gp.usearmor();
        Assert.False(Shown("HUD/Menu/GlowArmor"));

        PlayerPrefs.SetInt("TotalArmor", 2);
        // With two stored only one is used, since the second call comes while armor is already
        // active.
        gp.usearmor();
        gp.usearmor();
        Assert.Equal(1, PlayerPrefs.GetInt("TotalArmor"));
        Assert.Equal("01", Txt("HUD/Menu/Armor"));
    }

    [Fact]
    public void AmmoTextShowsBulletsLeftAndAmmo()
    {
        var gp = Mission(1);
        PlayerPref.BulletLeft = 25;
        PlayerPref.Ammo = 30;
        // Ammo writes BulletLeft/Ammo into the Ammo text.
        gp.Ammo();
        Assert.Equal("25/30", Txt("HUD/Menu/Ammo"));
        // Amo takes the ammo first and the bullets second, giving 25/90 in the BulletLeft text.
        gp.Amo(90, 25);
        Assert.Equal("25/90", Txt("HUD/Menu/BulletLeft"));
    }

    [Fact]
    public void ScopeZoomsInOnTheGunAndBackOut()
    {
        var gp = Mission(1);
        // Zoom sets the field of view to 25 and hides the jump button at once, but the scope only
        // appears after a delay under 0.3 seconds, with the sight moved to layer 22.
        gp.Zoom_in1();
        Assert.Equal(25, PlayerPref.Fov);
        Assert.False(Shown("HUD/FPSMenu/Jump"));
        Assert.False(Shown("HUD/Scope"));
        Host.Run(0.3f);
        Assert.True(Shown("HUD/Scope"));
        Assert.Equal(22, At("FPS Player/Gun/Sight").layer);

        // Zooming out takes effect within 0.04 seconds, putting the gun back on layer 8 and the
        // weapon camera at 90.
        gp.Zoom_out();
        Host.Run(0.04f);
        Assert.False(Shown("HUD/Scope"));
        Assert.True(Shown("HUD/FPSMenu/Jump"));
        Assert.Equal(8, At("FPS Player/Gun").layer);
        Assert.Equal(90, Get<Camera>("Weapon Camera").fieldOfView);
    }

    [Fact]
    public void PauseResumeAndSettingsFreezeAndRestoreTime()
    {
        var gp = Mission(1);
        // Pause is passed as an Action so the activity call it prints can be captured.
        Assert.Contains("activity buybanner(0)", Output(gp.Pause));
        Assert.True(PlayerPref.IsGamePause);
        Assert.True(At("HUD/Pause/Panel/BOTTOM").activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Resume and unsetting both restore time to 1; Resume also leaves the music playing.
        gp.Resume();
        Assert.False(PlayerPref.IsGamePause);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Get<AudioSource>("Music").isPlaying);
        gp.setting();
        Assert.Equal(0, Time.timeScale);
        gp.unsetting();
        Assert.Equal(1, Time.timeScale);

        // Escape prints the quit call, opens the pause panel and freezes time.
        Assert.Contains("activity onQuit(0)", Output(() => Host.Press(KeyCode.Escape)));
        Assert.True(Shown("HUD/Pause"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ReplayHomeAndNextMissionLoadTheirScenesRunning()
    {
        var gp = Mission(1);
        gp.Pause();
        // Replay from a paused game loads the demo scene with the clock running.
        gp.Replay();
        Host.Run(1);
        Assert.Equal("demo", Application.loadedLevelName);
        Assert.Equal("0:01", Txt("HUD/Menu/Time"));

        Kill(3);
        Host.Run(3);
        // The next mission is Mission2, with four enemies and a countdown reading 0:59 after one
        // second.
        GP.NextMission();
        Host.Run(1);
        Assert.Equal("Mission2", Application.loadedLevelName);
        Assert.Equal(4, PlayerPref.TotalEnemy);
        Assert.Equal("0:59", Txt("HUD/Menu/Time"));

        // The menu shows the 18 earned in mission one.
        GP.Home();
        Host.Run(0.1f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal("18", Txt("MainMenu/Cash"));
    }

    [Fact]
    public void GameOverShowsItsPanelAndPays()
    {
        var gp = Mission(1);
        Kill(1);
        // Calling GameOver directly hides the HUD menu, pays 14 after one kill, enables the
        // camera's color correction and freezes time.
        gp.GameOver();
        Assert.True(Shown("HUD/GameOver"));
        Assert.False(Shown("HUD/Menu"));
        Assert.Equal("+14", Txt("HUD/GameOver/Cash"));
        Assert.Equal(14, PlayerPrefs.GetInt("TotalDoller"));
        Assert.True(Get<ColorCorrectionCurves>("Main Camera").enabled);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void HostageDeathEndsTheGame()
    {
        Mission(3);
        // The hostage's death plays the Death state and ends the game about two seconds later.
        Get<Hostage>("Hostage").Die();
        Assert.True(Get<Animator>("Hostage").GetCurrentAnimatorStateInfo(0).IsName("Death"));
        Host.Run(2.1f);
        Assert.True(Shown("HUD/GameOver"));
    }

    [Fact]
    public void SecondDieDoesNothing()
    {
        Mission(3);
        var hostage = Get<Hostage>("Hostage");
        hostage.Die();
        Host.Run(1);
        // The second Die comes while the first is pending.
        hostage.Die();
        Host.Run(1.5f);
        // Game over froze time, so it is set running again to give any second payout a chance; 12
        // asserts a single payment.
        Time.timeScale = 1;
        Host.Run(1.5f);
        Assert.Equal(12, PlayerPrefs.GetInt("TotalDoller"));
    }

    [Fact]
    public void HostageRunsToSafetyAfterTwoKills()
    {
        Mission(3);
        var hostage = At("Hostage");
        // After one kill the hostage stays at z 4.
        Kill(1);
        Host.Run(1);
        Assert.Equal(4, hostage.transform.position.z);
        // The second kill sets it running, and within three seconds it is within one unit of the
        // safe point and idle.
        Kill(1);
        Host.Run(0.1f);
        Assert.True(hostage.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Run"));
        Host.Run(3);
        Assert.True(Vector3.Distance(hostage.transform.position, At("Safe Point").transform.position) <= 1);
        Assert.True(hostage.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Idle"));
    }

    [Fact]
    public void MissionRewardsRefillHealthAndBullets()
    {
        var gp = Mission(1);
        // Health and hit points are lowered first so the refill to 100 can be seen in both.
        gp.Health(20);
        At("FPS Player").GetComponent<FPSPlayer>().hitPoints = 20;
        PlayerPref.RewardedBonusType = "Playmode_Health";
        Get<Android_Unity_Ads>("Android_Unity_Ads").VideoHandleAds("1");
        Assert.Equal(100, PlayerPref.Health);
        Assert.Equal(100, At("FPS Player").GetComponent<FPSPlayer>().hitPoints);
        Assert.True(Shown("HUD/HealthFull"));

        PlayerPref.BulletLeft = 3;
        PlayerPref.Ammo = 30;
        // A bullet reward refills the bullets to the ammo count, 30/30.
        gp.GetComponent<GoogleAdsController>().SetVivo("Playmode_Bullet");
        Assert.Equal("30/30", Txt("HUD/Menu/Ammo"));
        Assert.True(Shown("HUD/MagazineFull"));
    }

    [Fact]
    public void RateUsWindowAppearsOnlineAfterCompletionAndRates()
    {
        var gp = Mission(1);
        Kill(3);
        // The rate window shows 4.8 seconds after the last kill when online.
        Host.Run(4.8f);
        Assert.True(Shown("HUD/RateUs"));
        // Rating prints the URL call, stores IsRate 1 and closes the window.
        Assert.Contains("OpenURL", Output(() => gp.RateUs("")));
        Assert.Equal(1, PlayerPrefs.GetInt("IsRate"));
        Assert.False(Shown("HUD/RateUs"));

        // Offline, with IsRate reset, the same completion shows no window.
        Host.Online = false;
        PlayerPrefs.SetInt("IsRate", 0);
        gp.Replay();
        Host.Run(0.1f);
        Kill(3);
        Host.Run(4.8f);
        Assert.False(Shown("HUD/RateUs"));
    }

    [Fact]
    public void IntroOpensTheMissionInfoUnlessSkipped()
    {
        Mission(1);
        // The intro shows its title and plays its sound; after about 20 seconds the mission info
        // opens, and the intro hides a second later.
        Get<Info>("Info").newsd();
        Assert.True(Shown("Info/Title"));
        Assert.True(Get<AudioSource>("Info").isPlaying);
        Host.Run(20.1f);
        Assert.True(Shown("HUD/MissionInfo"));
        Host.Run(1);
        Assert.False(Shown("Info"));

        GP.Replay();
        Host.Run(0.1f);
        Get<Info>("Info").newsd();
        // Skipping the intro keeps the mission info from opening.
        Get<Info>("Info").skipinfo();
        Host.Run(20.1f);
        Assert.False(Shown("HUD/MissionInfo"));
    }

    [Fact]
    public void EnemyHealthBarShowsNearbyAndEnemyStartsAtFullPower()
    {
        Mission(1);
        Assert.True(Shown("Enemy/HealthBar"));
        Assert.Equal(100, Get<EPower>("Enemy").health);
        // Moving the camera away hides the enemy's health bar after one frame.
        At("Main Camera").transform.position = new Vector3(0, 0, -10);
        Host.Run(0.02f);
        Assert.False(Shown("Enemy/HealthBar"));
    }

    [Fact]
    public void SmallBehavioursRunInTheMission()
    {
        Mission(1);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.True(Get<Animator>("Guard").GetCurrentAnimatorStateInfo(0).IsName("Patrol"));
        Assert.True(Get<Animator>("Flag").GetCurrentAnimatorStateInfo(0).IsName("Wave"));
        var fallen = Get<Animator>("Fallen Enemy").GetCurrentAnimatorStateInfo(0);
        Assert.True(fallen.IsName("Die forward") || fallen.IsName("Die backwards"));
        // The sorted list is asserted in exactly this order.
        Assert.Equal(new[] { "ITEM01", "ITEM75", "ITEM64", "ITEM05" }, Get<SortedItems>("Items").items.ConvertAll(i => i.itemName));
        Assert.False(Shown("Guard/Rifle"));
        // The pickup turns about 10 degrees per second.
        float turned = At("Pickup").transform.eulerAngles.y;
        Host.Run(1);
        Assert.InRange(At("Pickup").transform.eulerAngles.y - turned, 9.5f, 10.5f);
        // The guard's rifle appears only after 32 seconds of play.
        Host.Run(31);
        Assert.True(Shown("Guard/Rifle"));

        // Escape unlocks the cursor.
        Host.Press(KeyCode.Escape);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
    }

    [Fact]
    public void RestartLoadsTheDemoMission()
    {
        var gp = Mission(2);
        gp.GameOver();
        // Restart from mission two's game over loads the demo scene, whose clock counts up from
        // zero.
        Get<RestartButton>("HUD/GameOver/Restart").Restart();
        Host.Run(1.02f);
        Assert.Equal("demo", Application.loadedLevelName);
        Assert.Equal("0:01", Txt("HUD/Menu/Time"));
    }
}

using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PanelsOpenAndBackReturnsThenQuits()
    {
        var anim = Get<MM_Animation>("MM_manager");
        anim.MenuToQuest();
        Assert.True(Shown("QuestPanel"));
        Assert.False(Shown("MainMenu"));

        Host.Press(KeyCode.Escape);
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("QuestPanel"));

        // The store is two panels deep (shop, then store), yet one Escape lands on the main menu,
        // not the shop, with no OutGame line; only a second Escape, pressed on the main menu,
        // writes it.
        anim.MenuToShop();
        anim.ShopToStore();
        Assert.DoesNotContain("OutGame", Output(() => Host.Press(KeyCode.Escape)));
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("StorePanel"));
        Assert.Contains("activity OutGame(1)", Output(() => Host.Press(KeyCode.Escape)));
    }

    [Fact]
    public void TappingSoundMutesAndUnmutes()
    {
        Get<MM_Animation>("MM_manager").MenuToSetting();
        var sound = Get<Toggle>("Canvas/SettingPanel/Sound");
        // Toggle only fires onValueChanged when the value really changes, so each flip reaches the
        // scene's listener: the first mutes to 0 and the second restores 1.
        sound.isOn = !sound.isOn;
        Assert.Equal(0, AudioListener.volume);
        sound.isOn = !sound.isOn;
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void LevelPagesNumberAndLockTheSlots()
    {
        var levels = Get<LevelSelection>("LevelSelection");
        Get<MM_Animation>("MM_manager").MenuToLevelSelection();
        Assert.Equal("1", Txt("LevelPanel/Level1/Number"));
        Assert.False(At("LevelPanel/Level1/Lock").activeSelf);
        Assert.True(At("LevelPanel/Level2/Lock").activeSelf);

        // The next page starts at level 6, so slot 1 now reads "6" and is locked, since a fresh
        // run leaves only level 1 unlocked (level 2 was locked above).
        levels.Btn_Next_level();
        Assert.Equal("6", Txt("LevelPanel/Level1/Number"));
        Assert.True(At("LevelPanel/Level1/Lock").activeSelf);
        Assert.Equal(0.1f, Get<Slider>("LevelPanel/Page").value);

        levels.Btn_Back_level();
        Assert.Equal("1", Txt("LevelPanel/Level1/Number"));
        Assert.False(At("LevelPanel/Level1/Lock").activeSelf);
    }

    [Fact]
    public void LevelIsLockedPastTheUnlockedCount()
    {
        // With three levels unlocked, slots 1 to 3 stay open and slot 4 is locked; a locked slot
        // also hides its number.
        PlayerPrefs.SetInt("Total_unlock_levels", 3);
        Menu();
        Get<MM_Animation>("MM_manager").MenuToLevelSelection();
        Assert.False(At("LevelPanel/Level3/Lock").activeSelf);
        Assert.True(At("LevelPanel/Level3/Number").activeSelf);
        Assert.True(At("LevelPanel/Level4/Lock").activeSelf);
        Assert.False(At("LevelPanel/Level4/Number").activeSelf);
    }

    [Fact]
    public void ShopBrowsesAndBuysACarWithTheCash()
    {
        // 150 cash is enough for car2; after the buy, 50 is left, so this purchase costs 100.
        PlayerPrefs.SetInt("TotalDoller", 150);
        Menu();
        var shop = Get<LevelSelection>("LevelSelection");
        Get<MM_Animation>("MM_manager").MenuToShop();

        shop.Btn_car_next();
        Assert.Equal("car2", Get<Image>("ShopPanel/CarName").sprite.name);
        Assert.Equal(60, Get<Slider>("ShopPanel/Power").value);
        Assert.True(At("ShopPanel/Lock").activeSelf);

        shop.Btn_buy();
        Assert.Equal(50, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal("50", Txt("ShopPanel/Coins"));
        Assert.Equal("owned", Get<Image>("ShopPanel/CarPrice").sprite.name);
        Assert.False(At("ShopPanel/Lock").activeSelf);

        // From car2, two steps back pass car1 and wrap around to car3.
        shop.Btn_car_back();
        shop.Btn_car_back();
        Assert.Equal("car3", Get<Image>("ShopPanel/CarName").sprite.name);
        Host.Press(KeyCode.Escape);
        Assert.Equal("50", Txt("MainMenu/Cash"));
    }

    [Fact]
    public void CarPriceMustBeStrictlyBelowTheBalance()
    {
        // carmodel is static, so it must be set before Menu() builds the shop. At 250 cash the buy
        // is refused; at 251 it goes through and leaves 1, so the price is 250 and must be below
        // the balance, not equal to it.
        LevelSelection.carmodel = 2;
        PlayerPrefs.SetInt("TotalDoller", 250);
        Menu();
        var shop = Get<LevelSelection>("LevelSelection");
        shop.Btn_buy();
        Assert.Equal(250, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal(0, PlayerPrefs.GetInt("is_car_buyed2"));

        PlayerPrefs.SetInt("TotalDoller", 251);
        shop.Btn_buy();
        Assert.Equal(1, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal(1, PlayerPrefs.GetInt("is_car_buyed2"));
    }

    [Fact]
    public void LoadingALevelFillsItsBarAndStartsTheMission()
    {
        Get<MM_Animation>("MM_manager").MenuToLevelSelection();
        // Host.Run(0.1f) is 5 frames of 0.02 s: the bar is part way and the menu is still loaded.
        // Another 0.2 s (10 frames) brings up the "demo" scene with the first mission's HUD.
        Get<Loading>("MM_manager").LoadLevel(1);
        var bar = PlayerPref.Menu_Loading;
        Assert.True(bar.gameObject.activeSelf);
        Host.Run(0.1f);
        Assert.InRange(bar.value, 0.2f, 0.9f);
        Assert.Equal("Menu", Application.loadedLevelName);

        Host.Run(0.2f);
        Assert.Equal("demo", Application.loadedLevelName);
        Assert.Equal("Desert Strike", PlayerPref.MissionName);
        Assert.Equal("0/3", Txt("HUD/Menu/Kill"));
    }

    [Fact]
    public void QuestAtFullProgressIsClaimedForItsMedals()
    {
        // Three kills of three in mission 1 bring the first quest to full, so its Claim shows and
        // the pending count reads "01"; the same three kills give the second quest 60%.
        PlayerPrefs.SetInt("Total Enemies Kill In Mission1", 3);
        PlayerPrefs.SetInt("Total Enemy In Mission 1", 3);
        PlayerPrefs.SetInt("Total Enemies Kills In All Missions", 3);
        Menu();
        Assert.Equal("01", Txt("MainMenu/QuestCount"));
        var quest = Get<Quest>("Quest");
        Assert.Equal("完成任务  1", Txt("Quest/quest1 (1)/Task"));
        Assert.True(At("Quest/quest1 (1)/Claim").activeSelf);
        Assert.Equal("60%", Txt("Quest/quest1 (2)/Txt_percent"));

        // Claiming row (1) stores TaskCompleted2, adds one medal, drops the count to "00", and
        // shows the task as completed in row (100).
        quest.ClaimQuest(At("Quest/quest1 (1)/Claim"));
        Assert.Equal(1, PlayerPrefs.GetInt("TaskCompleted2"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalMedal"));
        Assert.Equal("1", Txt("MainMenu/Medal"));
        Assert.Equal("00", Txt("MainMenu/QuestCount"));
        Assert.False(At("Quest/quest1 (1)/Claim").activeSelf);
        Assert.True(At("Quest/quest1 (100)/Completed").activeSelf);
        Assert.Equal("完成任务  1", Txt("Quest/quest1 (100)/Task"));

        // Rebuilding the menu shows the same completed row, so the claim lives in PlayerPrefs and
        // not only in the objects.
        Menu();
        Assert.Equal("完成任务  1", Txt("Quest/quest1 (100)/Task"));
        Assert.True(At("Quest/quest1 (100)/Completed").activeSelf);
        Assert.False(At("Quest/quest1 (100)/Claim").activeSelf);
    }

    [Fact]
    public void QuestPercentagesHandleZeroTargetsCapsAndCompletedOnes()
    {
        PlayerPrefs.SetInt("Total Enemies Kills In All Missions", 7);
        PlayerPrefs.SetInt("Total Enemies Kill In Mission1", 6);
        PlayerPrefs.SetInt("Total Enemy In Mission 1", 3);
        PlayerPrefs.SetInt("TaskCompleted3", 1);
        // Host.Load builds the scene without running a frame, so Target can be changed before the
        // single frame below runs Awake and Start on that data.
        Host.Load(0);
        Get<Quest>("Quest").Target[10] = 0;
        Host.Run(0.02f);
        // Index 0 reads 140, so it is not held at 100; the zeroed target at index 10 gives 0, and
        // index 2 reads 100 with TaskCompleted3 set.
        Assert.Equal(140, PlayerPrefs.GetInt("Temp_percentage =0"));
        Assert.Equal(0, PlayerPrefs.GetInt("Temp_percentage =10"));
        Assert.Equal(100, PlayerPrefs.GetInt("Temp_percentage =2"));

        Get<Quest>("Quest").resetQuest();
        Assert.Equal("140%", Txt("Quest/quest1 (1)/Txt_percent"));
        Assert.True(At("Quest/quest1 (100)/GOOD").activeSelf);
        Assert.Contains("爆头", Txt("Quest/quest1 (100)/Task"));
    }

    [Fact]
    public void RewardsComeOnlyFromTheGrantingCalls()
    {
        var ads = Get<GoogleAdsController>("MM_manager");
        // ShowVideoAD only writes the activity call: no cash and no reward panel. SetVivo grants
        // 20 cash, shows the panel, and refreshes the menu's cash text.
        Assert.Contains("activity buy(0)", Output(() => ads.ShowVideoAD("现金")));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalDoller"));
        Assert.False(Shown("RewardAds"));

        Assert.Contains("activity ShowChaPing(1000)", Output(() => ads.SetVivo("现金")));
        Assert.Equal(20, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal("现金 + 20", Txt("RewardAds/RewardText"));
        Assert.True(Shown("RewardAds/cash"));
        Assert.Equal("20", Txt("MainMenu/Cash"));

        PlayerPref.RewardedBonusType = "奖章";
        Get<Android_Unity_Ads>("Android_Unity_Ads").VideoHandleAds("1");
        Assert.Equal(3, PlayerPrefs.GetInt("TotalMedal"));
        Assert.Equal("", PlayerPref.RewardedBonusType);

        PlayerPref.RewardedBonusType = "Cash";
        ads.ShowVungleAD();
        Assert.Equal(40, PlayerPrefs.GetInt("TotalDoller"));

        PlayerPref.RewardedBonusType = "Armor";
        // The reward's own Type and Amount say coins and 1, yet armor is granted, so
        // RewardedBonusType decides the prize.
        ads.HandleRewardBasedVideoRewarded(null, new Reward { Type = "coins", Amount = 1 });
        Assert.Equal(1, PlayerPrefs.GetInt("TotalArmor"));
        Assert.Equal("01", Txt("MainMenu/Armor"));
    }

    [Fact]
    public void UnknownRewardTypeGrantsNothingAndIsCleared()
    {
        // An unrecognised type still clears RewardedBonusType, leaving cash, medals and the reward
        // panel untouched.
        PlayerPref.RewardedBonusType = "钻石";
        Get<Android_Unity_Ads>("Android_Unity_Ads").VideoHandleAds("1");
        Assert.Equal("", PlayerPref.RewardedBonusType);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalDoller"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalMedal"));
        Assert.False(Shown("RewardAds"));
    }

    [Fact]
    public void ActivityBridgeCallsTheActivity()
    {
        var bridge = Get<Android_Unity_Ads>("Android_Unity_Ads");
        // chaPing_id is static and goes straight into the ShowChaPing call; EndsWith lets Quit
        // write other lines before OutGame.
        Android_Unity_Ads.chaPing_id = 1001;
        Assert.Equal("activity ShowChaPing(1001)", Output(bridge.ChaPingShow).Trim());
        Assert.Equal("activity buy(0)", Output(bridge.ShiPinShow).Trim());
        Assert.EndsWith("activity OutGame(1)", Output(bridge.Quit).Trim());
    }
}

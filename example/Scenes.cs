// The host's part of the build: Unity would load these scenes from files; here each one is built in
// code, with the objects, names and references that the scripts look up. Art is blank.
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Each builder creates its scene's objects fresh and wires references directly. Only objects that
/// scripts find by name need exact names.
/// </summary>
public static class Scenes
{
    /// <summary>Scene 0 is the menu; 1 to 5 are the missions, and mission 1 is named "demo".</summary>
    public static void Register()
    {
        // Register hands the host one builder per scene number and name. Mission numbers 1 to 5
        // match the scene numbers.
        Host.AddScene(0, "Menu", Menu);
        Host.AddScene(1, "demo", () => Mission(1));
        for (int no = 2; no <= 5; no++)
        {
            // All closures share a for loop's variable, so without this copy every mission builder
            // would see the value left after the loop, 6.
            int n = no;
            Host.AddScene(n, "Mission" + n, () => Mission(n));
        }
    }

    /// <summary>
    /// The active flag is set after parenting. An object built inactive exists and can be shown
    /// later, but Find can't reach it or its children meanwhile.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Returns the component, not its object; callers reach the object through .gameObject, as Menu
    /// does with the canvas.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    static Text Txt(string name, GameObject parent)
    {
        return Add<Text>(name, parent);
    }

    /// <summary>
    /// Sprites carry only their names; array order is the order the scripts receive.
    /// </summary>
    static Sprite[] Art(params string[] names)
    {
        var sprites = new Sprite[names.Length];
        for (int i = 0; i < names.Length; i++) sprites[i] = new Sprite { name = names[i] };
        return sprites;
    }

    /// <summary>
    /// The five arrays are parallel: entry i of each describes the same mission. For example, entry
    /// 1 pairs "Data Center" with 4 kills.
    /// </summary>
    static AllMissionInfo MissionInfo()
    {
        var info = Add<AllMissionInfo>("AllMissionInfo");
        info.MissionName = new[] { "Desert Strike", "Data Center", "Hostage", "Harbor", "Last Stand" };
        info.MissionTask = new[] { "Kill 3 enemies", "Destroy 2 computers and kill 4 enemies", "Free the hostage and kill 4 enemies", "Kill 6 enemies", "Kill 8 enemies" };
        info.MissionDate = new[] { "June 3", "June 9", "June 14", "June 20", "June 28" };
        info.MissionLocation = new[] { "Desert", "City", "Village", "Harbor", "Base" };
        info.TotalKillInMission = new[] { 3, 4, 4, 6, 8 };
        return info;
    }

    /// <summary>The reward panel: RewardAds and RewardAds_panal are this one object.</summary>
    static GameObject Rewards()
    {
        // Built at the root and inactive, with its four icons inactive beneath it. Each scene
        // builds its own panel, which that scene's two ad scripts share.
        var rewards = Obj("RewardAds", null, false);
        Txt("RewardText", rewards);
        foreach (var icon in new[] { "grenade", "armor", "medal", "cash" }) Obj(icon, rewards, false);
        return rewards;
    }

    static void Menu()
    {
        var canvas = Add<Canvas>("Canvas");
        var ui = canvas.gameObject;
        var info = MissionInfo();
        var rewards = Rewards();

        var manager = Obj("MM_manager");
        // MM_manager, MM_Animation, Loading and the ads controller all live on the one
        // "MM_manager" object. ads.MM_manager and bridge.MM_manager hold that object, not the
        // MM_manager component.
        var mm = manager.AddComponent<MM_manager>();
        var anim = manager.AddComponent<MM_Animation>();
        anim.m_Canvas = canvas;
        // Every panel starts inactive. Only MoveIn activates it, so nothing under these panels is
        // findable until a script moves the panel in.
        anim.MainMenu = Add<GAui>("MainMenu", ui, false);
        anim.LevelSelection = Add<GAui>("LevelPanel", ui, false);
        anim.Shop = Add<GAui>("ShopPanel", ui, false);
        anim.Store = Add<GAui>("StorePanel", ui, false);
        anim.Quest = Add<GAui>("QuestPanel", ui, false);
        anim.Score = Add<GAui>("ScorePanel", ui, false);
        anim.Setting = Add<GAui>("SettingPanel", ui, false);
        anim.QuestMedal = Add<GAui>("QuestMedal", ui, false);
        anim.ShopMedal = Add<GAui>("ShopMedal", ui, false);
        anim.ShopCash = Add<GAui>("ShopCash", ui, false);
        // Fire sits at the root and stays active, outside the canvas.
        anim.Fire = Obj("Fire");
        anim.Exit_window = Obj("Exit_window", ui, false);
        manager.AddComponent<Loading>().info = info;
        var ads = manager.AddComponent<GoogleAdsController>();
        ads.RewardAds = ads.RewardAds_panal = rewards;
        ads.MM_manager = manager;

        // The menu totals are children of MainMenu; "show Canvas" still lists them while MainMenu
        // is off.
        var main = anim.MainMenu.gameObject;
        mm.TxtCash = Txt("Cash", main);
        mm.TxtMedal = Txt("Medal", main);
        mm.TxtGarnade = Txt("Grenade", main);
        mm.TxtArmor = Txt("Armor", main);

        var levels = anim.LevelSelection.gameObject;
        var select = Add<LevelSelection>("LevelSelection");
        select.m_Canvas = canvas;
        // Size 5 matches the five slots built below and the five mission scenes; index i is level
        // i + 1.
        select.Text_levelno = new Text[5];
        select.lock_ = new GameObject[5];
        mm.OBLevelselection = new MM_manager.MM_Levelselection { LoadingSlder = new Slider[5] };
        for (int i = 0; i < 5; i++)
        {
            var slot = Obj("Level" + (i + 1), levels);
            select.Text_levelno[i] = Txt("Number", slot);
            select.lock_[i] = Obj("Lock", slot);
            // The loading sliders are siblings of the slots, not inside them, and start inactive.
            mm.OBLevelselection.LoadingSlder[i] = Add<Slider>("Loading" + (i + 1), levels, false);
        }
        select.level_slider = Add<Slider>("Page", levels);

        var shop = anim.Shop.gameObject;
        // These arrays are parallel by car: Car2 costs 100, with power 60, speed 70 and defence
        // 50.
        select.Cars = new[] { Obj("Car1", shop), Obj("Car2", shop), Obj("Car3", shop) };
        select.car_price = new[] { 0, 100, 250 };
        select.power = new[] { 40, 60, 80 };
        select.speed = new[] { 50, 70, 90 };
        select.defence = new[] { 30, 50, 70 };
        select.car_name_img = Add<Image>("CarName", shop);
        select.car_name_sprite = Art("car1", "car2", "car3");
        select.car_price_img = Add<Image>("CarPrice", shop);
        select.car_price_sprite = Art("price1", "price2", "price3", "price4", "price5", "price6", "owned");
        select.btn_play_car = Add<Image>("Play", shop);
        select.btn_play_car_img = Art("play", "play locked");
        select.btn_buy_car = Add<Image>("Buy", shop);
        select.btn_buy_car_img = Art("buy", "bought");
        select.sliderPower = Add<Slider>("Power", shop);
        select.sliderspeed = Add<Slider>("Speed", shop);
        select.sliderdefence = Add<Slider>("Defence", shop);
        select.locks = Obj("Lock", shop);
        select.Total_coins = Txt("Coins", shop);
        // The sound toggle lives under the Setting panel, so tapping it needs that panel moved in
        // first.
        select.toggle_sound = Add<Toggle>("Sound", anim.Setting.gameObject);
        // The listener ignores the new value: each change event calls soundonoff once, whichever
        // way the toggle went.
        select.toggle_sound.onValueChanged.AddListener(on => select.soundonoff());

        var quest = Add<Quest>("Quest");
        // There are 100 quests in tiers of ten. Target is 5 × (i / 10 + 1) and the medal is i / 10
        // + 1, using integer division. For example, i = 0 to 9 gives target 5 and medal 1, i = 23
        // gives 15 and 3, and i = 99 gives 50 and 10.
        quest.Target = new int[100];
        quest.medal = new int[100];
        for (int i = 0; i < 100; i++)
        {
            quest.Target[i] = 5 * (i / 10 + 1);
            quest.medal[i] = i / 10 + 1;
            // Children are named "quest1 (1)" to "quest1 (100)", one-based. Each has its slider
            // and texts, with Completed, GOOD and Claim (holding its two sliders) inactive.
            var q = Obj("quest1 (" + (i + 1) + ")", quest.gameObject);
            Add<Slider>("slider_percentage", q);
            Txt("Txt_percent", q);
            Obj("Completed", q, false);
            Obj("GOOD", q, false);
            Txt("Text_medal", q);
            var claim = Obj("Claim", q, false);
            Add<Slider>("No", claim, false);
            Add<Slider>("Price", claim, false);
            Txt("Task", q);
        }
        // The quest count text sits under MainMenu, not under the Quest object.
        quest.TextTotalQuest = Txt("QuestCount", main);

        // The bridge shares this scene's rewards panel. In the menu it gets the manager object; a
        // mission gives it GP_Manager and the two power-bar images instead.
        var bridge = Add<Android_Unity_Ads>("Android_Unity_Ads");
        bridge.RewardAds = bridge.RewardAds_panal = rewards;
        bridge.MM_manager = manager;
    }

    /// <summary>
    /// Every mission gets the same player, HUD, enemy and props; only missions 2 and 3 add objects
    /// at the end.
    /// </summary>
    static void Mission(int no)
    {
        var info = MissionInfo();
        var rewards = Rewards();

        var player = Obj("FPS Player");
        // WeaponEffects sits on the player object itself and is handed to FPSPlayer directly.
        player.AddComponent<FPSPlayer>().WeaponEffectsComponent = player.AddComponent<WeaponEffects>();
        player.AddComponent<HP>();
        var gun = Obj("Gun", player);
        Obj("Barrel", gun);
        Obj("Sight", gun, false);
        // What the framework's weapon manager sets as the weapon is drawn.
        PlayerPref.CurrentGun = gun;
        PlayerPref.CurrentWeaponName = "M4";

        var cam = Obj("Main Camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraControl>().playerObj = player;
        cam.AddComponent<ColorCorrectionCurves>().enabled = false;

        var ui = Add<Canvas>("HUD").gameObject;
        var gp = Obj("GP_Manager");
        var m = gp.AddComponent<GP_manager>();
        // True only for missions 2 and 3, the two that get extra objects below.
        m.is_apply_change = no == 2 || no == 3;
        m.hints = new[] { "Aim for the head.", "A grenade clears a room.", "Armor soaks up damage for 15 seconds." };
        // Only mission 2 has extra-item pickup, with 2 items and a time of 1; every other mission
        // gets false and zeros.
        m.GPMissionInfo = new GP_manager.GP_MissionInfo { IsExtraItemPick = no == 2, TotalExtraItemPick = no == 2 ? 2 : 0, TotalExtraItemTime = no == 2 ? 1 : 0 };

        var menu = Obj("Menu", ui);
        var hud = m.GPMain = new GP_manager.GP_MainC { Menu = menu };
        hud.TxtCash = Txt("Cash", menu);
        hud.TxtMedal = Txt("Medal", menu);
        hud.TxtHealth = Txt("Health", menu);
        hud.TxtBulletLeft = Txt("BulletLeft", menu);
        hud.TxtTime = Txt("Time", menu);
        hud.TxtKill = Txt("Kill", menu);
        hud.TxtAmmo = Txt("Ammo", menu);
        hud.TxtGarnade = Txt("Grenade", menu);
        hud.TxtArmor = Txt("Armor", menu);
        hud.ImgArmor = Add<Image>("ArmorBar", menu);
        hud.GlowArmor = Obj("GlowArmor", menu, false);
        hud.ArmorAds = Obj("ArmorAds", menu, false);
        hud.PowerBar = Add<Image>("powerbar", menu);
        // powerbar is the PowerBar image's own object. Its children bar_simple and bar_glow
        // (inactive) become the bridge's hp and hp1.
        hud.powerbar = hud.PowerBar.gameObject;
        var simple = Add<Image>("bar_simple", hud.powerbar);
        var glow = Add<Image>("bar_glow", hud.powerbar, false);
        hud.healthanimation = Obj("LowHealth", menu, false);
        hud.crossHair1 = Add<Image>("CrossHair", menu).gameObject;
        hud.crossCentre = Add<Image>("CrossCentre", menu).gameObject;
        hud.Minimap = Obj("Minimap", ui);
        hud.FPSMenu = Obj("FPSMenu", ui);
        // Pause starts inactive; its Panel holds BOTTOM and BOTTOM_withoutnet, both inactive.
        hud.Pause = Obj("Pause", ui, false);
        var bottom = Obj("Panel", hud.Pause);
        Obj("BOTTOM", bottom, false);
        Obj("BOTTOM_withoutnet", bottom, false);

        // Most zoom controls sit under FPSMenu, and the scope under HUD. Weapon Camera is a second
        // camera at the root. Camera.main looks up "Main Camera" by name, so this extra camera
        // doesn't change it.
        m.GPZoom = new GP_manager.Zoom
        {
            Zoomimage = Obj("Scope", ui, false),
            MainMenu = Obj("PauseButton", hud.FPSMenu),
            Jump = Obj("Jump", hud.FPSMenu),
            garnade = Obj("Grenade", hud.FPSMenu),
            Gun = Obj("Fire", hud.FPSMenu),
            MoveInput = Obj("Move", hud.FPSMenu),
            ZoomSlider = Add<Slider>("Zoom", hud.FPSMenu),
            WeaponCamera = Add<Camera>("Weapon Camera"),
        };
        // The pause hint lives inside the Pause panel. The music source is a separate root object,
        // "Music".
        m.GPGamePause = new GP_manager.GP_GamePause { Pause = hud.Pause, music = Add<AudioSource>("Music"), hint = Txt("Hint", hud.Pause) };
        var over = Obj("GameOver", ui, false);
        // GameOver and GameCompleted each own texts named Cash, Quest and Hint, so a full path
        // such as HUD/GameOver/Cash tells them apart.
        m.GPGameOver = new GP_manager.GP_GameOver { GameOver = over, Cash = Txt("Cash", over), Quest = Txt("Quest", over), Hint = Txt("Hint", over) };
        Add<RestartButton>("Restart", over);
        var done = Obj("GameCompleted", ui, false);
        m.GPGameCompleted = new GP_manager.GP_GameComplete { Gamecompleted = done, TxtCash = Txt("Cash", done), TxtQuest = Txt("Quest", done), Hint = Txt("Hint", done) };
        // ADSui and obj are the same inactive HealthOffer object.
        m.ADSui = m.obj = Obj("HealthOffer", ui, false);

        // GP_animation, ExtraItemADs and the ads controller share GP_Manager with GP_manager.
        // ExtraItemADs gets GP_manager from its own object, so they must stay together.
        var banners = gp.AddComponent<GP_animation>();
        banners.ExtraTask = Obj("ExtraTask", ui, false);
        banners.TxtExtraTask = Txt("Text", banners.ExtraTask);
        banners.TargetTask = Obj("TargetTask", ui, false);
        var popups = gp.AddComponent<ExtraItemADs>();
        popups.armorPick = Obj("ArmorPick", ui, false);
        popups.headshoot = Obj("HeadShot", ui, false);
        popups.healthfull = Obj("HealthFull", ui, false);
        popups.magzinefull = Obj("MagazineFull", ui, false);
        popups.FreeGrenade = Obj("FreeGrenade", ui, false);
        popups.EnjoyingWindow = Obj("RateUs", ui, false);
        var ads = gp.AddComponent<GoogleAdsController>();
        ads.RewardAds = ads.RewardAds_panal = rewards;

        var bridge = Add<Android_Unity_Ads>("Android_Unity_Ads");
        bridge.RewardAds = bridge.RewardAds_panal = rewards;
        bridge.GP_manager = gp;
        bridge.hp = simple;
        bridge.hp1 = glow;

        var intro = Add<Info>("Info");
        intro.m_Canvas = ui.GetComponent<Canvas>();
        intro.title = Add<GAui>("Title", intro.gameObject, false);
        intro.skip = Add<GAui>("Skip", intro.gameObject, false);
        intro.music = intro.gameObject.AddComponent<AudioSource>();
        intro.Missioninfosimple = Obj("MissionInfo", ui, false);

        // One enemy stands at (0, 0, 10), with its health bar child inactive; EPower.enemy points
        // back at its own object.
        var enemy = Obj("Enemy");
        enemy.transform.position = new Vector3(0, 0, 10);
        enemy.AddComponent<CharacterDamage>();
        enemy.AddComponent<EnemyVisible>().HealthBar = Obj("HealthBar", enemy, false);
        enemy.AddComponent<EPower>().enemy = enemy;
        // Each animated prop gets its own Animator, which here keeps only the last state played.
        var fallen = Obj("Fallen Enemy");
        fallen.AddComponent<Animator>();
        fallen.AddComponent<EnemyDeath>();
        var guard = Obj("Guard");
        guard.AddComponent<Animator>();
        var patrol = guard.AddComponent<StartAnimaiotn>();
        patrol.anim_name = "Patrol";
        patrol.Gun = Obj("Rifle", guard);
        var flag = Obj("Flag");
        flag.AddComponent<Animator>();
        flag.AddComponent<StartAnimaton>().AnimationNamme = "Wave";
        Add<RotateGameobject>("Pickup");
        Add<MouseCursor>("Cursor");
        Add<SortedItems>("Items");

        // Mission 2 builds two computers, each with a Screen child carrying a Renderer. Their
        // icons sit under Minimap, so hiding or destroying an icon leaves the computer itself in
        // place.
        if (no == 2)
        {
            for (int c = 1; c <= 2; c++)
            {
                var computer = Obj("Computer" + c);
                var target = computer.AddComponent<ComputerDestroy>();
                target.lcd = Obj("Screen", computer);
                target.lcd.AddComponent<Renderer>();
                target.MiniMap = hud.Minimap;
                target.MMIcon = Add<bl_MiniMapItem>("Computer" + c + " Icon", hud.Minimap);
            }
        }
        // The hostage starts at (0, 0, 4) and the safe point is at (8, 0, 0). At the agent's
        // default speed of 3.5, walking straight between them covers √80 ≈ 8.94 units in about 2.6
        // seconds.
        if (no == 3)
        {
            var safe = Obj("Safe Point");
            safe.transform.position = new Vector3(8, 0, 0);
            var h = Obj("Hostage");
            h.transform.position = new Vector3(0, 0, 4);
            h.AddComponent<NavMeshAgent>();
            h.AddComponent<Animator>();
            var hostage = h.AddComponent<Hostage>();
            hostage.Target = safe.transform;
            hostage.Player = player.transform;
            // Target is added to GP_Manager only in mission 3, holding this hostage.
            gp.AddComponent<Target>().hostage = hostage;
        }
    }
}

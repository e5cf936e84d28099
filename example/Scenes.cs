// Builds the game's scenes in code, as their Unity scenes hold them: the scripts' components with
// their fields set as an inspector would, and buttons wired to the scripts' handlers. Build order:
// 0 splash, 1..10 Level_1..Level_10. Prefabs are kept inactive. A level is laid out in world
// units: the player stands at the origin facing +x, the targets about 25 units ahead.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class Scenes
{
    /// <summary>
    /// Registration order gives the build indices: splash is 0 and Level_n is n.
    /// </summary>
    public static void Register()
    {
        EngineHost.RegisterScene("splash", BuildSplash);
        for (int n = 1; n <= 10; n++)
        {
            // Copied on each pass so each lambda builds its own level. A captured n would be
            // shared by every lambda and read as 11 after the loop.
            int level = n;
            EngineHost.RegisterScene("Level_" + n, () => BuildLevel(level));
        }
    }

    /// <summary>
    /// A null parent leaves the object at the root. An object created inactive can be reached
    /// through its references or the host's list, but not through GameObject.Find.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// A root-level object at a world position, used for everything laid out in a level.
    /// </summary>
    static GameObject Make(string name, Vector3 position)
    {
        GameObject go = Make(name);
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// Wires the handler in code where a scene file would serialise it; it runs when the click
    /// command invokes onClick.
    /// </summary>
    static GameObject Button(string name, GameObject parent, UnityAction onClick)
    {
        GameObject go = Make(name, parent.transform);
        go.AddComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    static Text Text(string name, GameObject parent, string text = "")
    {
        Text t = Make(name, parent.transform).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Each scene builds its own sound manager with four named audio sources as children, so the
    /// show command lists them by these names while they play.
    /// </summary>
    static SoundManager Sounds()
    {
        GameObject go = Make("SoundManager");
        SoundManager sounds = go.AddComponent<SoundManager>();
        sounds._mainMenuBG = Make("MenuMusic", go.transform).AddComponent<AudioSource>();
        sounds._GamePlayBG = Make("GameplayMusic", go.transform).AddComponent<AudioSource>();
        sounds._shellSound = Make("ShellSound", go.transform).AddComponent<AudioSource>();
        sounds._airClickSound = Make("AirClickSound", go.transform).AddComponent<AudioSource>();
        return sounds;
    }

    /// <summary>Ten level buttons with their lock images, the description and Play.</summary>
    static void LevelButtons(buttonManager buttons, GameObject panel)
    {
        // Index i of this array is wired to button Level{i+1}; for example, index 0 goes to
        // Level1, which calls Btn_Level_1.
        UnityAction[] select = { buttons.Btn_Level_1, buttons.Btn_Level_2, buttons.Btn_Level_3, buttons.Btn_Level_4, buttons.Btn_Level_5,
            buttons.Btn_Level_6, buttons.Btn_Level_7, buttons.Btn_Level_8, buttons.Btn_Level_9, buttons.Btn_Level_10 };
        buttons._go_levelsButton = select.Select((s, i) => Button("Level" + (i + 1), panel, s)).ToArray();
        // Each lock image is a child of the button at the same index, so the two arrays line up
        // one to one.
        buttons._go_levelInnerImage = buttons._go_levelsButton.Select((b, i) => Make("Lock" + (i + 1), b.transform, true, typeof(Image))).ToArray();
        buttons._t_descriptions = Text("Description", panel);
        Button("PlayLevel", panel, buttons.Play_From_levelScreen_btn);
    }

    static void BuildSplash()
    {
        // No Canvas component is added; the object only groups the panels.
        GameObject canvas = Make("Canvas");
        Sounds();
        Make("SplashScreenManager").AddComponent<SplashScreenManager>();
        // Every panel starts inactive under the canvas, so none is found by name until something
        // activates it.
        Func<string, GameObject> panel = name => Make(name, canvas.transform, false);

        PanelManager panels = Make("PanelManager").AddComponent<PanelManager>();
        panels._go_panel_Splash = panel("SplashPanel");
        panels._go_loadingScreen = panel("LoadingPanel");
        GameObject menu = panels._go_panel_MainMenu = panel("MainMenuPanel");
        GameObject levels = panels._go_panel_levelScreen = panel("LevelScreenPanel");
        GameObject guns = panels._go_panel_GunSelection = panel("GunSelectionPanel");
        GameObject unlock = panels._go_panel_UnlockEverythingPopup = panel("UnlockEverythingPanel");
        GameObject offer = panels._go_panel_UnlockEverythingPopupOffer = panel("UnlockOfferPanel");
        GameObject consent = panels._go_panel_Concent = panel("ConsentPanel");
        GameObject rate = panels._go_panel_RatePanel = panel("RatePanel");
        // Stay values for the splash and loading panels, as an inspector would set them.
        panels._f_SplashStay = 2;
        panels._f_loadingStay = 2;

        buttonManager buttons = Make("buttonManager").AddComponent<buttonManager>();
        buttons._go_fadepanel = Make("FadePanel", canvas.transform, false, typeof(EasyTween));
        buttons._txt_totalcoins1 = Text("MenuCoins", menu);
        buttons._txt_totalcoins2 = Text("LevelCoins", levels);
        buttons._txt_totalcoins3 = Text("GunCoins", guns);
        // The button manager and the panel manager share the same loading panel instance.
        buttons.loadingPanel = panels._go_loadingScreen;
        LevelButtons(buttons, levels);
        buttons._go_animationbuttons = new[] {
            Button("Play", menu, buttons.play), Button("Levels", menu, buttons.levelScreen), Button("Begin", menu, buttons.Begin),
            Button("Rate", menu, buttons.Rate), Button("MoreGames", menu, buttons.MoreGames), Button("Exit", menu, buttons.localExitCall) };
        foreach (GameObject b in buttons._go_animationbuttons) b.AddComponent<EasyTween>();
        GameObject privacy = Make("Privacy", menu.transform);
        // The policy handler lives on the button's own object, so its listener is wired as the
        // component is added.
        privacy.AddComponent<Button>().onClick.AddListener(privacy.AddComponent<PrivacyPolicy>().PP__PrivacyPolicy);
        Button("StartMission", guns, buttons.StartMission);
        Button("TestCoins", guns, buttons.TestingPurchasedCoins);
        Button("RateNow", rate, buttons.Rate);

        ConsentScript consentScript = consent.AddComponent<ConsentScript>();
        consentScript.PrivacyLink = "https://privacy.example/policy";
        consentScript.dialog = consent;
        consentScript.MainMenu = menu;
        // After each consent answer, the listener itself also switches the menu on, in addition to
        // what the handler does.
        Button("Yes", consent, () => { consentScript.Yes(); menu.SetActive(true); });
        Button("No", consent, () => { consentScript.No(); menu.SetActive(true); });
        Button("Decline", consent, () => { consentScript.Decline(); menu.SetActive(true); });
        Button("PrivacyLink", consent, consentScript.openPrivacyPolicy);

        // The store gets its product ids and references to its offer buttons. Several buttons on
        // other panels call the same handlers; for example, BuyAllLevels and UnlockAllLevelsOffer
        // both call UnlockedAllLevels.
        PurchaseCoins store = Make("PurchaseCoins").AddComponent<PurchaseCoins>();
        store.UnlockedAllLevelsId = "unlock_all_levels";
        store.RemoveAdds_ID = "remove_ads";
        store.Both = "unlock_everything";
        store.UnlockAllGunsID = "unlock_all_guns";
        store.buy_1000_Coins = "coins_1000";
        store.buy_2000_Coins = "coins_2000";
        store.buy_5000_Coins = "coins_5000";
        store.buy_10000_Coins = "coins_10000";
        store.UnlockAllLevelsPurchase = Button("UnlockAllLevelsOffer", levels, store.UnlockedAllLevels);
        store.RemoveAdds = Button("RemoveAdsOffer", menu, store.RemoveAdsPermanent);
        store.Doboth = Button("BothOffer", menu, store.BothUnlock);
        store.UnlockAllGunsBtn = Button("UnlockAllGunsOffer", guns, store.UnlockAllGuns);
        // WatchVideo takes a mode word: showpopup here and on WatchVideo, showad on WatchAd, and
        // hidePopup on ClosePopup.
        store.RewardedVideoButton = Button("RewardedVideoOffer", menu, () => store.WatchVideo("showpopup"));
        Button("BuyCoins1000", guns, store.Buy_1000Coins);
        Button("BuyCoins2000", guns, store.Buy_2000Coins);
        Button("BuyCoins5000", guns, store.Buy_5000Coins);
        Button("BuyCoins10000", guns, store.Buy_10000Coins);
        Button("BuyAllLevels", guns, store.UnlockedAllLevels);
        Button("BuyAllGuns", guns, store.UnlockAllGuns);
        Button("BuyRemoveAds", guns, store.RemoveAdsPermanent);
        Button("BuyEverything", unlock, store.BothUnlock);
        Button("CloseUnlock", unlock, () => unlock.SetActive(false));
        Button("BuyOffer", offer, store.BothUnlock);
        Button("CloseOffer", offer, () => offer.SetActive(false));
        Button("WatchVideo", menu, () => store.WatchVideo("showpopup"));
        store.RewardVideoPOpup = panel("RewardVideoPanel");
        Button("WatchAd", store.RewardVideoPOpup, () => store.WatchVideo("showad"));
        Button("ClosePopup", store.RewardVideoPOpup, () => store.WatchVideo("hidePopup"));
        // Starts hidden, with a fixed message as its child.
        store.VideoNotAvalible = Make("VideoNotAvailable", canvas.transform, false);
        Text("VideoNotAvailableText", store.VideoNotAvalible, "Video not available");

        // One object carries both the gun selection and the utility store scripts.
        Make("GunSelection", null, true, typeof(GunSelection), typeof(playerUtilityStore));

        // The exit prompt is a hidden child of the Exit object: No hides it and Yes calls the
        // script's Quit.
        GameObject exitObject = Make("Exit");
        exit exitScript = exitObject.AddComponent<exit>();
        GameObject prompt = exitScript.ExitPanel = Make("ExitPanel", exitObject.transform, false);
        Button("ExitNo", prompt, () => prompt.SetActive(false));
        Button("ExitYes", prompt, exitScript.Quit);
    }

    /// <summary>A body with head and body hit zones, two skins and a trigger at its feet.</summary>
    static GameObject Body(string name, string part, Vector3 position, GameObject deadBody, int skin)
    {
        // Yaw 270 turns the body's forward from +z to -x, so it faces back toward the player at
        // the origin.
        GameObject root = Make(name, position);
        root.transform.rotation = Quaternion.Euler(0, 270, 0);
        DamageManager damage = root.AddComponent<DamageManager>();
        damage.DeadBody = deadBody;
        // A trigger sphere on the root; the head and body hit zones are separate child objects.
        root.AddComponent<SphereCollider>().isTrigger = true;
        root.AddComponent<Animator>();
        SmartEnemySkin skins = root.AddComponent<SmartEnemySkin>();
        // Exactly one skin is active for skin 0 or 1; for example, skin 1 shows SkinB. Any other
        // value leaves both hidden.
        skins._Skins = new[] { Make(part + "SkinA", root.transform, skin == 0), Make(part + "SkinB", root.transform, skin == 1) };
        // The head sits 1.7 units above the root and the body zone 1 unit up. Each has its own
        // AudioSource and a link back to the root.
        GameObject head = Make(part + "Head", root.transform, true, typeof(Hit_Head), typeof(AudioSource));
        head.transform.localPosition = new Vector3(0, 1.7f, 0);
        head.GetComponent<Hit_Head>().RootObject = root;
        // Relies on a CapsuleCollider already being on the head object, as none is added here.
        head.GetComponent<CapsuleCollider>().radius = 0.3f;
        GameObject body = Make(part + "Body", root.transform, true, typeof(Hit_Body), typeof(AudioSource));
        body.transform.localPosition = new Vector3(0, 1, 0);
        body.GetComponent<Hit_Body>().RootObject = root;
        return root;
    }

    /// <summary>
    /// A body tagged Enemy and given the Enemy script; the civilian uses Body alone.
    /// </summary>
    static GameObject Enemy(string name, string part, Vector3 position, GameObject deadBody, int skin)
    {
        GameObject enemy = Body(name, part, position, deadBody, skin);
        enemy.tag = "Enemy";
        enemy.AddComponent<Enemy>();
        return enemy;
    }

    /// <summary>
    /// With no waypoints given, params yields an empty array, as for the bomber and the runners.
    /// </summary>
    static SucideBomberManager Walker(GameObject enemy, float animationSpeed, params Transform[] waypoints)
    {
        SucideBomberManager walker = enemy.AddComponent<SucideBomberManager>();
        walker._f_AnimationSpeed = animationSpeed;
        walker.waypoint = waypoints;
        return walker;
    }

    /// <summary>
    /// Tagged WayPoints and given a trigger sphere at that position.
    /// </summary>
    static Transform Waypoint(string name, Vector3 position)
    {
        GameObject go = Make(name, position);
        go.tag = "WayPoints";
        go.AddComponent<SphereCollider>().isTrigger = true;
        return go.transform;
    }

    /// <summary>
    /// A trigger sphere of the given radius, with the zone script T on the same object. The script
    /// is returned so callers can wire it.
    /// </summary>
    static T Zone<T>(string name, Vector3 position, float radius) where T : Component
    {
        GameObject go = Make(name, position);
        SphereCollider zone = go.AddComponent<SphereCollider>();
        zone.isTrigger = true;
        zone.radius = radius;
        return go.AddComponent<T>();
    }

    static void BuildLevel(int n)
    {
        // The level number is stored on the manager, and NewBehaviourScript shares its object.
        LevelManager level = Make("LevelManager").AddComponent<LevelManager>();
        level._i_CurrentLevelNo = n;
        level.gameObject.AddComponent<NewBehaviourScript>();
        SoundManager sounds = Sounds();
        GameObject canvas = Make("Canvas");
        Func<string, GameObject> panel = name => Make(name, canvas.transform, false);

        gunCustom game = Make("pelnetixCustomManager").AddComponent<gunCustom>();
        game._levelManager = level;
        game._soundManager = sounds;
        GameObject inGame = game._panelInGame = panel("InGamePanel");
        GameObject paused = game._panelPaused = panel("PausedPanel");
        GameObject brief = game._panelbrief = panel("BriefPanel");
        GameObject complete = game._panellevelcomplete = panel("LevelCompletePanel");
        GameObject failed = game._panellevelfailed = panel("LevelFailedPanel");
        GameObject levels = game._panellevelscreen = panel("LevelScreenPanel");
        game._panelFade = Make("FadePanel", canvas.transform, false, typeof(EasyTween));
        game._panelmainmenu = panel("MainMenuPanel");
        // Sixty for the time, eight bullets, and a win of 100 per level number; for example, 300
        // on level 3.
        game._f_ThisLevelgivenTime = 60;
        game._i_availableBullets = 8;
        game._i_WinAmount = 100 * n;

        // The player stands at the level's spawn point; spawn point 0 is the placeholder.
        game._go_playerPosition = Enumerable.Range(0, 11).Select(i => Make("SpawnPoint" + i)).ToArray();
        // All eleven spawn points sit at the origin; yaw 90 turns forward from +z to +x, toward
        // the targets.
        foreach (GameObject spawn in game._go_playerPosition) spawn.transform.rotation = Quaternion.Euler(0, 90, 0);
        game._Player = Make("Player");
        game._fpsController = game._Player.AddComponent<FPSController>();
        // The FPS camera sits at eye height 1.6 above the player. The gun-view camera and the gun
        // are its children, so they turn with it.
        game._fpsmain = Make("FPSCamera", game._Player.transform, true, typeof(Camera));
        game._fpsmain.transform.localPosition = new Vector3(0, 1.6f, 0);
        GameObject gunView = Make("GunView", game._fpsmain.transform, true, typeof(Camera));
        // Eight gun meshes, GunMesh1 to GunMesh8, all active under the gun-view camera.
        game._go_GunMeshes = Enumerable.Range(1, 8).Select(i => Make("GunMesh" + i, gunView.transform)).ToArray();
        GameObject gunObject = Make("Gun", game._fpsmain.transform);
        gunObject.transform.localPosition = new Vector3(0.2f, -0.2f, 0.5f);
        Gun gun = game._gun = gunObject.AddComponent<Gun>();
        gun.NormalCamera = game._fpsmain.GetComponent<Camera>();

        // The action camera is a separate root object, not under the player, and its motion blur
        // is linked to the script.
        GameObject actionCamera = Make("ActionCamera", null, true, typeof(Camera), typeof(MotionBlur));
        game._AS_ActionCamera = actionCamera.AddComponent<AS_ActionCamera>();
        game._AS_ActionCamera.motionBlur = actionCamera.GetComponent<MotionBlur>();
        // The preset links the gun to the action camera: the gun holds the preset and the preset
        // holds the camera.
        AP_BulletFollowPreset8 preset = Make("ActionPreset").AddComponent<AP_BulletFollowPreset8>();
        preset.ActionCam = game._AS_ActionCamera;
        gun.ActionPreset = preset;

        // The bullet template is built active, given its script and camera, then hidden so it
        // serves as a prefab. AS_Bullet's RequireComponent adds its Rigidbody.
        GameObject bullet = Make("AS_Bullet 2 small", null, true, typeof(MotionBlur));
        GameObject bulletCamera = Make("BulletCamera", bullet.transform, false, typeof(Camera), typeof(Animator), typeof(MotionBlur),
            typeof(CameraFilterPack_Blur_Radial_Fast), typeof(DepthOfFieldDeprecated), typeof(actionCam));
        // The bullet camera starts 2 units behind and 0.3 above the bullet; AS_Bullet's StartLerp
        // moves it in toward the bullet.
        bulletCamera.transform.localPosition = new Vector3(0, 0.3f, -2);
        bullet.AddComponent<AS_Bullet>().CustomCamAnim = bulletCamera;
        bullet.SetActive(false);
        gun.Bullet = bullet;

        // In-game panel
        GameObject shoot = Button("Shoot", inGame, gun.Shoot);
        // Shoot runs three listeners in the order they were added: the gun fires, the remaining
        // bullets are shown, then the shell sound plays.
        shoot.GetComponent<Button>().onClick.AddListener(game.ShowRemainingBullets);
        shoot.GetComponent<Button>().onClick.AddListener(sounds.PlayShellSound);
        game._btn_shootButton = shoot.GetComponent<Button>();
        Button("Pause", inGame, game.Paused_Btn);
        game._sli_zoominglsider = Make("Zoom", inGame.transform).AddComponent<Slider>();
        // The slider's new value is dropped; SliderZooming is called with no argument.
        game._sli_zoominglsider.onValueChanged.AddListener(value => game.SliderZooming());
        game._go_Crosshiar = Make("Crosshair", inGame.transform);
        game._go_Scope = Make("Scope", inGame.transform);
        game._t_Timmer = Text("Timer", inGame);
        game._t_availableAndShootBullets = Text("Bullets", inGame);
        game._img_RemainingBullets = Make("AmmoBar", inGame.transform).AddComponent<Image>();
        game._img_healthBar = Make("HealthBar", inGame.transform).AddComponent<Image>();
        game.healthImage = Make("HealthImage", inGame.transform).AddComponent<Animator>();
        game.healthImage.enabled = false;
        GameObject zoomHint = Make("ZoomHint", inGame.transform, true, typeof(EasyTween));
        // Each hint's helper is pointed at the tween on its own object.
        zoomHint.AddComponent<FlashSliderOpenClose>()._et = zoomHint.GetComponent<EasyTween>();
        GameObject shootHint = Make("ShootHint", inGame.transform, true, typeof(RectTransform), typeof(TweenPosition));
        shootHint.AddComponent<TweenStoper>()._TP = shootHint.GetComponent<TweenPosition>();

        // Brief: its animation ends with an event that shows OK.
        Text("BriefText", brief, "Mission " + n);
        game._btn_OkBriefButton = Button("OK", brief, game.OpenInGamePanel).GetComponent<Button>();
        Animator briefAnimator = brief.AddComponent<Animator>();
        // The event uses the same state name, Brief, that PlayAnimationScript is given to play.
        briefAnimator.AddEvent("Brief", 3, game.OpenOkBtnsOfBrief);
        brief.AddComponent<PlayAnimationScript>().stateName = "Brief";

        // The paused, complete and failed panels reuse button names such as MainMenu and Restart,
        // so the click command reaches whichever is in an active panel.
        Button("Resume", paused, game.Resume_btn);
        Button("Levels", paused, game.OpenLevelSelection_btn);
        Button("MainMenu", paused, game.MainMenu_Btn);
        Button("Restart", paused, game.Restart_Btn);
        game._txtWinAmountText = Text("WinAmount", complete);
        Button("MainMenu", complete, game.MainMenu_Btn);
        Button("Next", complete, game.NextBtn);
        game._t_YouKilledCivilian = Text("CivilianKilled", failed, "You killed a civilian");
        Button("Levels", failed, game.LevelSelection_btn);
        Button("MainMenu", failed, game.MainMenu_Btn);
        Button("Restart", failed, game.Restart_Btn);

        // The level's button manager shares the fade panel, has no animated menu buttons, and gets
        // the same ten level buttons on the level screen panel.
        buttonManager buttons = game._buttonManager = Make("buttonManager").AddComponent<buttonManager>();
        buttons._go_fadepanel = game._panelFade;
        buttons._go_animationbuttons = new GameObject[0];
        LevelButtons(buttons, levels);
        Button("Close", levels, game.ClosedbuttonInLevelScreen);

        // Targets
        GameObject deadBody = Make("DeadBody", null, true, typeof(AS_RagdollReplace));
        // A dead-body template with two skins, hidden right after as a prefab that DamageManager
        // is given.
        deadBody.AddComponent<SmartDeadbodySkin>()._Skin = new[] { Make("DeadSkinA", deadBody.transform), Make("DeadSkinB", deadBody.transform) };
        deadBody.SetActive(false);
        // Kill counts by level number, with index 0 unused; for example, level 8 needs 3.
        int[] kills = { 0, 1, 2, 2, 1, 1, 2, 2, 3, 2, 3 };
        game._f_NoOfEnimiesToKillThisLevel = kills[n];
        string prefix = n == 9 ? "Runner" : "Enemy";
        // Level 7 builds one numbered enemy though its count is 2, and its bomber is added below
        // as a further Enemy. Positions step 4 units along z: i = 1 at (25, 0, 4), i = 2 at (25,
        // 0, 0), i = 3 at (25, 0, -4). Skins alternate with i % 2.
        GameObject[] enemies = Enumerable.Range(1, n == 7 ? 1 : kills[n])
            .Select(i => Enemy(prefix + i, prefix + i, new Vector3(25, 0, 8 - 4 * i), deadBody, i % 2)).ToArray();
        // The civilian is a plain Body without the Enemy tag, turning on x and z to follow the
        // player.
        GameObject civilian = Body("Civilian", "Civilian", new Vector3(20, 0, -8), deadBody, 0);
        civilian.AddComponent<PedestrianObject>();
        LookTargetSeperateAxis look = civilian.AddComponent<LookTargetSeperateAxis>();
        look.Target = game._Player.transform;
        look.Look_X = look.Look_Z = true;
        GameObject wall = Make("Wall", new Vector3(30, 1.5f, 12));
        wall.AddComponent<SphereCollider>().radius = 1;
        wall.AddComponent<Hit_Normal>();
        wall.AddComponent<AudioSource>();
        Make("Windmill", new Vector3(40, 5, 0)).AddComponent<AS_rotation>().Speed = new Vector3(0, 2, 0);

        // Levels 2, 4 and 10 get no setup beyond the shared targets.
        if (n == 1 || n == 3)
        {
            // Walkers head for the escape zone.
            lvlOneFailScript escape = Zone<lvlOneFailScript>("EscapeZone", new Vector3(25, 0, 14), 1);
            Transform end = Make("WalkEnd", new Vector3(25, 0, 40)).transform;
            foreach (GameObject enemy in enemies)
            {
                // Yaw 0 faces the walkers along +z, toward the escape zone at z = 14 and the end
                // point at z = 40.
                enemy.transform.rotation = Quaternion.Euler(0, 0, 0);
                WalkingAI walker = enemy.AddComponent<WalkingAI>();
                walker.humanbody = enemy.transform;
                walker.speed = 0.5f;
                walker.waypoint = new[] { escape.transform, end };
            }
        }
        else if (n == 5)
        {
            policeScript police = Make("Police").AddComponent<policeScript>();
            // The cops stand at x = 15, with z = -3, 0, 3 and 6.
            GameObject[] cops = Enumerable.Range(1, 4).Select(i => Make("Police" + i, new Vector3(15, 0, -6 + 3 * i))).ToArray();
            foreach (GameObject cop in cops) cop.AddComponent<Animator>();
            police._go_police_1 = cops[0];
            police._go_police_2 = cops[1];
            police._go_police_3 = cops[2];
            police._go_police_4 = cops[3];
            police._f_DifferenceTimeBwAnimations = 0.5f;
        }
        else if (n == 6)
        {
            Zone<lvlSixScript>("MeetingZone", new Vector3(25, 0, 20), 1);
            DrugDealerManager dealers = Make("DrugDealerManager").AddComponent<DrugDealerManager>();
            // Every dealer gets its own two waypoints, named after it but at the same positions:
            // (35, 0, 20), then (35, 0, 30).
            dealers._dealers = enemies.Select(e => Walker(e, 1, Waypoint(e.name + "Waypoint1", new Vector3(35, 0, 20)), Waypoint(e.name + "Waypoint2", new Vector3(35, 0, 30)))).ToArray();
        }
        else if (n == 7)
        {
            // The bomber starts at (25, 0, -14) with no waypoints; the bomb zone lies at (15, 0,
            // -10) with radius 1.5.
            GameObject bomber = Enemy("CH FILE 2 Bobmer", "Bomber", new Vector3(25, 0, -14), deadBody, 0);
            Walker(bomber, 1.5f);
            bombBlaster blaster = Zone<bombBlaster>("BombZone", new Vector3(15, 0, -10), 1.5f);
            blaster._bomber = bomber;
            blaster._Explosions = blaster.gameObject.AddComponent<Explosions>();
            blaster._Explosions._explosion = Make("Explosion", null, true, typeof(AudioSource));
            // The explosion starts hidden.
            blaster._Explosions._explosion.SetActive(false);
        }
        else if (n == 8)
        {
            ShootingManager shooters = Make("ShootingManager").AddComponent<ShootingManager>();
            // Uses the three enemies that level 8's count of 3 produces.
            shooters._go_shooter_1 = enemies[0];
            shooters._go_shooter_2 = enemies[1];
            shooters._go_shooter_3 = enemies[2];
        }
        else if (n == 9)
        {
            // Runners walk at speed 1.2 with no waypoints; the meeting point is at (35, 0, 0).
            foreach (GameObject runner in enemies) Walker(runner, 1.2f);
            Zone<lvl9>("MeetingPoint", new Vector3(35, 0, 0), 1);
        }
    }
}

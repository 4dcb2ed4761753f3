// The scenes the game's code expects, built in code: the names and tags its scripts look up are fixed,
// the rest is this example's. Art and sound are blank placeholders named for what they stand for.
using System;
using Exploder;
using Exploder.Demo;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Effects;

public static class Scenes
{
    /// <summary>
    /// The parent is set before the local position and rotation, so x, y, z and yaw are taken
    /// relative to it; with no parent they are world values. Yaw turns about the vertical axis
    /// only, in degrees.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, float yaw = 0)
    {
        var g = new GameObject(name);
        if (parent) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, z);
        g.transform.localRotation = Quaternion.Euler(0, yaw, 0);
        return g;
    }

    /// <summary>
    /// Off returns the same object, so a deactivated object can be built and assigned in one
    /// expression.
    /// </summary>
    static GameObject Off(GameObject g) { g.SetActive(false); return g; }
    /// <summary>
    /// The Text sits on its own new child object, named by name, under parent.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "") { var t = Obj(name, parent).AddComponent<Text>(); t.text = text; return t; }
    static AudioClip Clip(string name) => new AudioClip(name);

    static BoxCollider Box(GameObject g, float x, float y, float z, bool trigger = false)
    {
        var b = g.AddComponent<BoxCollider>();
        b.size = new Vector3(x, y, z);
        b.isTrigger = trigger;
        return b;
    }

    static Rigidbody Body(GameObject g, bool gravity = true, float mass = 1)
    {
        var r = g.AddComponent<Rigidbody>();
        r.useGravity = gravity;
        r.mass = mass;
        return r;
    }

    /// <summary>
    /// Each call makes a separate particle prefab; as a prefab it is kept out of the scene, so its
    /// components neither start nor update, and no name or tag lookup finds it.
    /// </summary>
    static GameObject Effect(string name)
    {
        var g = Obj(name);
        g.AddComponent<ParticleSystem>();
        g.AddComponent<ParticleSystemMultiplier>().multiplier = 2;
        return Engine.Prefab(g);
    }

    /// <summary>
    /// Objects start active unless wrapped in Off: of the menus, MainMenu, LevelLodingCanvas,
    /// NoMoneyIndicator_Menu and SettingImage are on at first, while ChooseMenu, GunBuyMenu and
    /// AlertMenu are not.
    /// </summary>
    public static void ScrollMenu()
    {
        var holder = Obj("MainMenuScript");
        holder.AddComponent<AudioSource>();
        var m = holder.AddComponent<MainMenuScript>();
        m.Menusound = Clip("Menusound");
        m.ClickSound = Clip("ClickSound");

        var canvas = Obj("Canvas");
        m.MainMenu = Obj("MainMenu", canvas);
        Label("Title", m.MainMenu, "Bow Hunter");
        // These buttons are bare objects with nothing added beyond what Obj gives.
        foreach (string button in new[] { "Play", "StartCamp", "Bow Shop", "Settings" }) Obj(button, m.MainMenu);
        m.Music_Button_On = Obj("Music_Button_On", m.MainMenu);
        m.Music_Button_on_Sel = Obj("Music_Button_on_Sel", m.MainMenu);
        m.Music_Button_off = Obj("Music_Button_off", m.MainMenu);
        m.Music_Button_off_sel = Obj("Music_Button_off_sel", m.MainMenu);

        m.ChooseMenu = Off(Obj("ChooseMenu", canvas));
        foreach (string button in new[] { "Level 1", "Level 2", "Level 3", "Back" }) Obj(button, m.ChooseMenu);
        m.LevelLodingCanvas = Obj("LevelLodingCanvas", canvas);
        Label("LoadingText", m.LevelLodingCanvas, "Loading...");

        m.GunBuyMenu = Off(Obj("GunBuyMenu", canvas));
        m.Price = Label("Price", m.GunBuyMenu);
        m.ClipSize = Label("ClipSize", m.GunBuyMenu);
        m.Accuracy = Label("Accuracy", m.GunBuyMenu);
        m.GunLevelScoreindicator = Label("Coins", m.GunBuyMenu);
        m.BuyMenuButtonText = Label("BuyMenuButtonText", m.GunBuyMenu, "Buy");
        // As an Image, the lock shows up in show as "image on" or "image off".
        m.Gun2Lock = Obj("LockImage", m.GunBuyMenu).AddComponent<Image>();
        m.NextGun_Button = Obj("NextGun_Button", m.GunBuyMenu);
        m.PreviousGun_Button = Obj("PreviousGun_Button", m.GunBuyMenu);
        m.Purchase_Button = Obj("Purchase_Button", m.GunBuyMenu);
        m.Select_Button = Obj("Select_Button", m.GunBuyMenu);
        Obj("Back", m.GunBuyMenu);

        m.AlertMenu = Off(Obj("AlertMenu", canvas));
        // show lists an Animator's true bools, so these Animators make the states a menu script
        // sets visible on the text screen.
        m.AlertMenu.AddComponent<Animator>();
        Label("AlertText", m.AlertMenu, "Buy this bow?");
        m.NoMoneyIndicator_Menu = Obj("NoMoneyIndicator_Menu", canvas);
        m.NoMoneyIndicator_Menu.AddComponent<Animator>();
        Label("NoMoneyText", m.NoMoneyIndicator_Menu, "Not enough coins");
        m.SettingImage = Obj("SettingImage", canvas);
        m.SettingImage.AddComponent<Animator>();
        m.TouchNotPressed = Obj("TouchNotPressed", m.SettingImage);
        m.TouchPreesed = Obj("TouchPreesed", m.SettingImage);
        m.TiltNotPressed = Obj("TiltNotPressed", m.SettingImage);
        m.TittPressed = Obj("TittPressed", m.SettingImage);
        Obj("Sensitivity", m.SettingImage);
        Obj("Close", m.SettingImage);

        m.BowBuyobjCollection = Obj("BowBuyobjCollection");
        m.G1 = Obj("G1", m.BowBuyobjCollection);
        // Of the five bow models, only G1 starts active.
        m.G2 = Off(Obj("G2", m.BowBuyobjCollection));
        m.G3 = Off(Obj("G3", m.BowBuyobjCollection));
        m.G4 = Off(Obj("G4", m.BowBuyobjCollection));
        m.G5 = Off(Obj("G5", m.BowBuyobjCollection));

        // The page's bow bobs and shoots every duck that flies through its aim (straight ahead).
        m.BowAndArrow = Obj("BowAndArrow");
        m.BowAndArrow.AddComponent<FlyDemo>().Height = 0.2f;
        var bow = Obj("Bow and Arrow5", m.BowAndArrow);
        bow.AddComponent<Animator>();
        var shoot = bow.AddComponent<Main_PageShootArrow>();
        shoot.ArrowModel = Obj("ArrowModel", bow);
        // With no dead ducks passed, Length is 0, so Arrow skips them and the three dead-duck
        // fields stay unset; the effects and the flash are null too.
        shoot.Arrow = Arrow(null, null, null);
        shoot.BirdBreakEffect = Effect("Feathers");
        // The spawn point is 2 units left of Point1, at the same depth of 10.
        shoot.SpawnPointsForDuck = Obj("DuckSpawnPoint", null, -12, 0, 10);

        // The two tagged points are 20 apart, at x -10 and 10, on the ducks' line z 10.
        Obj("Point1", null, -10, 0, 10).tag = "Points";
        Obj("Point2", null, 10, 0, 10).tag = "Points";
        // This duck stays in the scene at Point1's place. The one built at x 0 becomes the prefab
        // for shoot.Duck, so it never appears itself.
        MenuDuck(-10);
        shoot.Duck = Engine.Prefab(MenuDuck(0));
    }

    static GameObject MenuDuck(float x)
    {
        var duck = Obj("Duck", null, x, 0, 10);
        duck.tag = "Duck";
        var patrol = duck.AddComponent<DuckMainPagePatrol>();
        patrol.Speed = 5;
        patrol.wayPoints = new Transform[2];
        // Without gravity the duck holds its height with nothing under it.
        Body(duck, gravity: false);
        duck.AddComponent<Animator>();
        Box(duck, 1, 1, 1);
        return duck;
    }

    static GameObject Arrow(GameObject birdsEffect, GameObject hurtEffect, ScoreFlashFollow3D flash, params GameObject[] deadDucks)
    {
        var arrow = Obj("Arrow_prefab");
        arrow.tag = "Arrow";
        var script = arrow.AddComponent<Arrow_Script>();
        script.BirdsEffect = birdsEffect;
        script.DearHurtEffect = hurtEffect;
        script.sc = flash;
        // Only exactly three dead ducks fill the fields; any other count leaves all three unset.
        if (deadDucks.Length == 3) (script.Duck1Prefab, script.Duck2Prefab, script.Duck3Prefab) = (deadDucks[0], deadDucks[1], deadDucks[2]);
        Body(arrow);
        Box(arrow, 0.1f, 0.1f, 0.8f);
        return Engine.Prefab(arrow);
    }

    // A live duck: a root whose child flies from the root to its two waypoints ahead of it.
    static GameObject LiveDuck(string name)
    {
        // The root is built at the origin with no turn, and the waypoints are its children, so a
        // copy moves and turns them with it. At D1's place and turn (x -25, yaw 90), WayPoint1
        // would lie at x 0 and WayPoint2 at x 25, both 15 up and 30 ahead.
        var root = Obj(name);
        var duck = Obj("Duck", root);
        duck.tag = "Duck";
        var patrol = duck.AddComponent<DuckPatrol>();
        patrol.Speed = 5;
        patrol.wayPoints = new[] { Obj("WayPoint1", root, 0, 0, 25).transform, Obj("WayPoint2", root, 0, 0, 50).transform };
        Body(duck, gravity: false);
        duck.AddComponent<Animator>();
        Box(duck, 1.5f, 1, 1.5f);
        // Prefab recurses, so the child duck and both waypoints leave the scene with the root.
        return Engine.Prefab(root);
    }

    static GameObject DeadDuck(string name, GameObject splash)
    {
        var duck = Obj(name);
        var self = duck.AddComponent<SelfDestroyBired>();
        // Engine starts only enabled behaviours, so SelfDestroyBired's Start and Update wait until
        // something enables it.
        self.enabled = false;
        self.EffectsOfWater = splash;
        // With gravity on, a dead duck falls, unlike the live ones.
        Body(duck);
        Box(duck, 1, 0.5f, 1);
        return Engine.Prefab(duck);
    }

    /// <summary>
    /// Animal leaves the object in the scene; callers make it a prefab, as the stag and the
    /// elephant are below.
    /// </summary>
    static GameObject Animal(string name, string tag, float x, float y, float z, Vector3 size, Transform[] path)
    {
        var animal = Obj(name, null, x, y, z);
        animal.tag = tag;
        animal.AddComponent<TowardsPlayer>();
        animal.AddComponent<Animal_Patrol>().wayPoints = path;
        Body(animal, gravity: false);
        Box(animal, size.x, size.y, size.z);
        animal.AddComponent<Animation>();
        return animal;
    }

    public static void Levels()
    {
        var feathers = Effect("Feathers");
        var blood = Effect("Blood");
        var splash = Effect("Splash");
        var flashHolder = Obj("ScoreFlash");
        // The flash component sits on an object that becomes a prefab on the next line, so its
        // Start, which prints the score and destroys its object, never runs for this one.
        var flash = flashHolder.AddComponent<ScoreFlashFollow3D>();
        Engine.Prefab(flashHolder);
        // All three dead ducks share the one Splash prefab.
        var dead = new[] { DeadDuck("DeadDuck_1", splash), DeadDuck("DeadDuck_2", splash), DeadDuck("DeadDuck_3", splash) };
        var arrow = Arrow(feathers, blood, flash, dead);
        var ducks = new[] { LiveDuck("Duck_1"), LiveDuck("Duck_2"), LiveDuck("Duck_3") };

        // The player: turned by the touchpad or the tilt, within FpsRoationControl's limits.
        var player = Obj("FPSController", null, 0, 2, 0);
        // levelIndicator, the tilt script and FpsRoationControl all sit on the player root, which
        // is also the Transform the touchpad turns.
        var indicator = player.AddComponent<levelIndicator>();
        player.AddComponent<AccelometerScript>();
        player.AddComponent<FpsRoationControl>();
        var eye = Obj("FirstPersonCharacter", player);
        // The tag lets Camera.main find this camera.
        eye.tag = "MainCamera";
        eye.AddComponent<Camera>();
        eye.AddComponent<Animator>();
        eye.AddComponent<AudioSource>();
        var bow = eye.AddComponent<Bow_demo>();
        eye.AddComponent<CrossHair_CS>().CroosHairTexture = new Texture2D("CrossHair");
        // Reflection fills Bow_demo's numbered public fields Bow1 to Bow5, SpawnPoint1 to 5 and
        // ArrowofModel1 to 5. GetField gives null for a field that isn't public or doesn't exist,
        // and SetValue then throws. Each spawn point and arrow model sits half a unit ahead of its
        // bow.
        for (int i = 1; i <= 5; i++)
        {
            var b = Obj("Bow" + i, eye);
            typeof(Bow_demo).GetField("Bow" + i).SetValue(bow, b);
            typeof(Bow_demo).GetField("SpawnPoint" + i).SetValue(bow, Obj("SpawnPoint" + i, b, 0, 0, 0.5f));
            typeof(Bow_demo).GetField("ArrowofModel" + i).SetValue(bow, Obj("Arrow" + i, b, 0, 0, 0.5f));
        }
        bow.ArrowPrefab = arrow;
        bow.BirdBreakEffect = feathers;
        bow.DearHurtEffect = blood;
        (bow.Duck1Prefab, bow.Duck2Prefab, bow.Duck3Prefab) = (dead[0], dead[1], dead[2]);
        bow.sc = flash;
        bow.ArrowSound = Clip("ArrowSound");
        // With a null parent the Ad label is a root, and Prefab keeps it out of the scene.
        bow.myadv = Engine.Prefab(Label("Ad", null, "Ad: arrows refilled").gameObject);

        var canvas = Obj("EasyTouchControlsCanvas");
        canvas.AddComponent<AudioSource>();
        var menu = canvas.AddComponent<MenuScript>();
        menu.Menusound = Clip("Menusound");
        menu.ClickSound = Clip("ClickSound");
        menu.Maincamera = eye;
        // PauseMenu and LvlFailed start active; LevelComplete and LevelFailed start off.
        menu.PauseMenu = Obj("PauseMenu", canvas);
        menu.LvlFailed = Obj("LvlFailed", canvas);
        menu.RequiredStar = Label("RequiredStar", menu.LvlFailed);
        menu.HighestScoreLF = Label("HighestScoreLF", menu.LvlFailed);
        menu.loadingcontainer = Obj("loadingcontainer", canvas);
        menu.levelcompobj = Off(Obj("LevelComplete", canvas));
        menu.levelfailobj = Off(Obj("LevelFailed", canvas));
        Label("totalarrow", canvas);
        Label("warning", canvas);
        Obj("btnpurchase", canvas).AddComponent<ETCButton>();
        indicator.Touchpad = Obj("TouchPad", canvas).AddComponent<ETCTouchPad>();
        // The pad turns the player root, so "drag 10 0" adds 10 degrees of yaw and "drag 0 10"
        // lowers the pitch by 10, tilting the view up.
        indicator.Touchpad.turned = player.transform;
        var hud = Obj("Score_Manager", canvas);
        var score = hud.AddComponent<Score_Manager>();
        score.Hits = Label("Hits", hud);
        score.MissedCount = Label("MissedCount", hud);
        score.No_Miss = Obj("No_Miss", hud).AddComponent<Image>();
        score.Miss1 = Obj("Miss1", hud).AddComponent<Image>();
        score.Miss2 = Obj("Miss2", hud).AddComponent<Image>();
        score.Miss3 = Obj("Miss3", hud).AddComponent<Image>();

        // Ducks fly across, 25 to 42 ahead and 8 to 24 up: from D1 to the right, from D2 to the left.
        var manager = Obj("DuckSpawnnerManger").AddComponent<DuckSpawnnerManger>();
        // Both stand 15 up and 30 ahead: D1 at x -25 faces +x, and D2 at x 25 faces -x.
        manager.D1 = Obj("D1", null, -25, 15, 30, yaw: 90);
        manager.D2 = Obj("D2", null, 25, 15, 30, yaw: 270);
        (manager.Duck1, manager.Duck2, manager.Duck3) = (ducks[0], ducks[1], ducks[2]);
        // DuckSpawner shares D1's place and turn.
        var spawner = Obj("DuckSpawner", null, -25, 15, 30, yaw: 90).AddComponent<DuckSpawner>();
        (spawner.Duck1, spawner.Duck2, spawner.Duck3) = (ducks[0], ducks[1], ducks[2]);

        // Dolphins leap from the pond's rim; every leap peaks over its middle, 31 degrees left.
        var water = Obj("water", null, -30, 0, 50);
        water.tag = "water";
        Box(water, 46, 1, 46, trigger: true);
        var dolphin = Obj("Dolphin");
        dolphin.tag = "Dolphin";
        dolphin.AddComponent<Dophin_LookAt>().Effect = splash;
        Body(dolphin);
        Box(dolphin, 2, 2, 2);
        var dolphins = Obj("SpawnDolphinpoints", null, -30, 0, 50).AddComponent<DolphinSpawn>();
        dolphins.Dolphin = Engine.Prefab(dolphin);
        for (int i = 0; i < 6; i++)
        {
            // Six points 60 degrees apart sit on a ring of radius 20.39, inside the box's
            // half-width of 23: i = 0 is at local (0, 0.3, 20.39) and i = 1 at (17.66, 0.3, 10.2).
            float a = i * 60 * Mathf.Deg2Rad, r = 20.39f;
            var point = Obj("SpawnPoint" + (i + 1), dolphins.gameObject, MathF.Sin(a) * r, 0.3f, MathF.Cos(a) * r);
            // Yaw i*60+180 faces each point back toward the centre, and pitch -45 tips its forward
            // axis 45 degrees upward, so a launch along it rises toward the middle.
            point.transform.localRotation = Quaternion.Euler(-45, i * 60 + 180, 0);
            typeof(DolphinSpawn).GetField("SpawnPoint" + (i + 1)).SetValue(dolphins, point);
        }

        // The stag walks straight ahead, 30 to 40 away; the elephant 20 degrees right, 30 to 45 away.
        var pieces = Obj("STAG_pieces");
        // Four 0.5 cubes sit at the corners, 0.4 from the centre and 0.5 up; each weighs 300 and
        // carries Foe, and all leave the scene with their parent when it becomes BreakObject.
        foreach (var (x, z) in new[] { (-0.4f, -0.4f), (0.4f, -0.4f), (-0.4f, 0.4f), (0.4f, 0.4f) })
        {
            var piece = Obj("Piece", pieces, x, 0.5f, z);
            Body(piece, mass: 300);
            Box(piece, 0.5f, 0.5f, 0.5f);
            piece.AddComponent<Foe>();
        }
        var stagPath = new[] { Obj("StagPoint1", null, 0, 1.1f, 30).transform, Obj("StagPoint2", null, 0, 1.1f, 40).transform };
        // The stag is built at the origin and becomes DearSpawn's prefab; DearSpawn stands at
        // StagPoint1, 30 ahead.
        var stag = Animal("STAG", "Stag", 0, 0, 0, new Vector3(1, 2, 2), stagPath);
        stag.AddComponent<MeshRenderer>();
        stag.AddComponent<Animator>();
        var blast = stag.AddComponent<BreakScript>();
        blast.BreakObject = Engine.Prefab(pieces);
        blast.radius = 5;
        Obj("DearSpawn", null, 0, 1.1f, 30).AddComponent<DearSpawn>().StagSpawner = Engine.Prefab(stag);
        // Right20(d) puts a point d away, 20 degrees right and 1.6 up. With sin 20 = 0.342 and cos
        // 20 = 0.940, Right20(30) = (10.26, 1.6, 28.19) and Right20(45) = (15.39, 1.6, 42.29).
        Vector3 Right20(float d) => new Vector3(MathF.Sin(20 * Mathf.Deg2Rad) * d, 1.6f, MathF.Cos(20 * Mathf.Deg2Rad) * d);
        var elePath = new[] { Obj("ElePoint1").transform, Obj("ElePoint2").transform };
        (elePath[0].position, elePath[1].position) = (Right20(30), Right20(45));
        var ele = Animal("Ele1", "Elephant", 0, 0, 0, new Vector3(2, 3, 4), elePath);
        var eleSpawner = Obj("EleSpawner").AddComponent<EleSpawner>();
        eleSpawner.transform.position = Right20(30);
        eleSpawner.EleSpawn = Engine.Prefab(ele);
        // Pos marks the stag's first point, and pos2 the elephant's.
        Obj("Pos", null, 0, 1.1f, 30);
        Obj("pos2", null, Right20(30).x, 1.6f, Right20(30).z);

        // The boss animal stands 25 degrees left; the apple hangs 15 degrees right, both at eye level.
        var boss = Obj("Boss", null, -12.1f, 1.6f, 26);
        boss.tag = "boss";
        Box(boss, 2, 3, 2);
        boss.AddComponent<MeshRenderer>();
        var apple = Obj("Apple", null, 8.04f, 1.6f, 30);
        apple.tag = "apple";
        // Without gravity the apple stays hanging.
        Body(apple, gravity: false);
        Box(apple, 1, 1, 1);

        // The 400 by 400 ground box is 1 thick and centred at y -0.5, so its top is at y 0;
        // DestroyArrow sits on the same object.
        Box(Obj("Ground", null, 0, -0.5f, 0), 400, 1, 400).gameObject.AddComponent<DestroyArrow>();
        var music = Obj("BackGroundSound");
        music.AddComponent<AudioSource>();
        var sounds = music.AddComponent<BackGroundSound>();
        (sounds.BackSound, sounds.DearHitvoice, sounds.ElehitVoice, sounds.DuckHitvoice) =
            (Clip("BackSound"), Clip("DearHitvoice"), Clip("ElehitVoice"), Clip("DuckHitvoice"));
        var selector = Obj("LevelSelector").AddComponent<LevelSelector>();
        selector.L1 = Obj("L1", selector.gameObject);
        selector.L2 = Obj("L2", selector.gameObject);
    }

    /// <summary>
    /// Only car0 of the four cars starts active, and the loading object starts off.
    /// </summary>
    public static void CarSelect()
    {
        var m = Obj("MenuScript2").AddComponent<MenuScript2>();
        m.car0 = Obj("car0");
        m.car1 = Off(Obj("car1"));
        m.car2 = Off(Obj("car2"));
        m.car3 = Off(Obj("car3"));
        m.loadingobj = Off(Obj("loadingobj"));
        m.btnplaynight = Obj("btnplaynight");
        m.btnmoregames = Obj("btnmoregames");
        m.cheersound = Clip("cheersound");
        Obj("goallbl").AddComponent<GUIText>().text = "Goal";
        Obj("warninglbl").AddComponent<GUIText>().text = "Warning";
        Obj("btnselectsound").AddComponent<AudioSource>().clip = Clip("btnselectsound");
    }

    public static void ExploderDemo()
    {
        var exploder = Obj("Exploder").AddComponent<ExploderObject>();
        Obj("DemoSimple").AddComponent<DemoSimple>().Exploder = exploder;
        // Three crates tagged Exploder stand at x 2, 4 and 6, 5 ahead. DontUseTag stays false, so
        // Explode finds them by tag and destroys them, while the untagged Floor stays.
        for (int i = 1; i <= 3; i++) Obj("Crate" + i, null, i * 2, 0, 5).tag = "Exploder";
        Obj("Floor");
    }
}

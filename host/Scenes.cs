/*
 * Fills the engine's scene and prefab registries with builder methods that create GameObjects,
 * attach the game's components and assign their public fields. Register clears both registries and
 * stores each scene builder under its name, so nothing is built until a scene of that name is
 * loaded. The small helpers Obj, At, With, Ui, Trigger and Clip return what they make, so the
 * builders chain them. PlayArea is the largest: it creates the player, cameras, canvas, vehicles,
 * mission triggers and people, and reuses one object in several scripts' fields. RegisterPrefabs
 * hands the prefab builders to Engine.Prefab with the flag true.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's scene and prefab registries, its only knowledge of the game: each scene holds the
/// objects that its scripts look up by name, path and tag, with every public field that a script
/// uses wired as the engine's inspector would. Art is a blank placeholder.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Clearing both registries first means a repeated call replaces the entries instead of adding
    /// to them. The scene keys must be spelled exactly as they are loaded; the default first scene
    /// in Commands, "Splash", is the capitalized key here.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes.Clear();
        Engine.Prefabs.Clear();
        Engine.Scenes["Splash"] = Splash;
        Engine.Scenes["levelselect"] = LevelSelect;
        Engine.Scenes["loading"] = Loading;
        Engine.Scenes["playarea"] = PlayArea;
        RegisterPrefabs();
    }

    // ---- building blocks ----

    static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true, bool ui = false)
    {
        // With ui set, Engine.NewUIObject is used; Splash and the gear button both read a
        // RectTransform from such an object, so that component comes with it.
        GameObject g = ui ? Engine.NewUIObject(name) : new GameObject(name);
        if (parent != null)
        {
            // After reparenting, the local position and rotation are reset so the child starts at
            // its parent's origin. A later At call still replaces the position with a world one,
            // as maincam's localPosition does after this.
            g.transform.parent = parent.transform;
            g.transform.localPosition = Vector3.zero;
            g.transform.localRotation = Quaternion.identity;
        }
        if (tag != null) g.tag = tag;
        // The object is activated or deactivated last, after its parent and tag are set; objects
        // built with active false still exist and can be found, but start inactive.
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Sets the world position, even when the object has a parent, and returns the same object so
    /// calls can chain, as in Obj(...).At(...).With&lt;T&gt;().
    /// </summary>
    static GameObject At(this GameObject g, float x, float y, float z)
    {
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// Adds a component and returns it. The enabled flag is applied only when the component is a
    /// Behaviour or a Collider, so Canvas, RawImage and Light children can start disabled.
    /// </summary>
    static T With<T>(this GameObject g, bool enabled = true) where T : Component, new()
    {
        T c = g.AddComponent<T>();
        if (c is Behaviour b) b.enabled = enabled;
        if (c is Collider col) col.enabled = enabled;
        return c;
    }

    /// <summary>
    /// Builds a UI child that carries a single behaviour; passing false gives panels that start
    /// hidden, such as settingcan or the pause canvas.
    /// </summary>
    static T Ui<T>(string name, GameObject parent, bool enabled = true) where T : Behaviour, new() =>
        Obj(name, parent, ui: true).With<T>(enabled);

    /// <summary>
    /// Clips are named AudioClip objects holding no sound data; Source gives each AudioSource its
    /// own child object under the given parent.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip(name);
    static AudioSource Source(string name, GameObject parent) => Obj(name, parent).With<AudioSource>();

    /// <summary>
    /// All four scene builders start by calling this, so each scene has its own "ads" object.
    /// </summary>
    static void Ads() => Obj("ads").With<GoogleMobileAdsDemoScript>();

    /// <summary>
    /// A trigger is an object with one BoxCollider, enabled by With's default. The contact command
    /// in Commands needs an enabled collider on both objects, so these objects can take part in
    /// contacts whenever they are active.
    /// </summary>
    static GameObject Trigger(string name, GameObject parent = null, bool active = true)
    {
        GameObject g = Obj(name, parent, active: active);
        g.With<BoxCollider>();
        return g;
    }

    // ---- Splash ----

    static void Splash()
    {
        Ads();
        // One SOUND object holds BGSound, the AudioListener and nine AudioSource children, each
        // assigned to a field of BGSound.
        GameObject sound = Obj("SOUND");
        BGSound bg = sound.With<BGSound>();
        bg.BTSound = Source("BTSound", sound);
        bg.SplashMusic = Source("SplashMusic", sound);
        bg.PlayAreaMusic = Source("PlayAreaMusic", sound);
        bg.HighAcc = Source("HighAcc", sound);
        bg.LowAcc = Source("LowAcc", sound);
        bg.HighDicc = Source("HighDicc", sound);
        bg.LowDicc = Source("LowDicc", sound);
        bg.siren = Source("sirensource", sound);
        bg.skidsource = Source("skidsource", sound);
        bg.bg1 = Clip("bg1");
        bg.bg2 = Clip("bg2");
        sound.With<AudioListener>();

        // The splash root is sized to the screen, and that same RectTransform is handed to both
        // BTScale and BGScale as parentsize.
        GameObject root = Obj("splash", ui: true);
        RectTransform size = root.GetComponent<RectTransform>();
        size.sizeDelta = new Vector2(Screen.width, Screen.height);
        splash s = root.With<splash>();
        s.onmusicbt = Ui<RawImage>("onmusicbt", root);
        s.offmusicbt = Ui<RawImage>("offmusicbt", root);
        s.onsoundbt = Ui<RawImage>("onsoundbt", root);
        s.offsoundbt = Ui<RawImage>("offsoundbt", root);
        // The settings canvas starts disabled; the four music and sound images start enabled.
        s.settingcan = Ui<Canvas>("settingcan", root, false);
        BTScale bt = Obj("BTScale", root, ui: true).With<BTScale>();
        bt.parentsize = size;
        bt.realwidth = 100;
        bt.realheight = 50;
        Obj("BGScale", root, ui: true).With<BGScale>().parentsize = size;
    }

    // ---- levelselect ----

    static void LevelSelect()
    {
        Ads();
        GameObject root = Obj("chooselevel", ui: true);
        chooselevel c = root.With<chooselevel>();
        c.can1t09 = Ui<Canvas>("can1t09", root);
        c.can10t15 = Ui<Canvas>("can10t15", root, false);
        c.rateuscanvas = Ui<Canvas>("rateuscanvas", root, false);
        // Both arrays have 15 slots, one per level. Indices 0 to 8 go on can1t09 and 9 to 14 on
        // can10t15; for example i = 9 names its button lvl_bt10 and places it on the second page,
        // which starts disabled.
        c.LockImg = new RawImage[15];
        c.lvl_bt = new Button[15];
        for (int i = 0; i < 15; i++)
        {
            GameObject page = (i < 9 ? c.can1t09 : c.can10t15).gameObject;
            // Level 1 is open from the start; the others open with their star.
            c.lvl_bt[i] = Ui<Button>("lvl_bt" + (i + 1), page, i == 0);
            // Each lock image is the inverse of its button: enabled for every level except the
            // first.
            c.LockImg[i] = Ui<RawImage>("LockImg" + (i + 1), page, i != 0);
        }
    }

    // ---- loading ----

    static void Loading()
    {
        Ads();
        GameObject root = Obj("LoadingCanvas", ui: true);
        // The root carries both a Canvas and the LoadingCanvas script, whose LevelSCR field is a
        // Scrollbar child.
        root.With<Canvas>();
        root.With<LoadingCanvas>().LevelSCR = Ui<Scrollbar>("LevelSCR", root);
    }

    // ---- playarea ----

    static void PlayArea()
    {
        Ads();

        // The player stands at y -8.330673, the ground height that the vehicles, triggers and
        // people below reuse; it carries the Player tag.
        GameObject player = Obj("mainplayer", tag: "Player").At(60f, -8.330673f, 0f);
        Board board = player.With<Board>();
        Hero hero = player.With<Hero>();
        pausebt pause = player.With<pausebt>();
        charactermove move = player.With<charactermove>();
        player.With<Fpsinputcsharp>().mainplayer = player;
        player.With<CharacterMotorC>();
        player.With<Controller3DExample>();
        // Two colliders sit on the player; the contact command takes the first enabled one, which
        // is the CharacterController because it is added first.
        player.With<CharacterController>();
        player.With<CapsuleCollider>();
        Animation playerAnim = player.With<Animation>();
        rotateobject playerLook = player.With<rotateobject>();

        SkinnedMeshRenderer smplayer = Obj("smplayer", player).With<SkinnedMeshRenderer>();
        // The camera is a child of the player and is tagged MainCamera; its local offset is set
        // after Obj has reset it to zero.
        GameObject maincam = Obj("maincam", player, "MainCamera");
        maincam.transform.localPosition = new Vector3(0.035f, 1.079f, -0.28f);
        Camera cam = maincam.With<Camera>();
        cam.fieldOfView = 80;
        cam.farClipPlane = 50;
        playerLook.maincamera = cam;
        // A second rotateobject on the camera starts disabled; it and the player's rotateobject
        // both hold the same Camera.
        maincam.With<rotateobject>(false).maincamera = cam;
        playsound ps = maincam.With<playsound>();
        ps.bg = Source("bg", maincam);
        ps.bg2 = Source("bg2", maincam);
        ps.HighAcc = Source("HighAcc", maincam);
        ps.LowAcc = Source("LowAcc", maincam);
        ps.HighDicc = Source("HighDicc", maincam);
        ps.LowDicc = Source("LowDicc", maincam);
        ps.policesiren = Source("policesiren", maincam);
        ps.sirencctv = Source("sirencctv", maincam);
        sniperbull sniperGun = Obj("sniperbull", maincam).With<sniperbull>();
        sniperGun.rocketsound = Clip("rocketsound");
        // The sniper's projectile is the Rigidbody of a Bullet prefab, not an object placed in the
        // scene.
        sniperGun.projectile = Bullet("sniperbullet", "sniperbull").GetComponent<Rigidbody>();

        GameObject bindhip = Obj("bindhip", player), polysurface = Obj("polysurface", player), ar2 = Obj("ar2", player);
        // The limbs are tagged Kick and punch and each gets a SphereCollider so it can be used in
        // contacts.
        GameObject rightLeg = Obj("rightLeg", player, "Kick"), leftHand = Obj("leftHand", player, "punch"), rightHand = Obj("rightHand", player, "punch");
        foreach (GameObject limb in new[] { rightLeg, leftHand, rightHand }) limb.With<SphereCollider>();
        move.mainplayer = player;
        move.punches = new[] { "punch", "punch2" };
        move.kickes = new[] { "kick", "kickround" };
        move.rightLeg = rightLeg;
        move.leftHand = leftHand;
        move.rightHand = rightHand;
        move.bang = Clip("bang");

        GameObject guns = Obj("guns", player);
        // The five guns start inactive under guns, and their order gives the indices used later:
        // realgun[0] pistol, [1] ak47, [4] rpg.
        GameObject[] realgun = new[] { "pistol", "ak47", "shotgun", "machinegun", "rpg" }.Select(n => Obj(n, guns, active: false)).ToArray();
        Runbullet run = Obj("Runbullet", player).With<Runbullet>();
        run.projectile = Bullet("destroybull", "playerbullet").GetComponent<Rigidbody>();
        // destroybull is added to the returned prefab object after Bullet's builder has run,
        // outside that builder.
        run.projectile.gameObject.With<destroybull>();
        run.projectile1 = RocketPrefab();
        run.soundFire = Clip("soundFire");
        run.pistol = Clip("pistol");
        run.rocketsound = Clip("rocketsound");
        run.machinepos = Obj("machinepos", run.gameObject);
        run.rpgpos = Obj("rpgpos", run.gameObject);
        run.sniperpos = Obj("sniperpos", run.gameObject);
        run.mainplayer = playerAnim;
        GameObject arrow = Obj("arrow", player, active: false);
        arrow.With<lookat>();

        GameObject carcam = Obj("carcam");
        carcam.With<Camera>();
        carcam.With<SmoothCsharp>();

        // The game canvas and its controls.
        GameObject mc = Obj("maincanvas", ui: true);
        Canvas maincanvas = mc.With<Canvas>();
        GameObject steering = Obj("steering", mc, ui: true);
        steering.With<RawImage>();
        steering.With<SteeringWheel>();
        Image handle = Ui<Image>("handle", mc);
        Obj("geerbutton", mc, ui: true).GetComponent<RectTransform>().pivot = new Vector2(0.5f, -0.1f);
        GameObject joystick = Obj("joystick", mc, ui: true);
        RawImage target = Ui<RawImage>("target", mc, false);
        RawImage scope = Ui<RawImage>("scope", mc, false), sniperImg = Ui<RawImage>("sniper", mc, false);
        GameObject gs = Obj("gunswap", mc, ui: true);
        gunswap swap = gs.With<gunswap>();
        // Range(1, 5) yields 1 to 5, so the images are Gun1 to Gun5, and only Gun1 starts enabled.
        swap.Gun = Enumerable.Range(1, 5).Select(i => Ui<RawImage>("Gun" + i, gs, i == 1)).ToArray();
        swap.realgun = realgun;

        hero.manplayercam = cam;
        hero.carcam = carcam.GetComponent<Camera>();
        hero.joystick = joystick;
        hero.steeringwheel = steering;
        hero.mainplayer = player;
        hero.pickcar = Ui<RawImage>("pickcar", mc);
        hero.dropcar = Ui<RawImage>("dropcar", mc);
        hero.tankbt = Ui<RawImage>("tankbt", mc, false);
        // The five run-control images start enabled and the two car-control images start disabled.
        hero.runcontroll = Enumerable.Range(1, 5).Select(i => Ui<RawImage>("runcontroll" + i, mc)).ToArray();
        hero.carcontrollimg = Enumerable.Range(1, 2).Select(i => Ui<RawImage>("carcontrollimg" + i, mc, false)).ToArray();
        hero.guns = guns;

        // Passing null as the parent leaves the pause canvas at the top level, not under
        // maincanvas, and it starts disabled.
        pause.pause = Ui<Canvas>("pause", null, false);
        pause.bang = Clip("bang");
        pause.bang2 = Clip("bang2");
        pause.bindhip = bindhip;
        pause.polysurface = polysurface;
        pause.maincam = maincam;
        pause.mainplayer = player;
        pause.scope = scope;
        pause.target = target;
        pause.sniper = sniperImg;
        pause.ar2 = ar2;
        pause.jostik = joystick;

        // The vehicles.
        GameObject car1 = Vehicle("CityCar1", "car", 60f, -8.330673f, 6f);
        GameObject car2 = Vehicle("CityCar2", "car", 64f, -8.330673f, 10f);
        GameObject car3 = Vehicle("CityCar3", "car", 76f, -8.330673f, 4f);
        GameObject tank = Vehicle("Tank", "tank2", 95f, -8.330673f, 3f);
        // Wire takes a dynamic car, so the four different script types share one wiring routine.
        Wire(car1.With<CityCar1>(), car1);
        Wire(car2.With<CityCar2>(), car2);
        Wire(car3.With<CityCar3>(), car3);
        Wire(tank.With<TANK>(), tank);
        // The port arrow is an inactive child of car3 and is also given to Hero.
        GameObject portarrow = Obj("portarrow", car3, active: false);
        portarrow.With<lookatport>();
        hero.portarrow = portarrow;
        // The turret is a child of the tank, tagged "tank", while the tank itself carries "tank2",
        // the same tag as its shell.
        tankfire gun = Obj("turret", tank, "tank").With<tankfire>();
        gun.rocketsound = Clip("rocketsound");
        gun.projectile = Bullet("tankshell", "tank2").GetComponent<Rigidbody>();
        GameObject policecar = Obj("policecar", active: false).At(58f, -8.330673f, 8f);

        // The briefing and the end canvases.
        GameObject mis = Obj("misioncanvas", ui: true);
        GameObject dummy = Obj("missiondumy", ui: true);
        GameObject done = Obj("LevelComplited", ui: true);
        board.policecar = policecar;
        board.cars = new[] { car1.transform, car2.transform, car3.transform, tank.transform };
        // The LevelComplited canvas starts disabled; watercollide later receives this same Canvas.
        board.LevelComplited = done.With<Canvas>(false);
        board.lvlcomani = done.With<Animation>();
        board.smplayer = smplayer;
        // Three meshes named mainplayer0 to mainplayer2 are given to Board next to the player's
        // SkinnedMeshRenderer.
        board.mainplayer = new[] { new Mesh("mainplayer0"), new Mesh("mainplayer1"), new Mesh("mainplayer2") };
        board.maincam = cam;
        board.arrow = arrow;
        board.directiontxt = Ui<Text>("directiontxt", mc);
        board.Maincanvas = maincanvas;
        board.misioncanvas = mis.With<Canvas>();
        board.missionbg = Ui<RawImage>("missionbg", mis);
        // Fifteen textures, bgimg0 to bgimg14, match the fifteen levels built in levelselect.
        board.bgimg = Enumerable.Range(0, 15).Select(i => new Texture("bgimg" + i)).ToArray();
        board.kiltxt = Ui<Text>("kiltxt", mc, false);
        board.kiltxtdummy = Ui<Text>("kiltxtdummy", dummy, false);
        board.joystickimg = joystick;
        board.mapcam = Obj("mapcam", active: false);
        board.handle = handle;
        // levelfailed, rateus and rateus2 are top-level canvases that start disabled, like pause.
        board.levelfailed = Ui<Canvas>("levelfailed", null, false);
        board.mapimg = Obj("mapimg", mc, active: false);
        board.missiondumy = dummy.With<Canvas>(false);
        board.missiondummybg = Ui<RawImage>("missiondummybg", dummy);
        board.target = target;
        board.rpg = realgun[4];
        board.helicopter = Obj("helicopter", active: false).At(60f, 5f, 10f);
        Obj("destrobullheli", board.helicopter).With<destrobullheli>();
        board.port = Obj("port", tag: "port", active: false).At(79f, -8.330673f, 4f);
        board.timertxt = Ui<Text>("timertxt", mc);
        board.friend = Obj("friend").At(74.41246f, -6.101863f, 19.42739f);
        board.friend.With<friendfolllow>();
        board.friend.With<CapsuleCollider>();
        board.friend.With<Animation>();
        board.Tankobj = tank;
        board.wall = Obj("wall");
        board.wall.With<BoxCollider>();
        board.rateus = Ui<Canvas>("rateus", null, false);
        board.rateus2 = Ui<Canvas>("rateus2", null, false);
        board.frienplane = Obj("frienplane", active: false);
        board.tankplane = Obj("tankplane", active: false);
        board.cctvlayer = Obj("cctvlayer", active: false);
        board.textlvl = Enumerable.Range(1, 5).Select(i => Ui<RawImage>("textlvl" + i, mc, false)).ToArray();
        board.rdtxt = Ui<Text>("rdtxt", mc, false);

        // The mission objects.
        GameObject maptrigger = Trigger("maptrigger").At(100f, -8.330673f, 20f);
        maptrigger.With<maptrigger>();
        // The cctv switch stands where the map is, as the arrow points there on both missions.
        GameObject cctv = Trigger("cctvoff", active: false).At(100f, -8.330673f, 20f);
        cctv.With<cctvoff>().cctvbt = Ui<RawImage>("cctvbt", mc, false);
        board.cctvobj = cctv;
        // The pickups for the mission start inactive and are all referenced from Board; gate.gates
        // holds the rpg pickup.
        GameObject rpgpick = Trigger("rpgscript", active: false).At(110f, -8.330673f, 0f);
        rpgscript rs = rpgpick.With<rpgscript>();
        rs.target = target;
        rs.rpg = realgun[4];
        rs.ar2 = ar2;
        board.rpgpick = rpgpick;
        GameObject gate = Trigger("maingate", active: false).At(120f, -8.330673f, 0f);
        gate.With<maingate>().gates = new[] { rpgpick };
        board.maingate = gate;
        GameObject sniperPick = Trigger("sniperscript", active: false).At(100f, -8.330673f, -5f);
        sniperscript ss = sniperPick.With<sniperscript>();
        ss.bindhip = bindhip;
        ss.polysurface = polysurface;
        ss.maincam = maincam;
        ss.mainplayer = player;
        ss.scope = scope;
        ss.target = target;
        ss.sniper = sniperImg;
        ss.ar2 = ar2;
        ss.snip = Ui<RawImage>("snip", mc, false);
        ss.jostik = joystick;
        board.snipergun = sniperPick;
        // The indicator is an inactive child of the player that holds the transforms of the six
        // mission places it can point to.
        GameObject ind = Obj("indicate", player, active: false);
        indicate arrowTo = ind.With<indicate>();
        arrowTo.rpg = rpgpick.transform;
        arrowTo.gate = gate.transform;
        arrowTo.tank = tank.transform;
        arrowTo.sniper = sniperPick.transform;
        arrowTo.map = maptrigger.transform;
        arrowTo.cctv = cctv.transform;
        board.indicatearrow = ind;

        // The two gun pickups are linked to the pistol and ak47 entries of realgun; no position is
        // set for them.
        Trigger("akpickup").With<akpickup>().ak47 = realgun[1];
        Trigger("pistolpicku").With<pistolpicku>().pistol = realgun[0];
        GameObject door = Trigger("opendoor").At(82f, -5.5f, 14f);
        door.With<opendoor>();
        door.With<Animation>();
        GameObject door2 = Trigger("opendoor2");
        door2.With<opendoor2>();
        door2.With<Animation>();
        GameObject cdoor = Trigger("cctvdoor");
        cdoor.With<cctvdoor>();
        cdoor.With<Animation>();
        // The detector and playsound share one AudioSource, sirencctv.
        cctvdetect detect = Trigger("cctvdetect").With<cctvdetect>();
        detect.handle = handle;
        detect.siren = ps.sirencctv;
        Obj("cctvcam").With<cctvcam>();
        Trigger("diplaylocked").With<diplaylocked>().locktxt = Ui<Text>("locktxt", mc, false);
        GameObject sirenGo = Obj("siren");
        // The siren object gets a SphereCollider directly instead of going through Trigger's
        // BoxCollider.
        sirenGo.With<SphereCollider>();
        siren sirenScript = sirenGo.With<siren>();
        sirenScript.sirenbt = Ui<RawImage>("sirenbt", mc, false);
        sirenScript.sirensound = Source("sirensound", sirenGo);
        GameObject tgate = Trigger("tankgate").At(100f, -8.330673f, 3f);
        tgate.With<tankgate>();
        tgate.With<Animation>();
        // Beyond the tank gate: the place that ends the tank mission.
        GameObject gate2 = Trigger("gate2").At(110f, -8.330673f, 25f);
        gate2.With<clothtake>();
        // The tank's indicator holds both the tank gate and gate2.
        tankindicate ti = Obj("tankindicate", tank).With<tankindicate>();
        ti.gate = tgate.transform;
        ti.gate2 = gate2.transform;
        watercollide water = Trigger("watercollide").At(40f, -9f, 40f).With<watercollide>();
        water.handle = handle;
        // The car scripts are read back from the vehicles with GetComponent, so watercollide holds
        // the same instances that Wire set up.
        water.cc1 = car1.GetComponent<CityCar1>();
        water.cc2 = car2.GetComponent<CityCar2>();
        water.cc3 = car3.GetComponent<CityCar3>();
        water.tk = tank.GetComponent<TANK>();
        water.levelcomplite = board.LevelComplited;
        GameObject path = Obj("Resetpoints");
        path.With<Resetpoints>();
        // The points lie at world positions 50 + 5i and 10 + i; for example i = 1 gives (55, -8,
        // 11) and i = 3 gives (65, -8, 13).
        for (int i = 1; i <= 3; i++) Obj("point" + i, path).At(50f + 5 * i, -8f, 10f + i);
        Obj("gunchange").With<gunchange>();

        // The people: pedestrians, the exercising prisoners and the police on foot.
        foreach (var (name, x) in new[] { ("Male_Death", 62f), ("Male_Death2", 64f), ("Male_Death3", 66f) })
        {
            // The three male pedestrians stand at x 62, 64 and 66 with z 3, and each gets its own
            // three bang clips.
            Male_Death m = Person(name, x, 3f).With<Male_Death>();
            m.bang = Clip("bang");
            m.bang2 = Clip("bang2");
            m.bang3 = Clip("bang3");
        }
        Person("Female_Death", 68f, 4f).With<Female_Death>();
        GameObject ex = Obj("exerciescript").At(70f, -8.330673f, 8f);
        ex.With<CapsuleCollider>();
        ex.With<Animation>();
        exerciescript e = ex.With<exerciescript>();
        e.bang = Clip("bang");
        e.bang2 = Clip("bang2");
        e.bang3 = Clip("bang3");
        GameObject walk = Obj("police_walk");
        Canvas walkCanvas = walk.With<Canvas>();
        // Both policemen go under police_walk and share the one Canvas on that object as their
        // health canvas.
        Policeman("policeman1", walk, walkCanvas, 85f);
        Policeman("policeman2", walk, walkCanvas, 90f);
    }

    static GameObject Person(string name, float x, float z)
    {
        // Pedestrians and policemen share this body: Wander_Girl, a CharacterController, a
        // CapsuleCollider and an Animation, placed at ground height.
        GameObject g = Obj(name).At(x, -8.330673f, z);
        g.With<Wander_Girl>();
        g.With<CharacterController>();
        g.With<CapsuleCollider>();
        g.With<Animation>();
        return g;
    }

    /// <summary>A policeman of police_walk: he wanders, chases inside his trigger and punches.</summary>
    static void Policeman(string name, GameObject walk, Canvas canvas, float x)
    {
        // The policeman is built as a pedestrian, then retagged "police" and moved under
        // police_walk.
        GameObject p = Person(name, x, -10f);
        p.tag = "police";
        p.transform.parent = walk.transform;
        GameObject bar = Obj("bar", p, ui: true);
        Scrollbar health = bar.With<Scrollbar>();
        GameObject trigger = Obj("trigger", p);
        trigger.With<SphereCollider>();
        GameObject hand = p;
        // Each pass creates a child of the previous bone, so hand ends as Bind_RightHand eight
        // levels down, and that deepest bone gets the enemypunch tag.
        foreach (string bone in new[] { "Bind_Hips", "Bind_Spine", "Bind_Spine1", "Bind_Spine2", "Bind_RightShoulder", "Bind_RightArm", "Bind_RightForeArm", "Bind_RightHand" })
            hand = Obj(bone, hand);
        hand.tag = "enemypunch";
        GameObject leftHand = Obj("LeftHand", p, "enemypunch"), foot = Obj("RightFoot", p, "enemykick");
        // The right hand, the left hand and the foot each get a SphereCollider; the casts build
        // the Collider array for colpunch.
        Collider[] fists = new[] { hand, leftHand, foot }.Select(g => (Collider)g.With<SphereCollider>()).ToArray();
        hand.With<policehandfight>();
        PoliceFightControl fight = p.With<PoliceFightControl>();
        fight.maleHealthBar = health;
        fight.maleHealthcanvas = canvas;
        policedeath death = p.With<policedeath>();
        death.policetrig = trigger;
        death.go = bar;
        p.With<policeai>().police = p.GetComponent<Animation>();
        // PoliceShootTrigger sits on the trigger child, and its z field points back to the
        // policeman himself.
        PoliceShootTrigger shoot = trigger.With<PoliceShootTrigger>();
        shoot.z = p;
        shoot.go = bar;
        shoot.colpunch = fists;
        shoot.punchKicks = new[] { "punch", "kick" };
        shoot.kickanimations = new[] { "kick" };
    }

    static GameObject Vehicle(string name, string tag, float x, float y, float z)
    {
        // Each vehicle gets a Rigidbody, a BoxCollider, four WheelCollider children with the names
        // that Wheel searches for, and a trigger child.
        GameObject g = Obj(name, tag: tag).At(x, y, z);
        g.With<Rigidbody>();
        g.With<BoxCollider>();
        foreach (string wheel in new[] { "FrontLeftWheel", "FrontRightWheel", "RearLeftWheel", "RearRightWheel" })
            Obj(wheel, g).With<WheelCollider>();
        Trigger("trigger", g);
        return g;
    }

    /// <summary>
    /// First throws when no wheel has that name; Vehicle creates all four names, so Wire and the
    /// enemy car prefabs find each one.
    /// </summary>
    static WheelCollider Wheel(GameObject car, string name) =>
        car.GetComponentsInChildren<WheelCollider>().First(w => w.name == name);

    /// <summary>
    /// Because car is dynamic, the fields are resolved at run time: each script type passed in
    /// needs public CarRB and four wheel members of these names, or a binder exception is thrown at
    /// that assignment.
    /// </summary>
    static void Wire(dynamic car, GameObject g)
    {
        car.CarRB = g.GetComponent<Rigidbody>();
        car.FrontLeftWheel = Wheel(g, "FrontLeftWheel");
        car.FrontRightWheel = Wheel(g, "FrontRightWheel");
        car.RearLeftWheel = Wheel(g, "RearLeftWheel");
        car.RearRightWheel = Wheel(g, "RearRightWheel");
    }

    // ---- prefabs ----

    static readonly string[] Punches = { "punch", "punch2", "kick", "kickround" };

    /// <summary>A shot: a Rigidbody with a collider and its tag, kept out of the scene.</summary>
    static GameObject Bullet(string name, string tag) => Engine.Prefab(false, () =>
    {
        // A bullet is a tagged object with a Rigidbody and a SphereCollider, built inside a
        // builder passed to Engine.Prefab with false.
        GameObject g = Obj(name, tag: tag);
        g.With<Rigidbody>();
        g.With<SphereCollider>();
        return g;
    });

    static Rigidbody RocketPrefab() => Engine.Prefab(false, () =>
    {
        // The rocket builder calls Bullet from inside its own Prefab builder, then returns the
        // Rigidbody of the outer result; the explosion object is made with Obj, not as a prefab.
        GameObject g = Bullet("Rocket", "playerbullet");
        g.With<Rocket>().explosion = Obj("explosion");
        Obj("trail", g).With<ParticleEmitter>();
        return g;
    }).GetComponent<Rigidbody>();

    static GameObject Fighter(string name, string tag)
    {
        // A fighter matches Person without Wander_Girl and without a position.
        GameObject g = Obj(name, tag: tag);
        g.With<CharacterController>();
        g.With<CapsuleCollider>();
        g.With<Animation>();
        return g;
    }

    static Scrollbar Bar(GameObject g) => Ui<Scrollbar>("scr", g);

    /// <summary>
    /// Registry prefabs pass true, while Bullet, RocketPrefab and the hammer particle pass false.
    /// </summary>
    static void Prefab(System.Func<GameObject> build) => Engine.Prefab(true, build);

    /// <summary>One who chases and punches: attackonplayer, followplayer and policefollow share these fields.</summary>
    static void Brawler<T>(string name, string tag) where T : MonoBehaviour, new() => Prefab(() =>
    {
        GameObject g = Fighter(name, tag);
        // f is dynamic, so each T must have public members punches, bang, bang2, bang3 and scr.
        // Every brawler receives the same Punches array object, not a copy.
        dynamic f = g.With<T>();
        f.punches = Punches;
        f.bang = Clip("bang");
        f.bang2 = Clip("bang2");
        f.bang3 = Clip("bang3");
        f.scr = Bar(g);
        return g;
    });

    static void RegisterPrefabs()
    {
        // Two prisoner prefabs use attackonplayer, prisoner2 uses followplayer, and police uses
        // policefollow; the three prisoners share the prisoner tag.
        Brawler<attackonplayer>("prisoner", "prisoner");
        Brawler<attackonplayer>("prisoner3", "prisoner");
        Brawler<followplayer>("prisoner2", "prisoner");
        Brawler<policefollow>("police", "police");
        foreach (string name in new[] { "policeshoot", "policeshoot3", "policeshoot2" })
            Prefab(() =>
            {
                // Each builder closes over its own name, since a foreach variable is fresh for
                // each pass, so a builder that runs later still sees its own name.
                GameObject g = Fighter(name, "police");
                Rigidbody bullet = Bullet("enemybull", "Untagged").GetComponent<Rigidbody>();
                bullet.gameObject.With<enemybull>();
                Transform tip = Obj("gunTip", g).transform;
                Renderer flash = Obj("muzzleflas", g).With<MeshRenderer>(false);
                // The muzzle light is created with With passed false, so the Light starts
                // disabled.
                Light light = Obj("muzzlelight", g).With<Light>(false);
                // Only policeshoot2 gets enemytankai; the other two get Enemyai, which also takes
                // bang3.
                if (name == "policeshoot2")
                {
                    enemytankai t = g.With<enemytankai>();
                    (t.bang, t.bulletPre, t.gunTip, t.enemy, t.muzzleflas, t.muzzlelight) = (Clip("bang"), bullet, tip, g.GetComponent<Animation>(), flash, light);
                }
                else
                {
                    Enemyai a = g.With<Enemyai>();
                    (a.bang, a.bang3, a.bulletPre, a.gunTip, a.enemy, a.muzzleflas, a.muzzlelight) = (Clip("bang"), Clip("bang3"), bullet, tip, g.GetComponent<Animation>(), flash, light);
                }
                return g;
            });
        foreach (string name in new[] { "car1", "car2", "car3" })
            Prefab(() =>
            {
                // Enemy cars reuse Vehicle at the origin, with the ENEMY tag, and AIFollowPlayer
                // is wired with the same wheel lookups.
                GameObject g = Vehicle(name, "ENEMY", 0, 0, 0);
                AIFollowPlayer ai = g.With<AIFollowPlayer>();
                ai.AIrb = g.GetComponent<Rigidbody>();
                ai.FLWheelCollider = Wheel(g, "FrontLeftWheel");
                ai.FRWheelCollider = Wheel(g, "FrontRightWheel");
                ai.RLWheelCollider = Wheel(g, "RearLeftWheel");
                ai.RRWheelCollider = Wheel(g, "RearRightWheel");
                (ai.maxTroque, ai.topSpeed, ai.deAccelaration, ai.maxsteer) = (300, 50, 500, 30);
                // Four trigger children carry the car's side and middle collision scripts.
                Trigger("AILeftCollision", g).With<AILeftCollision>();
                Trigger("AIMiddleCollision", g).With<AIMiddleCollision>();
                Trigger("MRcolider", g).With<MRcolider>();
                Trigger("RightCollision", g).With<RightCollision>();
                return g;
            });
        foreach (string name in new[] { "hat", "shirt", "pant" })
            Prefab(() =>
            {
                // The hat, shirt and pant prefabs carry clothtake, the same script as gate2 in the
                // play area.
                GameObject g = Trigger(name);
                g.With<clothtake>();
                return g;
            });
        Prefab(() =>
        {
            GameObject g = Trigger("wallhamer");
            g.With<MeshRenderer>();
            hammerwall w = g.With<hammerwall>();
            // The hammer's particle is made by a nested Prefab call with false, inside this
            // builder.
            w.particle = Engine.Prefab(false, () => Obj("particle"));
            w.bang = Clip("bang");
            return g;
        });
        Prefab(() =>
        {
            GameObject g = Trigger("key");
            g.With<keyget>();
            return g;
        });
    }
}

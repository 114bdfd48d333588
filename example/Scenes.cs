// The scenes' builders: each makes what the saved scene holds, its objects and components, the
// inspector's values and references, the panels active or not as saved, and blank named clips.
// A button object is named after the method it calls.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Player.Frame, just after Player.objects has been replaced by an empty
/// list. Every GameObject constructed here adds itself to that list, so the scene holds exactly
/// what the builder creates, in creation order.
/// </summary>
public static class Scenes
{
    // Par of holes 1 to 18: 66 for the round.
    static readonly int[] pars = { 3, 4, 4, 3, 4, 3, 4, 4, 3, 4, 3, 4, 4, 3, 4, 4, 3, 5 };

    /// <summary>
    /// Builds golf_menu. Game.panels and Game.ball are static and outlive the scene, so both are
    /// reset first. Otherwise Screen would still list the last hole's panels and print its ball and
    /// strokes.
    /// </summary>
    public static void Menu()
    {
        Game.panels.Clear();
        Game.ball = null;
        // Only MainMenu starts active. Screen skips panels that are not activeInHierarchy, so
        // About and Stats stay out of the printout until a script shows them.
        GameObject main = Panel("MainMenu", true), about = Panel("About", false), stats = Panel("Stats", false);

        MainMenu menu = new GameObject("Menu").AddComponent<MainMenu>();
        menu.adsManager = menu.gameObject.AddComponent<AdsManager>();
        menu.mainMenu = main;
        menu.aboutPanel = about;
        menu.statsPanel = stats;
        // Each label is a named child Text of its panel, blank until a script writes it. Screen
        // prints it as name: text under its panel.
        menu.signInStatusText = Label(main, "SignIn");
        menu.authStatusText = Label(main, "Player");
        menu.bestScoreText = Label(main, "BestScore");
        menu.lastScoreText = Label(main, "LastScore");
        // Game.Click looks up the typed method name on every MonoBehaviour in the scene, not on
        // these objects. The Buttons only let Screen list what can be clicked and show which
        // buttons are off.
        foreach (string target in new[] { "Btn_Play", "signInBtn", "Btn_Stats", "Btn_About", "Btn_Leaderboards", "Btn_Achievements", "Btn_Exit" })
            Btn(main, target);

        Label(about, "About", "Mini golf: a round of 18 holes.");
        Btn(about, "Btn_MainMenu");

        // Stats sits on the Stats panel itself, which starts inactive. Player.Frame sends Awake
        // and Start only to behaviours whose object is activeInHierarchy, so Stats gets its first
        // messages only once the panel is shown.
        Stats panel = stats.AddComponent<Stats>();
        panel.statsHoleInOnesText = Label(stats, "HoleInOnes");
        panel.statsEaglesText = Label(stats, "Eagles");
        panel.statsBirdiesText = Label(stats, "Birdies");
        panel.statsParsText = Label(stats, "Pars");
        panel.statsBogeysText = Label(stats, "Bogeys");
        panel.statsDoubleBogeysText = Label(stats, "DoubleBogeys");
        panel.statsTripleBogeysText = Label(stats, "TripleBogeys");
        panel.statsQuadrupleBogeysText = Label(stats, "QuadrupleBogeys");
        panel.statsMaxStrokesText = Label(stats, "MaxStrokes");
        Btn(stats, "Btn_MainMenu");
    }

    // Every hole has the same layout: the cup 30 ahead of the ball, a pond off to its right.
    public static void Hole(int number)
    {
        Game.panels.Clear();
        // Two panels start active, StartScreen and GameScreen. The other six stay hidden until a
        // script shows them.
        GameObject start = Panel("StartScreen", true), game = Panel("GameScreen", true), flyOver = Panel("FlyOver", false),
            pause = Panel("PauseMenu", false), water = Panel("InTheWater", false), mulligan = Panel("MulliganMenu", false),
            inHole = Panel("InTheHole", false), board = Panel("Scoreboard", false);

        GameObject ballObject = new GameObject("Ball");
        Rigidbody body = ballObject.AddComponent<Rigidbody>();
        // The stub physics uses both values. AddForce divides the force by the mass of 5, and each
        // frame multiplies the speed by 1 − drag·dt. At timeScale 1 that is 1 − 1·0.02 = 0.98, so
        // the ball loses about 2% of its speed a frame.
        body.mass = 5;
        body.drag = 1;
        ballObject.AddComponent<Collider>().radius = 0.5f;
        BallScript ball = ballObject.AddComponent<BallScript>();

        GameObject cup = new GameObject("Cup") { tag = "Hole" };
        cup.transform.position = new Vector3(0, 0, 30);
        // Player.Physics calls OnTriggerEnter only on the frame the ball's centre goes from more
        // than 1 unit to at most 1 unit from (0, 0, 30). A ball already inside, or one that jumps
        // past in a single frame, gets no call.
        Trigger(cup, 1);
        VictoryTrigger victory = cup.AddComponent<VictoryTrigger>();

        GameObject pond = new GameObject("Pond");
        pond.transform.position = new Vector3(10, 0, 10);
        // The pond catches the ball only within 3 units of (10, 0, 10). A shot straight down z
        // from x = 0 stays 10 units away and never touches it.
        Trigger(pond, 3);
        WaterTrigger splash = pond.AddComponent<WaterTrigger>();

        GameObject sparks = new GameObject("Sparks"), arrows = new GameObject("AimingArrows");
        arrows.AddComponent<resetAimAnim>();
        GameObject aimCam = new GameObject("AimCamera"), rollCam = new GameObject("RollCamera");
        // AimCamera starts inactive and RollCamera active. Each carries a Camera, which
        // shootingScript is given below through GetComponent<Camera>.
        aimCam.AddComponent<Camera>();
        aimCam.AddComponent<RollCamMobile>();
        aimCam.SetActive(false);
        rollCam.AddComponent<Camera>();
        rollCam.AddComponent<RollCamera>();

        GameObject musicObject = new GameObject("Music");
        AudioSource music = musicObject.AddComponent<AudioSource>();
        // Screen prints this volume, so a fresh hole shows music 0.8 until it is muted.
        music.volume = 0.8f;
        musicObject.AddComponent<ZALVITIA.AudioVolume>();

        // Game.Click takes the first component in scene order that has the method. With all the
        // managers on one object, a method name shared by two of them goes to the one added first.
        GameObject manager = new GameObject("GameManager");
        GameMenu menu = manager.AddComponent<GameMenu>();
        ParScript par = manager.AddComponent<ParScript>();
        Scorecard scorecard = manager.AddComponent<Scorecard>();
        AdsManager ads = manager.AddComponent<AdsManager>();
        AimCamera aim = manager.AddComponent<AimCamera>();
        shootingScript original = manager.AddComponent<shootingScript>();
        FlyOverEnd flyOverEnd = flyOver.AddComponent<FlyOverEnd>();

        par.holeNumber = number;
        // pars is indexed from zero: hole 1 reads pars[0] = 3 and hole 18 reads pars[17] = 5. A
        // number outside 1 to 18 throws here.
        par.par = pars[number - 1];
        // The Hole and Par labels exist twice, once under Scoreboard and once under GameScreen, so
        // Screen lists each pair under its own panel.
        par.HoleText = Label(board, "Hole");
        par.ParText = Label(board, "Par");
        par.PlayHoleText = Label(game, "Hole");
        par.PlayParText = Label(game, "Par");

        scorecard.gameMenu = menu;
        scorecard.parScript = par;
        scorecard.InTheHoleText = Label(inHole, "Result", "In The Hole!");

        // ShootBall is a child of GameScreen, so it hides with that panel. Game's hold command
        // sets held on it through Game.shootButton, which is assigned at the end.
        ShootBall shoot = Child(game, "ShootBall").AddComponent<ShootBall>();
        shoot.golfBall = ballObject;
        shoot.rollCamera = rollCam;
        shoot.aimCamera = aimCam;
        shoot.shootBtn = shoot.gameObject;
        shoot.arrows = arrows;
        shoot.aimCameraScript = aim;
        shoot.ballScript = ball;
        shoot.parScript = par;
        shoot.scorecard = scorecard;
        // Both bars are 30 wide. The background is 200 high and the fill starts at 0.
        shoot.barBg = Bar(game, "PowerBar", 200);
        shoot.barFill = Bar(game, "PowerFill", 0);

        menu.PauseMenu = pause;
        menu.GameScreen = game;
        menu.startScreen = start;
        menu.FlyOverScreen = flyOver;
        menu.scoreBoard = board;
        menu.inTheHole = inHole;
        menu.aimCamera = aim;
        menu.StrokesText = Label(game, "Strokes", "0");
        menu.scorecard = scorecard;
        menu.adsManager = ads;
        menu.music = music;
        menu.btnPause = Btn(game, "Btn_Pause");
        menu.btnVideo = Btn(game, "Btn_takeMax");
        menu.btnShoot = shoot;
        // This link has to come after menu.btnPause is made just above.
        shoot.pauseBtn = menu.btnPause.gameObject;

        aim.golfBall = ballObject;
        aim.aimingArrows = arrows;
        aim.rollCam = rollCam;
        aim.aimCam = aimCam;
        aim.animScreen = flyOver;
        aim.gamePlayScreen = game;
        aim.ballScript = ball;

        flyOverEnd.GameScreen = game;
        flyOverEnd.FlyOverScreen = flyOver;
        flyOverEnd.aimCamera = aim;

        ball.aimCamera = aim;
        ball.inTheWater = water;
        ball.mulliganMenu = mulligan;
        ball.victoryTrigger = victory;
        ball.gameMenu = menu;
        ball.scorecard = scorecard;
        ball.ballPhysicsMat = new PhysicMaterial();

        victory.ballScript = ball;
        victory.scorecardScript = scorecard;
        victory.adsManager = ads;
        victory.golfBall = ballObject;
        victory.scoreBoard = board;
        victory.inTheHole = inHole;
        victory.GameScreen = game;
        victory.sparks = sparks;
        victory.parScript = par;
        // Each clip is blank but named. The stub AudioSource.PlayOneShot prints sound: and the
        // clip's name, so which clip plays shows up on standard output.
        victory.holeInOne = Clip("holeInOne");
        victory.eagle = Clip("eagle");
        victory.birdie = Clip("birdie");
        victory.audioPar = Clip("par");
        victory.bogey = Clip("bogey");
        victory.doubleBogey = Clip("doubleBogey");
        victory.tripleBogey = Clip("tripleBogey");
        victory.quadrupleBogey = Clip("quadrupleBogey");
        victory.inTheCup = Clip("inTheCup");

        splash.ballScript = ball;
        splash.scorecard = scorecard;
        splash.splash = Clip("splash");
        splash.MulliganMenu = mulligan;

        original.golfBall = ballObject;
        original.ballscript = ball;
        original.rollCamera = rollCam.GetComponent<Camera>();
        original.aimCamera = aimCam.GetComponent<Camera>();
        original.greenTex = new Texture();
        original.redTex = new Texture();
        original.fireButtonTex = new Texture();
        original.repeatButtonGS = new GUIStyle();
        original.strokeAC = Clip("stroke");

        Btn(start, "Btn_play");
        Btn(flyOver, "Btn_stopFlyover");
        Btn(game, "Btn_shoot");
        // Btn_takeMax is made both here and on GameScreen. Click goes by method name, so both are
        // the same command, listed under whichever panel is active.
        foreach (string target in new[] { "Btn_resume", "Btn_audio", "Btn_takeMax", "Btn_mainMenu" })
            Btn(pause, target);
        Label(water, "Message", "In The Water!");
        Label(mulligan, "Message", "Take a mulligan?");
        Btn(mulligan, "Btn_takeMulligan");
        Btn(mulligan, "Btn_noMulligan");
        // Only hole 18 adds GameOver and a gameOver button to the Scoreboard. Holes 1 to 17 get
        // Btn_nextScene there instead.
        if (number == 18)
        {
            manager.AddComponent<GameOver>().adsManager = ads;
            Btn(board, "gameOver");
        }
        else Btn(board, "Btn_nextScene");

        // These statics are set only here. They keep pointing at this hole's objects until the
        // next builder replaces them, or Menu sets ball to null.
        Game.ball = ballObject.transform;
        Game.scorecard = scorecard;
        Game.shootButton = shoot;
        Game.music = music;
    }

    /// <summary>
    /// The panel's own active flag decides whether its children are activeInHierarchy, so hiding
    /// the panel hides every label and button made in it.
    /// </summary>
    static GameObject Panel(string name, bool active)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(active);
        Game.panels.Add(panel);
        return panel;
    }

    /// <summary>
    /// Parenting is what lets the child hide with its panel. It is also what puts the child in the
    /// panel's GetComponentsInChildren, which Screen reads.
    /// </summary>
    static GameObject Child(GameObject panel, string name) => new GameObject(name) { transform = { parent = panel.transform } };

    static Text Label(GameObject panel, string name, string text = "")
    {
        Text label = Child(panel, name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A button is a child object named after the method it stands for. It carries only a Button.
    /// </summary>
    static Button Btn(GameObject panel, string target) => Child(panel, target).AddComponent<Button>();

    static RectTransform Bar(GameObject panel, string name, float height)
    {
        RectTransform bar = Child(panel, name).AddComponent<RectTransform>();
        bar.sizeDelta = new Vector2(30, height);
        return bar;
    }

    /// <summary>
    /// Each trigger object gets a trigger sphere of the given radius and an AudioSource of its own.
    /// Player.Physics tests every isTrigger collider against each moving body, comparing distances
    /// before and after that frame's move.
    /// </summary>
    static void Trigger(GameObject owner, float radius)
    {
        Collider trigger = owner.AddComponent<Collider>();
        trigger.isTrigger = true;
        trigger.radius = radius;
        owner.AddComponent<AudioSource>();
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };
}

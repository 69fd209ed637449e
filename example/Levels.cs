// Does the part of Unity's scenes and prefabs: builds the game's three levels, and runs their frames.
using UnityEngine;

public static class Levels
{
    // The build order: GameStop.escape loads index 1.
    public static readonly string[] buildOrder = { "menu", "scene", "guide" };
    /// <summary>
    /// Seconds per frame: 50 frames make one simulated second, so Run(90) is 1.8 s.
    /// </summary>
    public const float step = 1 / 50f;
    /// <summary>
    /// Build runs again on every level load, long after Start, so the build kind is kept here.
    /// </summary>
    public static bool android;

    // A 480x800 screen; level 0 loads and shows its first frame before any input comes.
    public static void Start(bool androidBuild)
    {
        android = androidBuild;
        // GUI.Pressed flips touch y with Screen.height: a touch at y 100 lands at GUI y 700.
        Screen.width = 480;
        Screen.height = 800;
        Engine.Start(buildOrder, Build);
        Run(1);
    }

    /// <summary>
    /// Destroys and level loads asked for during a frame apply at its end; zero or fewer frames run
    /// nothing.
    /// </summary>
    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(step);
        }
    }

    // The level's name, GameStop.dead, the shield's x and the text of each TextMesh.
    public static string Status()
    {
        // Prefabs are not live, and menu and guide have no player, so there this is null and the
        // status shows "-".
        var shield = Object.FindObjectOfType<player>();
        var status = Application.loadedLevelName + " dead=" + GameStop.dead
            + " shield=" + (shield == null ? "-" : shield.transform.position.x.ToString("0.00"));
        foreach (var text in Object.FindObjectsOfType<TextMesh>())
        {
            status += " | " + text.text;
        }
        return status;
    }

    /// <summary>
    /// Engine.Load calls this after clearing the old level. Every name but scene gets a start
    /// button, guide gets help first, and only scene reaches the game setup.
    /// </summary>
    static void Build(string level)
    {
        if (level == "guide")
        {
            Make("help", 0, 0).AddComponent<HelpScript>();
        }
        if (level != "scene")
        {
            Make("start", 0, 0).AddComponent<startButton>();
            return;
        }
        Make("game", 0, 0).AddComponent<GameStop>();
        Make("score", 0, 0).AddComponent<global>();

        var spawn = Make("arrowSpawn", 0, 6).AddComponent<arrowSpawn>();
        // Prefabs stay out of physics and FindObjectsOfType until Instantiate copies them in.
        spawn.arrow = Body(Box(Engine.Prefab("arrow"), 0.1f, 0.5f), "arrow");
        var arrowScript = spawn.arrow.AddComponent<arrow>();
        // GameObject.Copy remaps only references to the arrow and its own components, so every
        // copied arrow shares this one particles prefab, while spRender below points at each
        // copy's own renderer.
        arrowScript.particles = Particles();
        arrowScript.spRender = spawn.arrow.AddComponent<SpriteRenderer>();
        spawn.arrow.AddComponent<AudioSource>();
        spawn.rock = Body(Box(Engine.Prefab("rock"), 0.3f, 0.3f), "arrow");
        spawn.rock.AddComponent<rockScript>();

        // One spawner left of x 1, one right of it.
        foreach (var x in new[] { -2.3f, 2.3f })
        {
            var soldiers = Make("soldierSpawn", x, -3.3f).AddComponent<soldierSpawn>();
            soldiers.knight1 = Knight();
            soldiers.knight3 = Knight();
            soldiers.knight6 = Knight();
        }
        // Sizes are full widths: the floor's top is at −3.7, and a box whose bottom sits exactly
        // there gets no contact.
        Box(Make("floor", 0, -4.2f), 10, 1).tag = "floor";

        // The shield, between its towers, above the soldiers' path.
        var shield = Box(Make("shield", 0, -2), 0.9f, 0.2f);
        shield.tag = "shield";
        var control = shield.AddComponent<player>();
        control.androidVersion = android;
        control.speed = 3;
        foreach (var side in new[] { "towerLeft", "towerRight" })
        {
            // Towers reach x ±1.45 on their inner side, so the 0.9-wide shield first overlaps one
            // once its center passes x 1.0.
            var block = Box(Make(side, side == "towerLeft" ? -1.6f : 1.6f, -2.5f), 0.3f, 3);
            block.tag = side;
            block.AddComponent<tower>();
        }

        var display = Make("scoreDisplay", 0, 4);
        display.AddComponent<scoreDisplay>().txt = display.AddComponent<TextMesh>();
        // The scoreboard, above the screen until the game ends.
        var board = Make("scoreboard", 0, 5);
        board.AddComponent<scoreScreen>();
        board.AddComponent<highScoreScreen>().txt = board.AddComponent<TextMesh>();
        board.AddComponent<leaderboards>();
        var share = Make("share", 0.8f, 5);
        share.AddComponent<shareButton>().button = share;
        Make("restart", 0, 0).AddComponent<restartBtn>();
        // Made first, this cloud is the one FindObjectOfType<cloud> returns.
        Make("cloud", -3, 3).AddComponent<cloud>();
        Make("cloud", 0, 4).AddComponent<cloud>();
        Make("signIn", 0, 0).AddComponent<signIn>();
    }

    /// <summary>
    /// The public GameObject constructor makes the object live at once.
    /// </summary>
    static GameObject Make(string name, float x, float y)
    {
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        return made;
    }

    static GameObject Box(GameObject made, float width, float height)
    {
        made.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return made;
    }

    static GameObject Body(GameObject made, string tag)
    {
        made.AddComponent<Rigidbody2D>();
        made.tag = tag;
        return made;
    }

    static GameObject Knight()
    {
        // No Rigidbody2D, so gravity never moves a knight; only its box takes part in contacts.
        var knight = Box(Engine.Prefab("knight"), 0.4f, 0.8f);
        knight.tag = "soldier";
        var script = knight.AddComponent<KnightScript>();
        script.animator = knight.AddComponent<Animator>();
        script.sound = knight.AddComponent<AudioSource>();
        script.blood = Particles();
        return knight;
    }

    // The arrow's particles and the knight's blood.
    static GameObject Particles()
    {
        var particles = Engine.Prefab("particles");
        particles.AddComponent<particle>();
        particles.AddComponent<ParticleSystem>();
        particles.AddComponent<Renderer>();
        return particles;
    }
}

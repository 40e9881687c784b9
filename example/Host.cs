// The example host: plays the engine's part for the game's scripts on the engine stand-in. It builds
// the scenes in code, wires the scripts' fields as the scenes' inspector would, starts at "loading"
// and reads a player's commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    const string usage = "usage: tap NAME | hold NAME SECONDS | key A|D|Space SECONDS | click X Y | wait SECONDS | show";
    /// <summary>
    /// The order is an index shared by two lists: Entry puts planet i at x = 2 * i (earth, index 3,
    /// at x 6), and Level builds ballMove's planetMaterials in the same order.
    /// </summary>
    static readonly string[] planetNames = { "sun", "mercury", "venus", "earth", "mars", "jupiter", "saturn", "uranus", "neptune", "pluto" };
    /// <summary>
    /// Handlers of every button made by Hold or Tap, keyed by the object itself; Press finds an
    /// object by name and runs only what is registered here. Start clears it, and entries whose
    /// objects were dropped at a scene load stay but are no longer returned by GameObject.Find.
    /// </summary>
    static readonly Dictionary<GameObject, (Action down, Action up)> buttons = new Dictionary<GameObject, (Action, Action)>();
    /// <summary>
    /// Set when the loading scene is built; the Entry scene's showAd button is bound to this
    /// object, so Entry must be built after it.
    /// </summary>
    static adMob ads;

    /// <summary>
    /// Reads until end of input; each line is one command and plays all its frames before the next
    /// line is read.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    public static void Start()
    {
        // Clearing the engine first lets Start be called again for a fresh run, with no scenes,
        // objects, held keys or saved settings left over.
        Engine.Reset();
        buttons.Clear();
        Engine.AddScene("loading", Loading);
        Engine.AddScene("Entry", Entry);
        // Twenty-two level scene names, "1" to "12" and "d1" to "d10", all built by the same Level
        // method.
        for (int i = 1; i <= 12; i++) Engine.AddScene(i.ToString(), Level);
        for (int i = 1; i <= 10; i++) Engine.AddScene("d" + i, Level);
        // LoadScene only marks the scene as pending; the Frame below builds the loading scene at
        // its end, and the scripts made there get Start in the next frame.
        SceneManager.LoadScene("loading");
        Engine.Frame();
    }

    public static void Command(string line)
    {
        // Repeated spaces make no empty words; a blank line gives no words, so FirstOrDefault is
        // null and the usage line is printed.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float seconds = 0, x = 0;
        // Parses the last word as a number for every command of two or more words: in "hold
        // jumpButton 0.5" it is 0.5 s, in "click 3 4" it is the y coordinate 4.
        bool timed = words.Length > 1 && Number(words[^1], out seconds);
        switch (words.FirstOrDefault())
        {
            case "show" when words.Length == 1:
                Show();
                break;
            case "tap" when words.Length == 2:
                Press(words[1], 0);
                break;
            // A negative or unparsed duration fails the guard and falls through to the usage line.
            case "hold" when words.Length == 3 && timed && seconds >= 0:
                Press(words[1], seconds);
                break;
            // Key names are matched without regard to case, so "space" works; TryParse also takes
            // a number such as "7", which IsDefined then rejects.
            case "key" when words.Length == 3 && timed && seconds >= 0 && Enum.TryParse(words[1], true, out KeyCode key) && Enum.IsDefined(key):
                Console.WriteLine($"key {key} held {seconds} s");
                // The key stays in Engine.keys for every frame Run plays, so Input.GetKey sees it
                // held; "key A 0" plays no frame.
                Engine.keys.Add(key);
                Run(seconds);
                Engine.keys.Remove(key);
                break;
            // x comes from the second word and y from the last; unlike the timed commands,
            // negative values are allowed.
            case "click" when words.Length == 3 && timed && Number(words[1], out x):
                Console.WriteLine($"click at {x} {seconds}");
                // Click plays exactly one frame, the one in which the click is seen.
                Engine.Click(x, seconds);
                break;
            case "wait" when words.Length == 2 && timed && seconds >= 0:
                Run(seconds);
                break;
            default:
                Console.WriteLine(usage);
                break;
        }
    }

    /// <summary>
    /// Invariant culture makes "0.5" parse whatever the system locale; NumberStyles.Float also
    /// accepts a sign and an exponent, so "-1" parses and is then refused by the seconds &gt;= 0
    /// guards.
    /// </summary>
    static bool Number(string word, out float value) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    static void Run(float seconds)
    {
        // Plays round(seconds / 0.02) frames: 0.5 s gives 25, while 0.01 s gives 0.5, which
        // Math.Round takes to the even 0, so no frame at all.
        for (int frame = 0; frame < Math.Round(seconds / Engine.frameTime); frame++)
        {
            Engine.Frame();
        }
    }

    // A tap or a hold on an on-screen button, as the frame that shows it ends: its down handler, the
    // frames (one at least), its up handler.
    static void Press(string name, float seconds)
    {
        // Running a frame first carries out a scene load left pending by the previous command, so
        // the new scene's buttons exist before the lookup.
        Engine.Frame();
        GameObject button = GameObject.Find(name);
        // Find returns only an active object, so a button under a hidden canvas counts as not on
        // screen, as does any object not made by Hold or Tap.
        if (button == null || !buttons.ContainsKey(button))
        {
            Console.WriteLine($"no button {name} on screen");
        }
        else if (!button.GetComponent<Button>().interactable)
        {
            // A locked button runs no handler and no further frame.
            Console.WriteLine($"{name} is locked");
        }
        else
        {
            Console.WriteLine(seconds > 0 ? $"{name} held {seconds} s" : $"tap {name}");
            buttons[button].down();
            // Math.Max makes a tap last one frame (0 s becomes 0.02 s); "hold leftButton 0.5"
            // plays 25 frames between down and up.
            Run(Math.Max(seconds, Engine.frameTime));
            // Buttons made by Tap have no up handler, so only those made by Hold get a release.
            buttons[button].up?.Invoke();
        }
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        // Objects come in Engine.Objects order; prefabs were taken out of that list, so they are
        // never listed.
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            string line = $"  {o.name} at {o.transform.position} size {o.transform.localScale}";
            Text text = o.GetComponent<Text>();
            Button button = o.GetComponent<Button>();
            Renderer look = o.GetComponent<Renderer>();
            if (text != null) line += $" \"{text.text}\"";
            if (button != null) line += button.interactable ? " button" : " button locked";
            if (look != null && !look.enabled) line += " hidden";
            else if (look != null)
            {
                Material m = look.material;
                // Only white and green get names; any other color prints through Color's ToString.
                line += $" {m.name} {(m.color == Color.white ? "white" : m.color == Color.green ? "green" : m.color.ToString())}";
                // The offset is printed only when it is not (0, 0).
                if (m.mainTextureOffset != default) line += $" offset ({m.mainTextureOffset.x:0.000}, {m.mainTextureOffset.y:0.000})";
            }
            Console.WriteLine(line);
        }
    }

    static void Loading()
    {
        // Both scripts get Start in the frame after this build.
        new GameObject("loading").AddComponent<loading>();
        ads = new GameObject("adMob").AddComponent<adMob>();
    }

    static void Entry()
    {
        // The camera stands at height 10 above the origin; a click at screen (x, y) casts a ray
        // down at world (x, z), so "click 6 0" lands on earth's box (x 5.5 to 6.5) and "click 0 0"
        // on the sun.
        new GameObject("camera").AddComponent<Camera>().transform.position = new Vector3(0, 10, 0);
        Entry entry = new GameObject("Entry").AddComponent<Entry>();
        entry.button = new AudioClip("button");
        entry.planetChoose = new AudioClip("planetChoose");
        entry.baseCanvas = Ui("baseCanvas", null);
        entry.starterCanvasButtons = Ui("starterCanvasButtons", null);
        entry.starterCanvasBack = Ui("starterCanvasBack", null);
        entry.difficultCanvasButtons = Ui("difficultCanvasButtons", null);
        entry.difficultCanvasBack = Ui("difficultCanvasBack", null);
        entry.planetNamesBaseCanvas = Ui("planetNamesBaseCanvas", entry.baseCanvas).AddComponent<Text>();
        entry.planetNames = Ui("planetNames", entry.starterCanvasBack).AddComponent<Text>();
        entry.planetNamesDifficultCanvas = Ui("planetNamesDifficultCanvas", entry.difficultCanvasBack).AddComponent<Text>();
        // Each name becomes a button on baseCanvas that calls the Entry method of that name;
        // CreateDelegate throws if Entry has no such parameterless method returning void.
        foreach (string method in new[] { "starterCanvasActivate", "difficultCanvasActivate", "resetGame", "hackGame" })
        {
            Tap(method, entry.baseCanvas, entry);
        }
        // showAd is bound to the adMob script built with the loading scene, not to Entry.
        Tap("showAd", entry.baseCanvas, ads);
        // Both back canvases get a button named baseCanvasActivate; Find returns the first active
        // one, so the tap goes to whichever canvas is showing, or to starterCanvasBack's when both
        // are.
        Tap("baseCanvasActivate", entry.starterCanvasBack, entry);
        Tap("baseCanvasActivate", entry.difficultCanvasBack, entry);
        // Twenty-two buttons: level1 to level12 go on starterCanvasButtons and leveld1 to leveld10
        // on difficultCanvasButtons.
        foreach (string level in Enumerable.Range(1, 12).Select(i => "level" + i).Concat(Enumerable.Range(1, 10).Select(i => "leveld" + i)))
        {
            GameObject button = Tap(level, level.StartsWith("leveld") ? entry.difficultCanvasButtons : entry.starterCanvasButtons, entry);
            // GetField finds only a public field such as level1Button; when Entry has none of that
            // name it returns null and the ?. skips the assignment.
            typeof(Entry).GetField(level + "Button")?.SetValue(entry, button);
        }
        // Planets stand at x 0, 2, ..., 18 on z 0, each with a solid box, in planetNames order.
        entry.Planets = planetNames.Select((name, i) => Put(name, new Vector3(2 * i, 0, 0), new Vector3(1, 1, 1), false)).ToArray();
        foreach (GameObject planet in entry.Planets)
        {
            planet.AddComponent<rotatePlanets>();
        }
        // The arrow gets no collider, so a click ray passes through it to the planet below.
        entry.planetArrow = Put("planetArrow", new Vector3(0, 0.1f, 0), new Vector3(0.5f, 0.1f, 0.5f), null);
    }

    // The one level layout, used for each of "1".."12" and "d1".."d10"; README lists it.
    static void Level()
    {
        // The ball starts at z 2.5 with a solid box and falls under gravity until the ground's top
        // at y 0 stops it at y 0.5.
        GameObject ball = Put("ball", new Vector3(0, 1, 2.5f), new Vector3(1, 1, 1), false, "ball");
        ball.AddComponent<Rigidbody>();
        ballMove move = ball.AddComponent<ballMove>();
        // One material per planet, in planetNames order.
        move.planetMaterials = planetNames.Select(name => new Material(name)).ToArray();
        // Prefab takes the object out of the scene; ballMove gets copies of it through
        // Instantiate.
        move.goFasterBall = Engine.Prefab(Put("goFasterBall", default, new Vector3(1, 1, 1), null));
        GameObject pieces = Put("destructedBall", default, new Vector3(1, 1, 1), null);
        for (int i = 0; i < 4; i++)
        {
            // Four pieces in a 2 by 2 grid on y and z: i % 2 picks the y offset and i / 2 the z
            // offset, so i = 3 sits at (0, 0.25, 0.25). Parenting makes Prefab and Instantiate
            // take them along with destructedBall.
            Put("piece", new Vector3(0, i % 2 * 0.5f - 0.25f, i / 2 * 0.5f - 0.25f), new Vector3(0.4f, 0.4f, 0.4f), null).transform.parent = pieces.transform;
        }
        move.destructedBall = Engine.Prefab(pieces);
        move.destructedCrate = Engine.Prefab(Put("destructedCrate", default, new Vector3(1, 0.3f, 1), null));
        move.checkPoint = new AudioClip("checkPoint");
        move.crateBreak = new AudioClip("crateBreak");
        move.tak = new AudioClip("tak");
        move.ballBreak = new AudioClip("ballBreak");
        GameObject hud = Ui("hud", null);
        move.life = Ui("life", hud).AddComponent<Text>();
        move.ring = Ui("ring", hud).AddComponent<Text>();
        // These buttons get both handlers: "hold leftButton 0.5" calls the down method, plays 25
        // frames, then calls the up method.
        Hold("leftButton", hud, move.leftButtontDown, move.leftButtonUp);
        Hold("rightButton", hud, move.rightButtonDown, move.rightButtonUp);
        Hold("jumpButton", hud, move.jumpButtondown, move.jumpButtonUp);
        // Unlike pauseCanvas below, this canvas is not turned off here.
        move.gameOverCanvas = Ui("gameOverCanvas", null);
        gameOver over = move.gameOverCanvas.AddComponent<gameOver>();
        over.button = new AudioClip("button");
        // yes and no call ballMove; loadLastLevel and loadMenu call the gameOver script.
        Tap("yes", move.gameOverCanvas, move);
        Tap("no", move.gameOverCanvas, move);
        Tap("loadLastLevel", move.gameOverCanvas, over);
        Tap("loadMenu", move.gameOverCanvas, over);

        var camera = new GameObject("camera");
        // A click in a level casts its ray down from height 4.
        camera.transform.position = new Vector3(10, 4, 2.5f);
        camera.AddComponent<Camera>();
        cameraFollow follow = camera.AddComponent<cameraFollow>();
        follow.ball = ball;
        follow.pauseCanvas = Ui("pauseCanvas", null);
        // While it is inactive its three buttons are not active in the hierarchy, so Press reports
        // them as not on screen until a script turns the canvas on.
        follow.pauseCanvas.SetActive(false);
        Tap("pauseMenu", hud, follow);
        foreach (string method in new[] { "continueGame", "returnMainMenu", "reloadLevel" })
        {
            Tap(method, follow.pauseCanvas, follow);
        }
        gameGuide guide = new GameObject("gameGuide").AddComponent<gameGuide>();
        guide.leftGuideButton = Tap("leftGuideButtonFunction", hud, guide);
        guide.rightGuideButton = Tap("rightGuideButtonFunction", hud, guide);
        guide.jumpGuideButton = Tap("jumpGuideButtonFunction", hud, guide);

        // The ground runs from z -6 to 62 with its top at y 0; the items up to the lift stand on
        // it at x 0, ordered by z.
        Put("ground", new Vector3(0, -0.5f, 28), new Vector3(4, 1, 68), false);
        // A trigger box far below (y -11 to -9), wider and longer than the ground, so a ball
        // falling off it still meets the box.
        Put("killz", new Vector3(0, -10, 28), new Vector3(40, 2, 200), true).AddComponent<killz>();
        // It lies behind the ball's start, at z -3 against the ball's 2.5.
        Put("levelEnd", new Vector3(0, 1, -3), new Vector3(2, 2, 0.5f), true, "levelEnd");
        Put("crate", new Vector3(0, 0.5f, 5), new Vector3(1, 1, 1), true, "crate");
        Put("lifeBackUp", new Vector3(0, 0.5f, 7), new Vector3(0.5f, 1, 0.5f), true, "lifeBackUp");
        // One Material shared by all 16 rings, since Put uses a given look as it is.
        Material ringLook = new Material("ring") { color = new Color(1, 0.8f, 0) };
        for (int i = 0; i < 16; i++)
        {
            // Rings ring1 to ring16 stand one unit apart, from z 10 to 25.
            GameObject ring = Put("ring" + (i + 1), new Vector3(0, 0.75f, 10 + i), new Vector3(1.5f, 1.5f, 0.2f), true, "ring", ringLook);
            ringColorAndCount counter = ring.AddComponent<ringColorAndCount>();
            counter.ring = ring;
            counter.ringBlink = new AudioClip("ringBlink");
        }
        Put("checkpoint", new Vector3(0, 1, 28), new Vector3(1.5f, 2, 0.2f), true, "chekckpoint");
        Put("trap", new Vector3(0, 0.3f, 31), new Vector3(1.5f, 0.6f, 0.5f), true, "trap");
        Put("goFaster", new Vector3(0, 0.5f, 36), new Vector3(0.5f, 1, 0.5f), true, "goFaster").AddComponent<goFaster>();
        Put("holoTube", new Vector3(0, 3, 40), new Vector3(1.5f, 6, 1), true, "holoTube");
        // Solid, with its top at y 0.5.
        Put("highjumpcube", new Vector3(0, 0.25f, 46), new Vector3(2, 0.5f, 2), false, "highjumpcube");
        Put("block", new Vector3(0, 0.75f, 52), new Vector3(2, 1.5f, 1), false);
        // The lift's trigger spans y 0.2 to 2.6, just above the lift1 plate (y 0 to 0.2).
        lift lift = Put("lift", new Vector3(0, 1.4f, 58), new Vector3(2, 2.4f, 2), true).AddComponent<lift>();
        lift.lift1 = Put("lift1", new Vector3(0, 0.1f, 58), new Vector3(2, 0.2f, 2), false);
        lift.ball = ball;

        // Off the lane at x 3; being kinematic, Physics.Step neither moves it nor pushes it, yet
        // it still takes part in trigger messages.
        GameObject platform = Put("platform", new Vector3(3, 0.5f, 41), new Vector3(1, 1, 1), false, "toggleTrigger");
        platform.AddComponent<Rigidbody>().isKinematic = true;
        platform.AddComponent<leftRightLoop>();
        openDoor door = Put("doorTrigger", new Vector3(3, 1, 46), new Vector3(1, 2, 1), true).AddComponent<openDoor>();
        door.door = Put("door", new Vector3(3, 1, 46.5f), new Vector3(1, 2, 0.2f), null);
        door.doorAnimator = door.door.AddComponent<Animator>();
        door.doorHandle = new AudioClip("doorHandle");
        // These three get no collider, so neither the ball nor a click ray meets them.
        Put("prop", new Vector3(-3, 1, 10), new Vector3(1, 1, 1), null).AddComponent<rotateobjects>();
        Put("sky", new Vector3(-20, 10, 28), new Vector3(1, 20, 80), null).AddComponent<skyTextureOffset>().Ball = ball;
        Put("warp", new Vector3(-19, -5, 28), new Vector3(1, 1, 80), null).AddComponent<textureOffsets>();
    }

    // An object with a placeholder look named after it (unless one is given) and, when trigger is
    // not null, a box collider.
    static GameObject Put(string name, Vector3 position, Vector3 scale, bool? trigger = null, string tag = "Untagged", Material look = null)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = position;
        o.transform.localScale = scale;
        o.AddComponent<MeshRenderer>().sharedMaterial = look ?? new Material(name);
        // false makes a solid box that stops bodies, true a trigger that only sends messages.
        if (trigger != null) o.AddComponent<Collider>().isTrigger = trigger.Value;
        return o;
    }

    static GameObject Ui(string name, GameObject parent)
    {
        var o = new GameObject(name);
        // A null parent leaves the object at the root.
        o.transform.parent = parent?.transform;
        return o;
    }

    // An on-screen button named after the method it calls on the target.
    static GameObject Tap(string method, GameObject parent, object target) =>
        Hold(method, parent, (Action)Delegate.CreateDelegate(typeof(Action), target, method), null);

    static GameObject Hold(string name, GameObject parent, Action down, Action up)
    {
        GameObject o = Ui(name, parent);
        o.AddComponent<Button>();
        // The indexer replaces any earlier entry for the same object instead of throwing.
        buttons[o] = (down, up);
        return o;
    }
}

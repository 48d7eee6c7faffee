using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine's part for one level: lays the scene out as its file would, then gives a short
/// run of the player's input and the physics contacts, and prints what the game's objects show.
/// </summary>
static class Program
{
    static int BellRings;

    static void Main()
    {
        SceneManager.sceneLoaded += LayOut;
        SceneManager.LoadScene(0);
        Run("Scene loaded", 2);

        var red = Object.FindObjectsOfType<Creature>()[0];
        var blue = Object.FindObjectsOfType<Creature>()[1];
        var lift = Find<ActivatedPlatform>();
        red.SendMessage("OnMouseDown");
        Run("Red clicked");
        blue.SendMessage("OnMouseDown");
        Run("Blue clicked");

        blue.GetComponentInChildren<FeetCollider>().SendMessage("OnTriggerEnter2D", lift.GetComponent<Collider2D>());
        lift.SendMessage("OnTriggerEnter2D", blue.GetComponent<Collider2D>());
        Input.SetKey(KeyCode.D, true);
        Run("D held");
        Input.SetKey(KeyCode.Space, true);
        Run("Space pressed");
        Input.SetKey(KeyCode.D, false);
        Input.SetKey(KeyCode.Space, false);

        Find<WeightedSwitch>().SendMessage("OnCollisionEnter2D", new Collision2D());
        Run("Crate on the plate", 25);
        Input.SetKey(KeyCode.LeftShift, true);
        Run("Shift held", 25);
        Input.SetKey(KeyCode.LeftShift, false);

        Find<ColorDoor>().SendMessage("OnTriggerEnter2D", red.GetComponent<Collider2D>());
        Run("Red at the exit");
        Find<ColorDoor>().SendMessage("OnTriggerEnter2D", blue.GetComponent<Collider2D>());
        Run("Blue at the exit", 2);
        Object.FindObjectsOfType<Creature>()[0].SendMessage("OnMouseDown");
        Run("Red clicked");
        Input.SetKey(KeyCode.LeftAlt, true);
        Input.SetKey(KeyCode.R, true);
        Run("Alt+R", 2);
    }

    static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    static void Run(string step, int frames = 1)
    {
        for (int i = 0; i < frames; i++)
            Engine.Step(.1f);

        var selected = Find<GameStateManager>().SelectedCreature;
        var door = Find<ColorDoor>();
        System.Console.WriteLine($"{step,-18} scene {SceneManager.GetActiveScene().buildIndex}, selected "
            + (selected == null ? "none" : $"{selected.gameObject.name} v{selected.GetComponent<Rigidbody2D>().velocity}")
            + $" | camera {Find<Camera>().backgroundColor}, lamp {Find<ColorObjBasic>().GetComponent<SpriteRenderer>().color}"
            + $", door {door.GetComponent<SpriteRenderer>().color} {(door.GetComponent<Collider2D>().enabled ? "solid" : "open")}"
            + $"{(door.XSpriteObj.activeInHierarchy ? " X" : "")}, bridge {Find<ColorObjToggle>().ToggleObject.activeSelf}"
            + $", crate mass {Find<ColorPhysicsObj>().GetComponent<Rigidbody2D>().mass}, bell rang {BellRings}"
            + $" | lift {Find<ActivatedPlatform>().transform.position}, rider {Object.FindObjectsOfType<Creature>()[1].transform.position}"
            + $", star gravity {Find<StarFall>().GetComponent<Rigidbody2D>().gravityScale}");
    }

    static T Add<T>(string name, Transform parent = null) where T : Component
    {
        var obj = new GameObject(name);
        obj.transform.parent = parent;
        return obj.AddComponent<T>();
    }

    static void AddCreature(string name, ColorFlags sees)
    {
        var creature = Add<Creature>(name);
        creature.gameObject.AddComponent<Rigidbody2D>();
        creature.gameObject.AddComponent<Animator>();
        creature.gameObject.AddComponent<BoxCollider2D>();
        creature.VisibleColors = sees;
        var controller = Add<CreatureController>(name + " controller", creature.transform);
        controller.Feet = Add<FeetCollider>(name + " feet", controller.transform);
    }

    /// <summary>
    /// The level as its scene file lays it out, with the fields its inspector sets.
    /// </summary>
    static void LayOut(Scene scene)
    {
        Add<CameraColorObj>("Camera").Colors = new ColorFlags(true, true, true);
        var manager = Add<ColorManager>("Colors");
        manager.ColorChangeSound = manager.gameObject.AddComponent<AudioSource>();
        Add<GameStateManager>("Game state");
        Add<Restart>("Restart");
        AddCreature("Red", ColorFlags.RedSpectrum);
        AddCreature("Blue", new ColorFlags(false, true, true));

        Add<ColorObjBasic>("Lamp").Colors = ColorFlags.RedSpectrum;
        var door = Add<ColorDoor>("Exit");
        door.gameObject.AddComponent<SpriteRenderer>();
        door.gameObject.AddComponent<BoxCollider2D>();
        door.Colors = ColorFlags.GreenSpectrum;
        door.XSpriteObj = Add<SpriteRenderer>("X", door.transform).gameObject;
        var bridge = Add<ColorObjToggle>("Bridge");
        bridge.Colors = ColorFlags.BlueSpectrum;
        bridge.ToggleObject = Add<BoxCollider2D>("Bridge planks", bridge.transform).gameObject;
        var crate = Add<ColorPhysicsObj>("Crate");
        crate.gameObject.AddComponent<SpriteRenderer>();
        crate.Colors = ColorFlags.RedSpectrum;
        var bell = Add<ColorObjEvent>("Bell");
        bell.Colors = ColorFlags.BlueSpectrum;
        bell.Event = new UnityEvent();
        bell.Event.AddListener(() => BellRings++);

        var plate = Add<WeightedSwitch>("Plate");
        plate.gameObject.AddComponent<Animator>();
        plate.OnSound = Add<AudioSource>("Plate on");
        plate.OffSound = Add<AudioSource>("Plate off");
        var lift = Add<ActivatedPlatform>("Lift");
        lift.gameObject.AddComponent<BoxCollider2D>();
        lift.Switch = plate;
        lift.ActivatedPosition = new GameObject("Lift top").transform;
        lift.ActivatedPosition.position = new Vector3(0, 5, 0);
        var sign = Add<ActivatedSpriteSwap>("Plate sign");
        sign.Switch = plate;
        sign.OnSprite = new Sprite();
        sign.OffSprite = new Sprite();
        Add<StarFall>("Star").gameObject.AddComponent<Rigidbody2D>();

        var line = Add<LineRenderer>("Line").gameObject.AddComponent<LineDrawer>();
        var points = new[] { lift.transform, crate.transform, door.transform };
        typeof(LineDrawer).GetField("Points", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(line, points);
    }
}

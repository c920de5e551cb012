// The Unity player's part: builds the game's scenes in code from the real classes, as the editor's
// scene files would hold them (those are not written as files). Missing art is a blank Texture
// named after its field.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public const int Count = 7;

    public static void Build(int level)
    {
        if (level == 0) Menu();
        else if (level == 1) Training();
        else Level();
    }

    static GameObject Make(string name, Vector3 position, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = position;
        return go;
    }

    static GameObject Body(string name, Vector3 position, float radius, GameObject parent = null)
    {
        GameObject go = Make(name, position, parent);
        go.AddComponent<Collider>().radius = radius;
        return go;
    }

    static T Add<T>(GameObject go) where T : Component
    {
        T script = go.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
            if (f.FieldType == typeof(Texture) && f.GetValue(script) == null) f.SetValue(script, new Texture { name = f.Name });
        return script;
    }

    static Text Label(GameObject parent, string name, string text = null)
    {
        Text label = Make(name, Vector3.zero, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject Button(GameObject parent, string name, string label)
    {
        GameObject button = Make(name, Vector3.zero, parent);
        button.AddComponent<Button>();
        if (label != null) Label(button, label);
        return button;
    }

    static void Camera(Vector3 position)
    {
        GameObject camera = Make("Main Camera", position);
        camera.AddComponent<Camera>();
        camera.AddComponent<AS_ActionCamera>().ActionPresets =
            new[] { Make("Preset1", position, camera), Make("Preset2", position, camera), Make("Preset3", position, camera) };
    }

    static void Menu()
    {
        GameObject canvas = Make("Canvas", Vector3.zero);
        GameObject camera = Make("Main Camera", new Vector3(0, 5, -20));
        camera.AddComponent<Camera>();
        camera.AddComponent<RotateAround>().objectToRotateAround = canvas.transform;

        Label(canvas, "Directions");
        Label(canvas, "TitleMenuGame");
        Button(canvas, "BtnNewGame", "BtnLabelNewGame").AddComponent<LevelManager>().LevelToLoad = 1;
        Button(canvas, "BtnTraining", "BtnLabelTraining").AddComponent<LevelManager>().LevelToLoad = 0;
        Button(canvas, "BtnShareWithFriends", "BtnLabelShareWithFriends").AddComponent<LevelManager>();
        Button(canvas, "BtnQuit", "BtnLabelQuit").AddComponent<ApplicationManager>();

        GameObject panel = Make("LevelPanel", Vector3.zero, canvas);
        panel.AddComponent<ActiveStateToggler>();
        Label(panel, "TitleLabel");
        for (int n = 2; n <= 5; n++)
        {
            GameObject level = Button(panel, "Level" + n, null);
            level.AddComponent<LevelManager>().LevelToLoad = n;
            GameObject background = Make("BackgroundLevel" + n, Vector3.zero, level);
            Make("PadLockLevel" + n, Vector3.zero, background);
            Label(background, "LabelLevel" + n, n.ToString());
        }
        Button(panel, "BtnBack", "BtnLabelBack");

        Make("SetupMainScreen", Vector3.zero).AddComponent<SetupMainScreen>();
        Add<Intro>(Make("Intro", Vector3.zero));
        Add<Menu>(Make("Menu", Vector3.zero));

        GameObject wolf = Make("Wolf", new Vector3(10, 0, 10));
        wolf.AddComponent<Animation>();
        wolf.AddComponent<Enemy>().Myself = wolf.transform;
        GameObject light = Make("Light", new Vector3(0, 10, 0));
        light.AddComponent<Light>();
        light.AddComponent<ChangeColor>();
    }

    static GameObject Target(string name, Vector3 position)
    {
        GameObject dummy = Make(name, position);
        DummyTargetBELNOZO spinner = dummy.AddComponent<DummyTargetBELNOZO>();
        spinner.Target = Body("Bottle", position + Vector3.up, 0.5f, dummy);
        spinner.Target.AddComponent<Hit_Body_ForTraining>();
        return dummy;
    }

    static void Training()
    {
        Camera(new Vector3(0, 2, -20));
        GameObject manager = Make("ScenarioManager", Vector3.zero);
        ScenarioManager scenario = manager.AddComponent<ScenarioManager>();
        scenario.UIRenderer = Make("UITraining", Vector3.zero);
        UITraining ui = Add<UITraining>(scenario.UIRenderer);
        ui.iconnumberOfAims1 = ui.iconnumberOfAims2 = null;

        SceneGeneric first = Add<SceneGeneric>(Make("Scene1", Vector3.zero));
        first.SceneManager = scenario;
        first.Artifacts = new[] { Target("Target1", new Vector3(-10, 0, 20)), Target("Target2", new Vector3(10, 0, 20)) };
        MoveAims aims = first.Artifacts[0].AddComponent<MoveAims>();
        aims.Aims = new[] { first.Artifacts[0] };
        aims.ToRotateAround = manager;
        foreach (GameObject target in first.Artifacts) target.SetActive(false);

        SceneGeneric second = Add<SceneGeneric>(Make("Scene2", Vector3.zero));
        second.SceneManager = scenario;
        second.Artifacts = new GameObject[0];
        GameObject spawner = Make("SpawnerForTraining", new Vector3(0, 0, 30));
        second.spawner = spawner.AddComponent<SpawnerForTraining>();
        second.spawner.enemyCount = 2;
        second.spawner.radiun = 10;
        second.spawner.Objectman = EngineHost.Prefab(Target("Target", Vector3.zero));
        spawner.SetActive(false);
        scenario.Scenes = new[] { first, second };

        GameObject walker = Make("WalkingTarget", Vector3.zero);
        walker.AddComponent<WaypointManager>().waypoints = new[]
        {
            Make("Waypoint1", new Vector3(0, 0, 150)), Make("Waypoint2", new Vector3(150, 0, -100)), Make("Waypoint3", new Vector3(-150, 0, -100))
        };
        walker.AddComponent<MoveTowardsWaypoint>();
        Make("Sign", new Vector3(0, 3, 10)).AddComponent<Billboard>();
    }

    static void Level()
    {
        Make("Terrain", Vector3.zero).AddComponent<Terrain>();
        Camera(new Vector3(0, 10, -70));
        GameObject player = Make("Player", new Vector3(0, 1, -50));
        player.AddComponent<HitPlayer>();
        player.AddComponent<CharacterController>().radius = 1;
        Make("Weapon", new Vector3(0.5f, 1.5f, -49), player).AddComponent<BobbingAnimation>();
        GameObject exit = Body("Exit", new Vector3(0, 1, 300), 2);

        GameObject firstSheep = null;
        for (int i = 0; i < 20; i++)
        {
            GameObject sheep = Body("SHEEP" + (i + 1), new Vector3(-40 + 20 * (i % 5), 1, 10 * (i / 5)), 1);
            sheep.AddComponent<BELNOZOSheepState>();
            sheep.AddComponent<HitSheep>();
            sheep.AddComponent<Hit_Body_Sheep>();
            sheep.AddComponent<Animation>();
            firstSheep ??= sheep;
        }

        GameObject wolf = Body("STANDARD_WOLF", new Vector3(0, 1, 100), 1);
        wolf.AddComponent<BELNOZOTarget>().playerTransform = firstSheep.transform;
        wolf.AddComponent<BELNOZOWolfState>().Exit = exit.transform;
        wolf.AddComponent<BELNOZOChangeState>().playerTransform = player.transform;
        wolf.AddComponent<Hit_Body_Wolf>();
        wolf.AddComponent<Animation>();
        wolf.AddComponent<AudioSource>().clip = new AudioClip { name = "howl" };
        Spawner spawner = Make("Spawner", new Vector3(0, 0, 100)).AddComponent<Spawner>();
        spawner.Objectman = wolf;
        spawner.radiun = 30;
        spawner.enemyCount = 11; // the inspector's count, which scene 6 keeps; scenes 2 to 5 set their own
        Add<HowTo>(Make("HowTo", Vector3.zero));

        GameObject shell = Body("Shell", new Vector3(2, 3, -48), 0.1f);
        shell.AddComponent<AudioSource>();
        shell.AddComponent<Rigidbody>();
        ShellDrop drop = shell.AddComponent<ShellDrop>();
        drop.Sounds = new[] { new AudioClip { name = "shellSound" } };
        drop.ParticleHit = EngineHost.Prefab(Make("ShellParticle", Vector3.zero));
        GameObject bullet = Body("Bullet", new Vector3(0, 5, -30), 0.1f);
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<BulletsDamage>();
    }
}

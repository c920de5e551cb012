// The start: does the Unity player's part and no more. It loads scene 0 and plays its first frame,
// then plays the scenes with the engine stand-in and passes on the player's input, typed one
// command a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Commands
{
    public static void Main()
    {
        Start();
        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null) Run(line);
        if (EngineHost.QuitRequested) Console.WriteLine("Application quit");
    }

    public static void Start()
    {
        EngineHost.LevelCount = Scenes.Count;
        EngineHost.BuildScene = Scenes.Build;
        EngineHost.QuitRequested = false;
        EngineHost.Load(0);
        Play(1);
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        int count = words.Length > 2 && int.TryParse(words[2], out int n) ? n : 1;
        switch (words[0])
        {
            case "frames": Play(int.Parse(words[1])); break;
            case "key":
                EngineHost.Hold(Enum.Parse<KeyCode>(words[1] == "Escape" || words[1] == "F" ? words[1] : words[1] + "Arrow"), count);
                Play(count);
                break;
            case "click":
                EngineHost.Click(string.Join(" ", words.Skip(1)));
                Play(1);
                break;
            case "call": Call(words[1], words[2], words.Length > 3 ? words[3] : null); break;
            case "shoot": Shoot(words[1], count); break;
            case "zoom": Console.WriteLine("zoom: " + MasterPiece.canZoom()); break;
            case "show": Show(); break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
    }

    static void Play(int frames)
    {
        for (int i = 0; i < frames && !EngineHost.QuitRequested; i++) EngineHost.Frame();
    }

    static GameObject[] Active() => (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));

    // What a uGUI button, slider or pointer click wired to COMPONENT.METHOD on OBJECT does.
    static void Call(string objectName, string target, string argument)
    {
        string[] parts = target.Split('.');
        GameObject go = EngineHost.Named(objectName);
        Component script = go?.GetComponent(parts[0]);
        MethodInfo method = script?.GetType().GetMethod(parts[1]);
        Button button = go?.GetComponent<Button>();
        if (method == null) Console.WriteLine("no " + target + " on " + objectName);
        else if (button && !button.interactable) Console.WriteLine(objectName + " is locked");
        else
        {
            Type parameter = method.GetParameters().FirstOrDefault()?.ParameterType;
            object value = parameter == typeof(PointerEventData) ? new PointerEventData()
                : parameter == null ? null : Convert.ChangeType(argument, parameter, CultureInfo.InvariantCulture);
            method.Invoke(script, parameter == null ? null : new[] { value });
        }
    }

    // What the weapon does: one bullet, then the hit on the n-th active object whose name starts with name.
    static void Shoot(string name, int n)
    {
        if (!MasterPiece.decreaseBullets())
        {
            Console.WriteLine("no shot (bullets " + MasterPiece.numberOfBullets + ")");
            return;
        }
        GameObject target = Active().Where(o => o.name.StartsWith(name)).Skip(n - 1).FirstOrDefault();
        AS_BulletHiter hiter = target?.GetComponent<AS_BulletHiter>();
        if (!hiter)
        {
            Console.WriteLine("shot missed");
            return;
        }
        Vector3 from = Camera.main.transform.position;
        target.collider.Raycast(new Ray(from, target.transform.position - from), out RaycastHit hit, float.PositiveInfinity);
        Console.WriteLine("shot hits " + target.name);
        hiter.OnHit(hit, null);
    }

    static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevel);
        foreach (string drawn in EngineHost.Drawn) Console.WriteLine("  gui: " + drawn);
        foreach (GameObject o in Active())
        {
            Text text = o.GetComponent<Text>();
            Button button = o.GetComponent<Button>();
            if (text) Console.WriteLine("  text " + o.name + ": " + text.text);
            if (button) Console.WriteLine("  button " + o.name + (button.interactable ? ": interactable" : ": locked"));
            if (!text && !button)
                Console.WriteLine("  object " + o.name + " " + o.transform.position + " facing " + o.transform.forward
                    + (o.animation ? " playing " + o.animation.playing : "") + (o.audio && o.audio.playing ? " sound " + o.audio.playing.name : "")
                    + (o.GetComponent<Light>() ? " colour " + o.GetComponent<Light>().color : "")
                    + (o.renderer ? " colour " + o.renderer.material.color : ""));
        }
        Console.WriteLine("  bullets " + MasterPiece.numberOfBullets + ", sheep " + MasterPiece.numberOfSheeps
            + ", enemies " + MasterPiece.numberOfEnnemies + ", score " + MasterPiece.score);
    }
}

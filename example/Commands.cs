/*
 * Drives the game from standard input. Main calls Launch, then hands each line to Run until input
 * ends or a script quits. Each case of Run has a when guard, so a bad number, an unknown name or a
 * missing player falls through to the default message. touch and hit use Contact to build a tagged
 * object at the player, then send that object to the player as a trigger or a collision. touched
 * keeps the latest such object per tag so that leave can end the contact. click, inspect and First
 * find a script by the simple name of its type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part of Unity: starts the game at the Intro scene and carries out the player's
/// commands, one a line: frames, taps on buttons, tilt, contacts, and views of the scene.
/// </summary>
public static class Commands
{
    private const string Help = @"frames N        run N frames of 0.02 s
click T.method  call that public method on the first T in the scene, as a button does
tilt X          the accelerometer reads (X, 0, 0)
touch TAG       an object tagged TAG enters the player's trigger (CoinBlue, CoinRed, CoinGreen, CoinVio, powerup, ...)
hit TAG         an object tagged TAG touches the player (dead, pff, pfl, pfr, platformXL, ...)
leave TAG       the last object tagged TAG stops touching the player
show            the active scene and its objects
inspect T       the public fields of the first T in the scene
help            this list";

    /// <summary>
    /// Holds the latest object made by touch or hit for each tag. A later one replaces the earlier,
    /// and Launch empties the dictionary.
    /// </summary>
    private static readonly Dictionary<string, GameObject> touched = new Dictionary<string, GameObject>();

    public static void Main()
    {
        Launch();
        string line;
        // Quit is checked before reading, so a quit ends the loop without waiting for another
        // line.
        while (!Engine.QuitCalled && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
        Console.WriteLine(Engine.QuitCalled ? "The game quit." : "End of input.");
    }

    /// <summary>Loads the first scene, Intro, and runs its first frame.</summary>
    public static void Launch()
    {
        // Reset also forgets the registered scenes, so Register has to come after it. LoadScene
        // only marks Intro as pending; the Frame below builds it and runs its Start calls.
        Engine.Reset();
        touched.Clear();
        Scenes.Register();
        SceneManager.LoadScene("Intro");
        Engine.Frame();
    }

    public static void Run(string line)
    {
        // Splits into at most two trimmed pieces: "click Menu.Play" gives "click" and "Menu.Play".
        // A blank line gives no pieces, so FirstOrDefault is null and nothing happens.
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        var argument = words.Length > 1 ? words[1] : "";
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            // A number that doesn't parse fails the guard and falls to default. Zero or a negative
            // count runs no frame, and the loop stops early once a script quits.
            case "frames" when int.TryParse(argument, out var count):
                for (var i = 0; i < count && !Engine.QuitCalled; i++)
                {
                    Engine.Frame();
                }
                break;
            case "tilt" when float.TryParse(argument, out var x):
                Input.acceleration = new Vector3(x, 0, 0);
                break;
            case "click":
                Click(argument);
                break;
            case "touch" when Contact(argument, typeof(Animator)) is GameObject other:
                Player().SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
                break;
            case "hit" when Contact(argument, typeof(Rigidbody)) is GameObject other:
                other.GetComponent<Rigidbody>().isKinematic = true;
                Player().SendMessage("OnCollisionEnter", new Collision(other));
                Player().SendMessage("OnCollisionStay", new Collision(other));
                break;
            // Works only after a touch or hit with the same tag, and sends the exit for that
            // object.
            case "leave" when touched.ContainsKey(argument) && Player() != null:
                Player().SendMessage("OnCollisionExit", new Collision(touched[argument]));
                break;
            case "show":
                Show();
                break;
            case "inspect" when First(argument) is Component component:
                foreach (var field in component.GetType().GetFields())
                {
                    Console.WriteLine($"{field.Name} = {field.GetValue(component)}");
                }
                break;
            case "help":
                Console.WriteLine(Help);
                break;
            default:
                Console.WriteLine($"Can't do '{line.Trim()}': no such command, a bad number, or nothing of that name in the scene (see help).");
                break;
        }
    }

    /// <summary>
    /// Searches scene objects only, so a skin held as a prefab isn't found until a clone of it is
    /// in the scene.
    /// </summary>
    private static GameObject Player() => GameObject.FindWithTag("Skin");

    /// <summary>A new object tagged tag, with a collider and the given part, at the player; null without a player.</summary>
    private static GameObject Contact(string tag, Type part)
    {
        if (Player() == null || tag == "")
        {
            return null;
        }
        var other = new GameObject(tag, typeof(Collider), part) { tag = tag };
        other.transform.position = Player().transform.position;
        return touched[tag] = other;
    }

    private static void Click(string target)
    {
        // "Menu.Play" splits into two parts. A target with no dot or with two dots leaves method
        // null and prints the message below.
        var parts = target.Split('.');
        var component = First(parts[0]);
        var method = parts.Length == 2 ? component?.GetType().GetMethod(parts[1], Type.EmptyTypes) : null;
        if (method == null)
        {
            Console.WriteLine($"Can't click '{target}': no public method of that name on a {parts[0]} in the scene.");
            return;
        }
        Engine.Invoke(component, method);
    }

    /// <summary>The first component of the named type in the scene, else null.</summary>
    private static Component First(string typeName)
    {
        // Looks in the game's assembly and the engine's by simple type name; the first Component
        // type with that name wins.
        var type = new[] { typeof(DataCollector).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t));
        return type == null ? null : (Component)UnityEngine.Object.FindObjectOfType(type);
    }

    private static void Show()
    {
        Console.WriteLine($"Scene {SceneManager.GetActiveScene().name}, timeScale {Time.timeScale}, time {Time.time:F2}, " +
            $"sky rotation {RenderSettings.skybox.GetFloat("_Rotation"):F2}");
        foreach (var root in Engine.Objects.Where(o => o.transform.parent == null))
        {
            Show(root.transform, "  ");
        }
    }

    private static void Show(Transform node, string indent)
    {
        var rotation = node.rotation.eulerAngles;
        // Skip(1) leaves out the Transform, which is always a GameObject's first component. The
        // rotation is shown only when some angle is not zero.
        var line = $"{indent}{node.name} {node.position}" + (rotation.x == 0 && rotation.y == 0 && rotation.z == 0 ? "" : $" rotation {rotation}") +
            " [" + string.Join(", ", node.gameObject.GetComponents<Component>().Skip(1).Select(c => c.GetType().Name)) + "]";
        var text = node.GetComponent<Text>();
        var button = node.GetComponent<Button>();
        Console.WriteLine(line + (text == null ? "" : $" text \"{text.text}\"") + (button == null ? "" : $" colour {(Color32)button.colors.normalColor}"));
        for (var i = 0; i < node.childCount; i++)
        {
            Show(node.GetChild(i), indent + "  ");
        }
    }
}

// The host program: does the Unity player's part. It builds the scenes (Scenes.cs), loads build
// index 0, then runs the player's commands from standard input, one a line, until the input ends
// or the game quits. README lists the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    // "--seed N" makes the random draws (gaps, power-ups) the same on every run.
    public static void Main(string[] args)
    {
        // Only the exact pair "--seed N" is read and any other arguments are ignored; a
        // non-integer N throws here, before the loop's catch, so the program stops.
        if (args.Length == 2 && args[0] == "--seed") UnityEngine.Random.InitState(int.Parse(args[1]));
        Start();
        string line;
        // The quit flag is tested before each read, so once a command makes the game quit no
        // further line is consumed.
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // A failing line is reported and skipped, and the loop goes on. Exceptions thrown
                // by a script reached through reflection arrive wrapped, so the inner one carries
                // the useful message; a command missing its argument shows up here as an index
                // error.
                Console.WriteLine("bad line: " + line + " (" + (e.InnerException ?? e).Message + ")");
            }
        }
    }

    public static void Start()
    {
        // Reset comes first so that objects left from an earlier Start are destroyed before the
        // scene list is replaced.
        Host.Reset();
        Host.scenes = Scenes.List();
        SceneManager.LoadScene(0);
        // Carries out the queued load at once, so the first scene exists before the first command
        // is read.
        Host.LoadPending();
    }

    public static void Run(string line)
    {
        // Words are split on single spaces with empty entries dropped, so "wait   1" reads like
        // "wait 1" and no argument can contain a space.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0) return;
        switch (word[0])
        {
            case "scene":
                // A number is taken as a build index and anything else as a scene name; "7" and
                // "9" build the same menu.
                if (int.TryParse(word[1], out int index)) SceneManager.LoadScene(index);
                else SceneManager.LoadScene(word[1]);
                break;
            case "wait":
                // Seconds become whole frames of Host.step: "wait 0.5" runs 30 frames.
                Host.Wait(Number(word[1]));
                break;
            case "click":
                Click(word[1], word.Length > 2 ? word[2] : null);
                break;
            case "tap":
                // A tap also presses the full-screen buttons that are showing.
                foreach (var (button, onClick) in Scenes.buttons.Where(b => b.button.activeInHierarchy).ToArray()) onClick();
                // The mouse counts as pressed for exactly one frame and is released before the
                // next command.
                Host.mouseDown = true;
                Host.Frame();
                Host.mouseDown = false;
                break;
            case "drag":
                // The drag goes to every active script, not only to one under a pointer. One frame
                // then runs with the offset set, and the release comes after that frame, with
                // mouseX back at zero.
                Host.mouseX = Number(word[1]);
                Host.Broadcast("OnMouseDrag");
                Host.Frame();
                Host.mouseX = 0;
                Host.Broadcast("OnMouseUp");
                break;
            case "key":
                // The name must match a KeyCode member exactly, case included (for example
                // Escape); the key is held for one frame only.
                Host.keys.Add(Enum.Parse<KeyCode>(word[1]));
                Host.Frame();
                Host.keys.Clear();
                break;
            case "trigger":
                Touch(word[1], word[2], "OnTriggerEnter", false);
                break;
            case "collide":
                Touch(word[1], word[2], "OnCollisionEnter", true);
                break;
            case "leave":
                Touch(word[1], word[2], "OnCollisionExit", true);
                break;
            case "show":
                Show(Find(word[1]));
                break;
            case "offline":
                Application.internetReachability = NetworkReachability.NotReachable;
                break;
            case "online":
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            case "android":
                Application.platform = RuntimePlatform.Android;
                // Both the platform and this id last until Host.Reset.
                Host.secureSettings["android_id"] = word[1];
                break;
            default:
                // Caught by Main and printed as a bad line.
                throw new ArgumentException("unknown command");
        }
        // Runs after every command, so a scene change requested during it is built before the next
        // line is read.
        Host.LoadPending();
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // A UI button's OnClick: a public method of the active script of that type.
    static void Click(string target, string argument)
    {
        // The text after the last dot names the method: "GameManager.TapToPlay" gives type
        // GameManager and method TapToPlay. Without a dot, dot is -1 and Substring throws, which
        // Main reports.
        int dot = target.LastIndexOf('.');
        string type = target.Substring(0, dot);
        // Types are matched by simple name, without namespace. A component that is not a Behaviour
        // has no enabled flag and always qualifies, and the first match in the returned order
        // wins.
        Component script = UnityEngine.Object.FindObjectsOfType(typeof(Component)).Cast<Component>()
            .FirstOrDefault(c => c.GetType().Name == type && (!(c is Behaviour b) || b.enabled))
            ?? throw new ArgumentException("no active " + type);
        // An overloaded method name makes GetMethod throw an ambiguity error instead of choosing
        // one of the overloads.
        MethodInfo method = script.GetType().GetMethod(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance)
            ?? throw new ArgumentException("no public method " + target);
        // Every parameter receives the same argument, converted to that parameter's type: "click
        // T.M 2" passes 2 to an int parameter. A parameterless method ignores the argument, and a
        // value-type parameter fails when no argument was given, because null cannot convert to
        // it.
        object[] args = method.GetParameters().Select(p => Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        method.Invoke(script, args);
    }

    // Each object is given the other's collider, as the physics engine would on contact.
    static void Touch(string first, string second, string message, bool collision)
    {
        // Both names are looked up before any message goes out, so a missing second object means
        // neither side is told.
        GameObject a = Find(first), b = Find(second);
        foreach (var (to, from) in new[] { (a, b), (b, a) })
        {
            Collider other = from.GetComponent<Collider>();
            // When the other object has no collider, this side gets null. The cast to object gives
            // both branches of the conditional one type: collision messages get the Collision
            // wrapper and the trigger message gets the bare collider.
            to.SendMessage(message, collision ? new Collision { collider = other } : (object)other);
        }
    }

    // A name, or a path of names ("Platform2/slot3/ring") each found below the one before; a copy
    // made by Instantiate answers to its original's name too.
    public static GameObject Find(string path)
    {
        // Prefabs are left out. Because false sorts before true and OrderBy keeps creation order
        // within a group, active objects are tried first, and among equals the earliest wins. The
        // first name can sit at any depth, not only at a root.
        IEnumerable<GameObject> candidates = Host.SceneObjects.OrderBy(g => !g.activeInHierarchy);
        GameObject found = null;
        foreach (string name in path.Split('/'))
        {
            found = candidates.FirstOrDefault(g => g.name == name || g.name == name + "(Clone)")
                ?? throw new ArgumentException("no object " + path);
            // Each later name is searched only among the descendants of the object just found.
            candidates = Below(found);
        }
        return found;
    }

    static IEnumerable<GameObject> Below(GameObject parent)
    {
        // All direct children come first, then each child's subtree in turn, so a name on a child
        // beats the same name deeper down. The walk is lazy, so FirstOrDefault stops it at the
        // first hit.
        for (int i = 0; i < parent.transform.childCount; i++) yield return parent.transform.GetChild(i).gameObject;
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            foreach (GameObject g in Below(parent.transform.GetChild(i).gameObject)) yield return g;
        }
    }

    static void Show(GameObject go)
    {
        Transform t = go.transform;
        // Prints one line for the object, then one indented line for each of the components below
        // that it carries.
        Console.WriteLine(go.name + " active=" + go.activeInHierarchy + " tag=" + go.tag + " position=" + t.position + " scale=" + t.localScale + " euler=" + t.eulerAngles);
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        RawImage raw = go.GetComponent<RawImage>();
        MeshRenderer renderer = go.GetComponent<MeshRenderer>();
        Animator animator = go.GetComponent<Animator>();
        Rigidbody body = go.GetComponent<Rigidbody>();
        AudioSource audio = go.GetComponent<AudioSource>();
        if (text != null) Console.WriteLine("  text: " + text.text);
        if (image != null) Console.WriteLine("  fill: " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture));
        if (raw != null) Console.WriteLine("  texture: " + raw.texture?.name + " raycastTarget=" + raw.raycastTarget);
        if (renderer != null) Console.WriteLine("  renderer: enabled=" + renderer.enabled + " material=" + renderer.material?.name + Values(renderer.material?.values));
        if (animator != null) Console.WriteLine("  animator: enabled=" + animator.enabled + Values(animator.values));
        if (body != null) Console.WriteLine("  velocity: " + body.velocity + " useGravity=" + body.useGravity);
        if (audio != null) Console.WriteLine("  audio: plays=" + audio.plays);
    }

    /// <summary>
    /// Gives each entry as " key=value", or nothing when the dictionary is null, for example when
    /// the renderer has no material.
    /// </summary>
    static string Values(Dictionary<string, object> values) =>
        values == null ? "" : string.Concat(values.Select(v => " " + v.Key + "=" + v.Value));
}

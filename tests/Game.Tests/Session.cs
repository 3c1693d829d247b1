using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as play/ does, with PlayerPrefs in a file of its own and the random
// draws seeded. Run passes on the player's commands and answers what the game printed meanwhile.
public abstract class Session : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

    protected Session()
    {
        Host.prefsPath = prefs;
        UnityEngine.Random.InitState(1);
        Game.Start();
    }

    public void Dispose() => File.Delete(prefs);

    protected static string Run(params string[] lines)
    {
        var output = new StringWriter();
        TextWriter stdout = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (string line in lines) Game.Run(line);
        }
        finally
        {
            Console.SetOut(stdout);
        }
        return output.ToString();
    }

    protected static GameObject Find(string name) => Game.Find(name);
    protected static string Text(string name) => Find(name).GetComponent<Text>().text;
    protected static Vector3 At(string name) => Find(name).transform.localPosition;
    protected static float Scale(string name) => Find(name).transform.localScale.x;
    protected static string Menu() => Run("wait 3.1");
    protected static string Play() => Menu() + Run("click MainMenu.OnClickPlay", "wait 0.1");
    protected static string Fall() => Play() + Run("tap", "wait 0.1");

    protected static MeshRenderer[] Rings(int platform) =>
        Find("Platform" + platform).GetComponentsInChildren<RingController>().Select(r => r.GetComponent<MeshRenderer>()).ToArray();

    // The path of the first segment of a platform that is shown, or hidden.
    protected static string Segment(int platform, bool shown) =>
        Enumerable.Range(0, 12).Select(s => "Platform" + platform + "/slot" + s + "/ring").First(p => Find(p).GetComponent<MeshRenderer>().enabled == shown);

    protected static string Crash() => Fall() + Run("trigger Player Platform1/score", "trigger Player " + Segment(2, true));
}

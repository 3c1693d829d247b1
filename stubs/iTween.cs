// Stand-in for the iTween library: MoveTo and ScaleTo on game time (scaled, so timeScale 0 pauses
// them), with delay, time and oncomplete. The curve is linear whatever the ease type.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, spring, easeInBack, easeInElastic, easeOutSine, easeInSine, easeInOutBack, easeInOutBounce }

    static readonly List<iTween> running = new List<iTween>();
    static iTween() { Host.tickers.Add(Step); }

    GameObject target, oncompletetarget;
    bool scale, local, begun;
    Vector3 from, to;
    float time, delay, elapsed;
    string oncomplete;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        // A trailing key without a value is dropped here; iTween's Hash logs an error and returns
        // null for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject target, Hashtable args, bool scale)
    {
        running.Add(new iTween
        {
            target = target,
            scale = scale,
            local = scale || args["islocal"] is true,
            to = (Vector3)args[scale ? "scale" : "position"],
            time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1,
            delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0,
            oncomplete = args["oncomplete"] as string,
            oncompletetarget = args["oncompletetarget"] as GameObject ?? target,
        });
    }

    Vector3 Value
    {
        get => scale ? target.transform.localScale : local ? target.transform.localPosition : target.transform.position;
        set
        {
            if (scale) target.transform.localScale = value;
            else if (local) target.transform.localPosition = value;
            else target.transform.position = value;
        }
    }

    static void Step()
    {
        foreach (iTween t in running.ToArray())
        {
            if (t.target == null) { running.Remove(t); continue; }
            t.elapsed += Time.deltaTime;
            if (t.elapsed < t.delay || !running.Contains(t)) continue;
            if (!t.begun)
            {
                // A tween that begins replaces the one of the same kind running on the same object.
                running.RemoveAll(o => o != t && o.begun && o.target == t.target && o.scale == t.scale);
                t.begun = true;
                t.from = t.Value;
            }
            float done = t.time > 0 ? Mathf.Clamp01((t.elapsed - t.delay) / t.time) : 1;
            t.Value = done < 1 ? Vector3.Lerp(t.from, t.to, done) : t.to;
            if (done < 1) continue;
            running.Remove(t);
            if (t.oncomplete != null && t.oncompletetarget != null) t.oncompletetarget.SendMessage(t.oncomplete);
        }
    }
}

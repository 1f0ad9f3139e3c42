/*
 * Turns one typed line into a change of the engine's static input, network or time state, or
 * prints a snapshot of every live object.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's typed commands: touches, tilt, network, waits, and `show` of every live object.
/// </summary>
public static class 宿主
{
    static float 数(string s) => float.Parse(s, CultureInfo.InvariantCulture);
    /// <summary>
    /// Rounds to two places, drops trailing zeros and always uses a dot, so 2.5 prints as 2.5 and
    /// 3.004 as 3.
    /// </summary>
    static string 写(float f) => Math.Round(f, 2).ToString("0.##", CultureInfo.InvariantCulture);
    static string 色(Color c) => $"{写(c.r)},{写(c.g)},{写(c.b)},{写(c.a)}";

    public static void 执行(string 行)
    {
        // Anything after # is ignored, and an empty or comment-only line does nothing. Words are
        // split on runs of spaces.
        var 词 = 行.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (词.Length == 0) return;
        switch (词[0])
        {
            // Coordinates are pixels with the origin at the bottom left, as the camera maps them.
            // A second press while already held only moves the finger and raises no new down
            // event.
            case "press": Input.Press(数(词[1]), 数(词[2])); break;
            case "release": Input.Release(); break;
            case "tilt": Input.acceleration = new Vector3(数(词[1]), 0, 0); break;
            case "offline": Application.internetReachability = NetworkReachability.NotReachable; break;
            case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
            // wait 0.5 runs 30 frames, and every change made before it is seen by those frames.
            case "wait": Engine.Run(数(词[1])); break;
            case "show": 显示(); break;
            default: Console.WriteLine("unknown command: " + 行.Trim()); break;
        }
    }

    static void 显示()
    {
        Console.WriteLine($"time={写((float)Engine.time)} timeScale={写(Time.timeScale)} volume={写(AudioListener.volume)}");
        foreach (var o in Engine.Objects)
        {
            var t = o.transform;
            // Position is the world position, scale is the local scale, and only the z angle is
            // shown.
            var 行 = $"{o.name} pos={写(t.position.x)},{写(t.position.y)} scale={写(t.localScale.x)},{写(t.localScale.y)} rot={写(t.rotation.eulerAngles.z)}";
            if (o.GetComponent<SpriteRenderer>() is { } r)
                行 += $" sprite={r.sprite?.name ?? "-"} color={色(r.color)} enabled={(r.enabled ? "on" : "off")}";
            if (o.GetComponent<BoxCollider2D>() is { } c) 行 += $" collider={(c.enabled ? "on" : "off")}";
            if (o.GetComponent<AudioSource>() is { } a) 行 += $" audio={a.clip?.name ?? "-"},{(a.isPlaying ? "playing" : "stopped")}";
            foreach (var x in o.GetComponents<Text>()) 行 += $" text={色(x.color)}";
            Console.WriteLine(行);
        }
    }
}

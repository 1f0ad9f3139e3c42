using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts scene 小球 as example/ does, on saved PlayerPrefs, and drives it with the host's typed commands.
/// </summary>
static class 游戏
{
    public static void 开始(string 存档 = "", int 宽 = 720, int 高 = 1280)
    {
        File.WriteAllText("PlayerPrefs.txt", 存档.Replace(' ', '\n'));
        Engine.Reset();
        (Screen.width, Screen.height) = (宽, 高);
        Engine.Register("小球", 场景.构建);
        SceneManager.LoadScene("小球");
    }

    /// <summary>Runs typed commands and returns what was printed meanwhile.</summary>
    public static string 命令(params string[] 行)
    {
        var 原 = Console.Out;
        var 写 = new StringWriter();
        Console.SetOut(写);
        try { foreach (var l in 行) 宿主.执行(l); }
        finally { Console.SetOut(原); }
        return 写.ToString();
    }

    /// <summary>A tap: finger down at a pixel for 0.1 s, then lifted, then the given wait.</summary>
    public static string 点(int x, int y, float 之后 = 0.1f) =>
        命令($"press {x} {y}", "wait 0.1", "release", $"wait {之后}");

    public static int 数(string 名) => Engine.Objects.Count(o => o.name == 名);
    public static T 件<T>(string 名) where T : class => GameObject.Find(名).GetComponent<T>();
    public static Vector3 位置(string 名) => GameObject.Find(名).transform.position;
}

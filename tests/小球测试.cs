/*
 * Drives the ball through whole rounds: each test starts a game, places the charge cap and the
 * laser by hand, then presses, holds and releases. The gap between cap and laser picks the
 * outcome: touching it ends the game, a gap of up to 20 is perfect, and a wider one is a plain
 * jump. The tests then count spawned clones and read PlayerPrefs values to check score, streak,
 * sounds and the death overlay.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The ball's charge, jump, score, perfect and death, with the charge sound, particles,
/// restart, dark overlay and "oh oh" clip; and the laser's perfect branch.
/// </summary>
public class 小球测试
{
    static 小球 球 => 游戏.件<小球>("小球");
    static 激光 激光 => 游戏.件<激光>("激光");

    /// <summary>Starts and lets the first round settle, then sets the round up as 定高 does.</summary>
    static void 开局(int 激光高出, string 存档 = "")
    {
        游戏.开始(存档);
        游戏.命令("wait 3");
        定高(激光高出);
    }

    /// <summary>Caps the charge 100 above the guide line, with the laser the given distance above the cap.</summary>
    static void 定高(int 激光高出)
    {
        // The cap sits 100 above the guide line, so a full charge clears the line and the laser
        // gap alone decides the outcome.
        球.最高点 = (int)游戏.位置("虚线").y + 100;
        激光.激光位置_y = 球.最高点 + 激光高出;
    }

    /// <summary>
    /// Presses at (360, 300), holds for the given seconds, releases, then gives the jump 0.1 s.
    /// </summary>
    static void 蓄力(float 秒) => 游戏.命令("press 360 300", $"wait {秒}", "release", "wait 0.1");

    [Fact]
    public void 蓄力到最高点为止_松开跳起得分并开始新一轮()
    {
        开局(50);
        var 目标 = 激光.激光位置_y;
        // Three seconds reach the cap. With the laser 50 above it the jump is plain: 10 points,
        // streak 0. The laser's previous y then holds the old target as the next round begins.
        蓄力(3);
        Assert.Equal(10, PlayerPrefs.GetInt("玩家分数"));
        Assert.Equal(0, 球.完美连击数);
        Assert.Equal(目标, 激光.激光之前位置_y);
        Assert.Equal(0, 游戏.数("重新开始(Clone)"));
    }

    [Fact]
    public void 完美跳跃_连击加一并多出水果_普通跳跃连击清零()
    {
        // A gap of 10 is perfect: streak 1, 4 + 1 = 5 fruits, and the perfect flag is back at 0
        // once used.
        开局(10);
        var 前 = 游戏.数("水果(Clone)");
        蓄力(3);
        Assert.Equal(1, 球.完美连击数);
        Assert.Equal(5, 游戏.数("水果(Clone)") - 前);
        Assert.Equal(0, PlayerPrefs.GetInt("完美"));
        游戏.命令("wait 3");
        定高(20);
        蓄力(3);
        Assert.Equal(2, 球.完美连击数);
        游戏.命令("wait 3");
        // A gap of 20 still counted as perfect, but 21 resets the streak. Each of the three jumps
        // scored 10, giving 30.
        定高(21);
        蓄力(3);
        Assert.Equal(0, 球.完美连击数);
        Assert.Equal(30, PlayerPrefs.GetInt("玩家分数"));
    }

    [Fact]
    public void 碰到激光或够不到虚线都结束游戏_之后不再蓄力()
    {
        foreach (var 激光高出 in new[] { 0, 200 })
        {
            开局(激光高出);
            // With the laser 200 up, lowering the cap by 101 leaves it 1 below the guide line, so
            // the charge can't reach it. A gap of 0 touches the laser instead.
            if (激光高出 > 0) 球.最高点 -= 101;
            蓄力(3);
            // Either death sets 黑色图片在场 to 2, keeps the score at 0, and adds one dark overlay, one
            // restart button and one "oh oh" player. A later press starts no charge.
            Assert.Equal(2, PlayerPrefs.GetInt("黑色图片在场"));
            Assert.Equal(0, PlayerPrefs.GetInt("玩家分数"));
            Assert.Equal(1, 游戏.数("黑色图片(Clone)"));
            Assert.Equal(1, 游戏.数("重新开始(Clone)"));
            Assert.Equal(1, 游戏.数("随机选择播放(Clone)"));
            游戏.命令("press 360 300", "wait 0.5");
            Assert.Equal(0, 游戏.数("蓄力音效(Clone)"));
        }
    }

    [Fact]
    public void 菜单打开或商店暂停时不蓄力()
    {
        游戏.开始();
        游戏.命令("wait 0.5");
        // The edge tap opens the menu, and a press then starts no charge. The shop, opened after
        // the menu is closed, blocks both the charge sound and the dots.
        游戏.点(20, 1015, 0.5f);
        游戏.命令("press 80 565", "wait 0.5");
        Assert.Equal(0, 游戏.数("蓄力音效(Clone)"));
        游戏.命令("release", "wait 0.1");
        游戏.点(500, 1015, 0.6f);
        游戏.点(660, 1200, 1);
        游戏.命令("press 360 100", "wait 0.5");
        Assert.Equal(0, 游戏.数("蓄力音效(Clone)"));
        Assert.Equal(0, 游戏.数("蓄力小圆点(Clone)"));
    }

    [Fact]
    public void 蓄力音效两秒后换成蓄力满音效_松开都消失_短按不会满()
    {
        开局(50);
        游戏.命令("press 360 300", "wait 1");
        Assert.Equal(1, 游戏.数("蓄力音效(Clone)"));
        Assert.True(游戏.件<AudioSource>("蓄力音效(Clone)").isPlaying);
        Assert.Equal(0, 游戏.数("蓄力满音效(Clone)"));
        // At 2.2 s held, the charge sound has been swapped for the full-charge sound.
        游戏.命令("wait 1.2");
        Assert.Equal(0, 游戏.数("蓄力音效(Clone)"));
        Assert.True(游戏.件<AudioSource>("蓄力满音效(Clone)").isPlaying);
        游戏.命令("release", "wait 0.1");
        Assert.Equal(0, 游戏.数("蓄力满音效(Clone)"));
        // A 1.5 s charge ends before that swap, and neither sound remains 2 s later.
        蓄力(1.5f);
        游戏.命令("wait 2");
        Assert.Equal(0, 游戏.数("蓄力音效(Clone)") + 游戏.数("蓄力满音效(Clone)"));
    }

    [Fact]
    public void 蓄力小圆点按皮肤着色_按住时向球聚拢_松开消失()
    {
        开局(50, "小球皮肤=2");
        游戏.命令("press 360 300", "wait 0.1");
        var 点 = GameObject.Find("蓄力小圆点(Clone)").transform;
        // Manhattan distance from the dot to (0, -582), which shrinks as the dots gather towards
        // the ball.
        float 距离() => Math.Abs(点.position.x) + Math.Abs(点.position.y + 582);
        var 起初 = 距离();
        游戏.命令("wait 0.1");
        Assert.True(距离() < 起初);
        var 颜色 = Engine.Objects.Where(o => o.name == "蓄力小圆点(Clone)").Select(o => o.GetComponent<SpriteRenderer>().color).ToList();
        // With skin 2, each dot has either red and blue at 1, or red 32/255 and blue 24/255.
        Assert.All(颜色, c => Assert.True(c.r == 1 && c.b == 1 || c.r == 32 / 255f && c.b == 24 / 255f));
        游戏.命令("release", "wait 0.1");
        Assert.Equal(0, 游戏.数("蓄力小圆点(Clone)"));
    }

    [Fact]
    public void 重新开始转入_点击转出并重开一局分数归零()
    {
        开局(50);
        蓄力(3);
        // After a scoring jump, moving the laser to -600 makes the next short charge end the game.
        // The score stays 10 until the restart.
        激光.激光位置_y = -600;
        蓄力(0.5f);
        游戏.命令("wait 1");
        var 按钮 = GameObject.Find("重新开始(Clone)").transform;
        Assert.InRange(按钮.localScale.x, 1, 1.2);
        Assert.Equal(10, PlayerPrefs.GetInt("玩家分数"));
        // Tapping the centre removes the button and the overlay, zeroes the score and lets
        // charging start again.
        游戏.点(360, 640, 1);
        Assert.Equal(0, 游戏.数("重新开始(Clone)"));
        Assert.Equal(0, 游戏.数("黑色图片(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("玩家分数"));
        游戏.命令("press 360 300", "wait 0.2");
        Assert.Equal(1, 游戏.数("蓄力音效(Clone)"));
    }

    [Fact]
    public void 死亡时黑色图片在前面淡入到一半_两个标记归零后淡出()
    {
        开局(0);
        蓄力(3);
        游戏.命令("wait 1");
        var 图 = 游戏.件<SpriteRenderer>("黑色图片(Clone)");
        // About 1 s after death the overlay has faded to half alpha, drawn at sorting order 7 and
        // z 1.
        Assert.InRange(图.color.a, 0.5, 0.53);
        Assert.Equal(7, 图.sortingOrder);
        Assert.Equal(1f, 游戏.位置("黑色图片(Clone)").z);
        // Clearing 黑色图片在场 makes the overlay fade out and disappear within 0.5 s.
        PlayerPrefs.SetInt("黑色图片在场", 0);
        游戏.命令("wait 0.5");
        Assert.Equal(0, 游戏.数("黑色图片(Clone)"));
    }

    [Fact]
    public void 哦哦随机播放两段之一_两秒后消失()
    {
        开局(0);
        蓄力(3);
        var 声 = 游戏.件<AudioSource>("随机选择播放(Clone)");
        Assert.True(声.isPlaying);
        Assert.Contains(声.clip.name, new[] { "哦哦_1", "哦哦_2" });
        游戏.命令("wait 2");
        Assert.Equal(0, 游戏.数("随机选择播放(Clone)"));
    }
}

/*
 * Tests the background: tilt moves it sideways, and horizontal drags step through the backgrounds
 * with wrap-around. Each choice is saved and sets the colours of the texts and guide dashes. A
 * tall screen raises and scales the background and lifts the height limits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The background: tilt drift, swipes with wrap-around and saving, colours, layout, reset.
/// </summary>
public class 背景测试
{
    static string 贴图() => 游戏.件<SpriteRenderer>("背景").sprite.name;

    /// <summary>
    /// Presses at x 360, moves to the given x, holds 0.5 s, releases and allows 2 s to settle.
    /// </summary>
    static void 拖(int 到_x) => 游戏.命令("press 360 1000", "wait 0.1", $"press {到_x} 1000", "wait 0.5", "release", "wait 2");

    [Fact]
    public void 倾斜漂移_拖动换到上一张或下一张并保存_短拖回弹()
    {
        游戏.开始();
        游戏.命令("tilt 0.3", "wait 1");
        Assert.InRange(游戏.位置("背景").x, 25, 30);
        游戏.命令("tilt 0");
        // Dragging right from background 0 wraps to 2 and saves it. On 2, the texts and guide
        // dashes turn white. Dragging left from 2 wraps back to 0 and turns them black.
        拖(700);
        Assert.Equal("栏杆", 贴图());
        Assert.Equal(2, PlayerPrefs.GetInt("背景"));
        Assert.Equal(1f, 游戏.件<Text>("UI").color.r);
        Assert.Equal(1f, 游戏.件<SpriteRenderer>("虚线_6").color.r);
        拖(20);
        Assert.Equal("绿", 贴图());
        Assert.Equal(0, PlayerPrefs.GetInt("背景"));
        Assert.Equal(0f, 游戏.件<Text>("测试文本").color.r);
        Assert.Equal(0f, 游戏.件<SpriteRenderer>("虚线").color.r);
        // A 60-pixel drag is too short, so the background springs back to x 0.
        拖(420);
        Assert.Equal("绿", 贴图());
        Assert.Equal(0f, 游戏.位置("背景").x);
    }

    [Fact]
    public void 保存的背景_二为白字_越界归零()
    {
        游戏.开始("背景=2");
        游戏.命令("wait 0.1");
        Assert.Equal("栏杆", 贴图());
        Assert.Equal(1f, 游戏.件<Text>("测试文本").color.g);
        游戏.开始("背景=3");
        游戏.命令("wait 0.1");
        Assert.Equal("绿", 贴图());
        Assert.Equal(0, PlayerPrefs.GetInt("背景"));
    }

    [Fact]
    public void 高屏幕抬高背景并按高度设定上限()
    {
        游戏.开始();
        游戏.命令("wait 0.1");
        Assert.Equal(595, 游戏.件<激光>("激光").Max_y);
        Assert.Equal(600, 游戏.件<小球>("小球").最高点);
        游戏.开始("", 1080, 2340);
        游戏.命令("wait 0.1");
        // On 1080 x 2340 both limits rise by 240, and the cap stays 5 above the laser's maximum.
        Assert.Equal(835, 游戏.件<激光>("激光").Max_y);
        Assert.Equal(840, 游戏.件<小球>("小球").最高点);
        Assert.Equal(new Vector3(0, 140, 0), 游戏.位置("背景"));
        Assert.Equal(1.1f, GameObject.Find("背景").transform.localScale.x);
        Assert.Equal(825f, 游戏.位置("UI").y);
        Assert.Equal(835f, 游戏.位置("测试文本").y);
    }
}

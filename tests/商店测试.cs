/*
 * Tests the pack shop, the refill offer and a paid purchase by tapping screen pixels and reading
 * the printed store calls. Opening either screen pauses the game, and closing it must undo that,
 * which 已恢复 checks. Going offline before a tap makes it print the network notice instead of a
 * purchase.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The pack shop, the refill offer and a purchase success (behind the store).
/// </summary>
public class 商店测试
{
    static bool 碰撞(string 名) => 游戏.件<BoxCollider2D>(名).enabled;

    /// <summary>
    /// The state a closed shop or offer must leave: time scale and volume back at 1, and both
    /// colliders enabled again.
    /// </summary>
    static void 已恢复()
    {
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(碰撞("按钮"));
        Assert.True(碰撞("购买道具"));
    }

    [Fact]
    public void 道具商店暂停游戏_套餐请求购买_底部按钮淡出恢复()
    {
        游戏.开始();
        游戏.命令("wait 0.5");
        // Tapping (660, 1200) opens the pack shop, which sets time scale and volume to 0 and
        // disables both colliders.
        游戏.点(660, 1200, 1);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(碰撞("按钮"));
        Assert.False(碰撞("购买道具"));
        var 输出 = 游戏.点(360, 640);
        Assert.Equal("currentActivity.购买道具(5)\nstore: unpaid\n", 输出);
        游戏.点(360, 225, 1);
        Assert.Equal(0, 游戏.数("购买界面(Clone)"));
        已恢复();
    }

    [Fact]
    public void 套餐按剩余次数封顶变灰_超出提醒_断网提示()
    {
        // With 35 saved as remaining, the texts at indices 7 to 9 of the eleven are greyed to red
        // 0.5, and tapping (160, 440) prints the over-limit reminder instead of a purchase.
        游戏.开始("完美剩余次数=35");
        游戏.命令("wait 0.5");
        游戏.点(660, 1200, 1);
        var 文本 = 游戏.件<购买界面>("购买界面(Clone)").文本;
        Assert.Equal(new[] { 1f, 1, 1, 1, 1, 1, 1, 0.5f, 0.5f, 0.5f, 1 }, System.Array.ConvertAll(文本, t => t.color.r));
        Assert.Equal("currentActivity.超出上限提醒()\n", 游戏.点(160, 440));
        Assert.Equal("currentActivity.购买道具(6)\nstore: unpaid\n", 游戏.点(560, 640));
        游戏.命令("offline");
        Assert.Equal("currentActivity.网络不可用()\n", 游戏.点(160, 840));
    }

    [Fact]
    public void 补满优惠只停用按钮_购买九十九次_断网提示_取消恢复()
    {
        游戏.开始();
        游戏.命令("wait 0.5");
        游戏.点(660, 1080, 1);
        Assert.Equal(0, Time.timeScale);
        Assert.False(碰撞("按钮"));
        // Unlike the pack shop, the refill offer disables only 按钮; 购买道具 keeps its collider.
        Assert.True(碰撞("购买道具"));
        Assert.Equal("currentActivity.购买道具(99)\nstore: unpaid\n", 游戏.点(210, 340));
        游戏.命令("offline");
        Assert.Equal("currentActivity.网络不可用()\n", 游戏.点(210, 340));
        游戏.点(510, 340, 1);
        Assert.Equal(0, 游戏.数("购买界面_一次补满(Clone)"));
        已恢复();
    }

    [Fact]
    public void 购买成功落下所买数量的糖果并关闭商店()
    {
        游戏.开始();
        游戏.命令("wait 0.5");
        // Paid makes the store report success, so the tap prints "store: paid", closes the shop
        // and drops the two candies bought.
        AndroidStore.Paid = true;
        var 前 = 游戏.数("糖果(Clone)");
        游戏.点(660, 1200, 1);
        Assert.Contains("store: paid", 游戏.点(360, 840, 2));
        Assert.Equal(0, 游戏.数("购买界面(Clone)"));
        Assert.Equal(前 + 2, 游戏.数("糖果(Clone)"));
        已恢复();
    }
}

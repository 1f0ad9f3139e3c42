/*
 * Checks the laser's repositioning: its slide and sound, where the guide line falls below it by
 * score band, and how many fruits each round spawns. 重新计算位置 is called directly to force new
 * rounds, and the test reads the results back from positions and clone counts. The last test sends
 * the share-success message and reloads the scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The laser round with its difficulty bands and fruit counts, and the share reward.
/// </summary>
public class 激光测试
{
    [Fact]
    public void 激光带声音滑到新高度_虚线放在下方_生成一到三个水果()
    {
        游戏.开始();
        游戏.命令("wait 0.22");
        var 激光 = 游戏.件<激光>("激光");
        // At 0.22 s the slide sound is playing, unless the laser is still within 2 of 0.
        Assert.True(激光.AS.isPlaying || Math.Abs(激光.激光位置_y) <= 2);
        游戏.命令("wait 3");
        Assert.False(激光.AS.isPlaying);
        Assert.InRange(激光.激光位置_y, -100, 594);
        Assert.Equal(激光.激光位置_y, 游戏.位置("激光").y);
        Assert.InRange(游戏.位置("虚线").y - 激光.激光位置_y, -375, -276);
        Assert.InRange(游戏.数("水果(Clone)"), 1, 3);
    }

    [Fact]
    public void 虚线离激光的距离随分数的难度档变化()
    {
        游戏.开始();
        游戏.命令("wait 0.5");
        var 激光 = 游戏.件<激光>("激光");
        // Bands change just past each multiple of 200: 200 is band 1, 201 is band 2. Guide minus
        // laser lies in [25d - 400, 25d - 301], so band 1 gives -375 to -276 and band 6 gives -250
        // to -151. Eight tries cover the random spread.
        foreach (var (分数, 难度) in new[] { (200, 1), (201, 2), (401, 3), (601, 4), (801, 5), (1001, 6) })
        {
            PlayerPrefs.SetInt("玩家分数", 分数);
            for (int i = 0; i < 8; i++)
            {
                激光.重新计算位置();
                游戏.命令("wait 2");
                Assert.InRange(游戏.位置("虚线").y - 激光.激光位置_y, 25 * 难度 - 400, 25 * 难度 - 301);
            }
        }
    }

    [Fact]
    public void 水果数_普通一到三个_完美为四加连击且最多十个()
    {
        游戏.开始();
        游戏.命令("wait 0.5");
        var 激光 = 游戏.件<激光>("激光");
        var 小球 = 游戏.件<小球>("小球");
        for (int i = 0; i < 10; i++)
        {
            var 前 = 游戏.数("水果(Clone)");
            激光.重新计算位置();
            Assert.InRange(游戏.数("水果(Clone)") - 前, 1, 3);
        }
        // A perfect round gives 4 + streak fruits, capped at 10: streak 0 gives 4, 6 gives 10, and
        // 9 would give 13 but is held at 10.
        foreach (var (连击, 个数) in new[] { (0, 4), (6, 10), (9, 10) })
        {
            var 前 = 游戏.数("水果(Clone)");
            PlayerPrefs.SetInt("完美", 1);
            小球.完美连击数 = 连击;
            激光.重新计算位置();
            Assert.Equal(个数, 游戏.数("水果(Clone)") - 前);
            Assert.Equal(0, PlayerPrefs.GetInt("完美"));
        }
    }

    [Fact]
    public void 分享成功后下次开始落下十颗糖并清除标记()
    {
        游戏.开始();
        游戏.命令("wait 0.1");
        GameObject.Find("激光").SendMessage("发送朋友圈成功", null);
        Assert.Equal(1, PlayerPrefs.GetInt("发送朋友圈成功"));
        SceneManager.LoadScene("小球");
        游戏.命令("wait 1");
        // A round may add one candy of its own (1 in 15).
        Assert.InRange(游戏.数("糖果(Clone)"), 10, 11);
        Assert.Equal(0, PlayerPrefs.GetInt("发送朋友圈成功"));
    }
}

/*
 * Tests the skin menu by tapping: an edge tap slides it out, a row tap saves skin 2 and changes
 * the ball's sprite, a tap to the right closes it, and the tutorial row opens the tutorial.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The skin menu: opening, choosing a skin, closing, and the tutorial row.
/// </summary>
public class 菜单测试
{
    [Fact]
    public void 边缘菜单滑出_选皮肤保存并换球_点右边收回_引导行打开引导()
    {
        游戏.开始();
        游戏.命令("wait 0.5");
        游戏.点(20, 1015, 0.5f);
        Assert.True(游戏.件<SpriteRenderer>("猪眼睛").enabled);
        Assert.True(游戏.件<SpriteRenderer>("菜单_底").enabled);
        Assert.True(游戏.件<小球>("小球").菜单在场);
        游戏.点(80, 715);
        Assert.Equal(2, PlayerPrefs.GetInt("小球皮肤"));
        Assert.Equal("足球", 游戏.件<SpriteRenderer>("小球_贴图").sprite.name);
        游戏.点(500, 715, 0.6f);
        Assert.False(游戏.件<SpriteRenderer>("猪眼睛").enabled);
        Assert.False(游戏.件<SpriteRenderer>("菜单_底").enabled);
        Assert.False(游戏.件<小球>("小球").菜单在场);
        Assert.Equal(0, 游戏.数("游戏引导(Clone)"));
        游戏.点(20, 1015, 0.5f);
        // The tutorial row at (80, 265) hides the pig head and adds one tutorial object, where
        // closing the menu had added none.
        游戏.点(80, 265, 0.6f);
        Assert.False(游戏.件<SpriteRenderer>("猪头").enabled);
        Assert.Equal(1, 游戏.数("游戏引导(Clone)"));
    }
}

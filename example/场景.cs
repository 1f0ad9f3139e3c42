/*
 * Builds the 小球 scene in code. Program registers it as the scene's build action, and the engine
 * runs it on the first Step after LoadScene. Templates are made first: each starts as a live
 * object and is then taken out of the scene by MakePrefab, so it is never started or updated and
 * only serves Instantiate. Scene objects follow, and then their script fields are assigned,
 * including references both ways (激光 and 小球 each point at the other). Sprites and clips hold
 * nothing but their name, which the host's show command prints.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds scene 小球 as the editor would: objects, blank placeholder art and clips named after what
/// they show, prefabs, and the fields wired as the inspector would.
/// </summary>
public static class 场景
{
    static Sprite 图(string 名) => new Sprite { name = 名 };
    static AudioClip 声(string 名) => new AudioClip { name = 名 };

    /// <summary>
    /// The parent is set before the local position, so x and y are relative to the parent when one
    /// is given, and z is always 0.
    /// </summary>
    static GameObject 物体(string 名, float x, float y, Transform 父 = null)
    {
        var o = new GameObject(名);
        if (父 != null) o.transform.SetParent(父);
        o.transform.localPosition = new Vector3(x, y, 0);
        return o;
    }

    static SpriteRenderer 画(GameObject o, string 图名)
    {
        var r = o.AddComponent<SpriteRenderer>();
        r.sprite = 图(图名);
        return r;
    }

    static AudioSource 音源(GameObject o, string 声名, bool 醒来就播)
    {
        var a = o.AddComponent<AudioSource>();
        a.clip = 声名 == null ? null : 声(声名);
        a.playOnAwake = 醒来就播;
        return a;
    }

    static void 碰撞(GameObject o, float 边长) => o.AddComponent<BoxCollider2D>().size = new Vector2(边长, 边长);

    /// <summary>
    /// Components added after this call still belong to the template, because MakePrefab only takes
    /// the tree out of the scene and does not freeze it.
    /// </summary>
    static GameObject 预制(string 名, bool 有图 = true)
    {
        var o = 物体(名, 0, 0);
        if (有图) 画(o, 名);
        Engine.MakePrefab(o);
        return o;
    }

    /// <summary>
    /// Adds 数 Text components to the one object; the array keeps their order, which is also the
    /// order in which show prints their colours.
    /// </summary>
    static Text[] 文本(GameObject o, int 数)
    {
        var 组 = new Text[数];
        for (int i = 0; i < 数; i++) 组[i] = o.AddComponent<Text>();
        return 组;
    }

    public static void 构建()
    {
        var 相机 = 物体("Main Camera", 0, 0).AddComponent<Camera>();
        // Sizes the view so the screen is 720 world units wide whatever its pixels. At 720×1280
        // the size is 640, and ScreenToWorldPoint's half-width h*W/H comes back to 360. Because of
        // this, Program sets Screen before loading the scene.
        相机.orthographicSize = 360f * Screen.height / Screen.width;

        // 预制体
        var 水果 = 预制("水果");
        var 糖果 = 预制("糖果");
        var 游戏引导 = 预制("游戏引导");
        var 界面 = 预制("购买界面");
        var 界面脚本 = 界面.AddComponent<购买界面>();
        界面脚本.黑色图片 = 界面.GetComponent<SpriteRenderer>();
        界面脚本.文本 = 文本(界面, 11);
        var 补满 = 预制("购买界面_一次补满");
        var 补满脚本 = 补满.AddComponent<购买界面_一次补满>();
        补满脚本.黑色图片 = 补满.GetComponent<SpriteRenderer>();
        补满脚本.文本 = 文本(补满, 3);
        var 满音效 = 预制("蓄力满音效", false);
        音源(满音效, "蓄力满", true);
        满音效.AddComponent<蓄力满音效>();
        var 蓄力音效 = 预制("蓄力音效", false);
        音源(蓄力音效, "蓄力", true);
        蓄力音效.AddComponent<蓄力音效>().蓄力满音效 = 满音效;
        var 小圆点 = 预制("蓄力小圆点");
        var 小圆点脚本 = 小圆点.AddComponent<蓄力小圆点>();
        小圆点脚本.贴图 = 小圆点.GetComponent<SpriteRenderer>();
        小圆点脚本.变换 = 小圆点.transform;
        var 重新开始 = 预制("重新开始");
        碰撞(重新开始, 200);
        重新开始.AddComponent<重新开始>().变换 = 重新开始.transform;
        var 黑色图片 = 预制("黑色图片");
        黑色图片.AddComponent<黑色图片>();
        var 随机 = 预制("随机选择播放", false);
        var 随机脚本 = 随机.AddComponent<随机选择播放>();
        随机脚本.AS = 音源(随机, null, false);
        随机脚本.哦哦_1 = 声("哦哦_1");
        随机脚本.哦哦_2 = 声("哦哦_2");

        // 场景物体
        var 背景物体 = 物体("背景", 0, 0);
        var 背景 = 背景物体.AddComponent<背景>();
        var UI = 物体("UI", 165, 585);
        var 测试文本 = 物体("测试文本", -240, 595);
        背景.相机 = 相机;
        背景.变换 = 背景物体.transform;
        背景.贴图 = 画(背景物体, "绿");
        // The two swap backgrounds are children placed 820 units to either side of the background,
        // so they move with it.
        背景.更换背景1 = 物体("更换背景1", -820, 0, 背景物体.transform).AddComponent<SpriteRenderer>();
        背景.更换背景2 = 物体("更换背景2", 820, 0, 背景物体.transform).AddComponent<SpriteRenderer>();
        背景.背景图 = new[] { 图("绿"), 图("蓝"), 图("栏杆") };
        背景.背景数量 = 3;
        背景.触摸操作 = false;
        背景.UI = UI.transform;
        背景.最高分 = UI.AddComponent<Text>();
        背景.分数 = UI.AddComponent<Text>();
        背景.底分 = UI.AddComponent<Text>();
        背景.测试文本 = 测试文本.transform;
        背景.测试文本_字体颜色 = 测试文本.AddComponent<Text>();

        var 激光物体 = 物体("激光", 0, 0);
        var 激光 = 激光物体.AddComponent<激光>();
        激光.变换 = 激光物体.transform;
        激光.AS = 音源(激光物体, "激光", false);
        激光.水果 = 水果;
        激光.糖果 = 糖果;
        激光.分享朋友圈获得完美跳跃次数 = 10;

        var 虚线物体 = 物体("虚线", 0, -300);
        var 虚线 = 虚线物体.AddComponent<虚线>();
        虚线.变换 = 虚线物体.transform;
        虚线.自己 = 画(虚线物体, "虚线");
        var 段 = new SpriteRenderer[6];
        // Six segments sit 100 apart, from -250 to 250. They are children of the line at y -300,
        // so their world y is -300 too.
        for (int i = 0; i < 6; i++) 段[i] = 画(物体("虚线_" + (i + 1), -250 + 100 * i, 0, 虚线物体.transform), "虚线段");
        (虚线.虚线_1, 虚线.虚线_2, 虚线.虚线_3, 虚线.虚线_4, 虚线.虚线_5, 虚线.虚线_6) = (段[0], 段[1], 段[2], 段[3], 段[4], 段[5]);

        // The ball starts at y -582, the same value 小球 resets its jump height to when a charge
        // begins.
        var 小球物体 = 物体("小球", 0, -582);
        var 小球 = 小球物体.AddComponent<小球>();
        var 贴图物体 = 物体("小球_贴图", 0, 0, 小球物体.transform);
        var 小球子 = 贴图物体.AddComponent<小球子>();
        小球子.贴图 = 画(贴图物体, "小球紫");
        小球子.皮肤 = new[] { 图("小球紫"), 图("彩球_2"), 图("足球"), 图("猪头") };

        小球.相机 = 相机;
        小球.激光 = 激光;
        小球.虚线 = 虚线;
        小球.蓄力音效 = 蓄力音效;
        小球.蓄力小圆点 = 小圆点;
        小球.重新开始 = 重新开始;
        小球.黑色图片 = 黑色图片;
        小球.随机选择播放 = 随机;
        背景.激光 = 激光;
        背景.小球 = 小球;
        背景.虚线 = 虚线;
        激光.小球 = 小球;
        激光.虚线 = 虚线;

        var 菜单物体 = 物体("边缘菜单", -372, 375);
        // 物体 only places objects at z 0. Setting z to -1 here makes the engine's tap test, which
        // picks the lowest z among colliders under the finger, choose the menu over anything at z
        // 0 that it overlaps.
        菜单物体.transform.position = new Vector3(-372, 375, -1);
        var 菜单 = 菜单物体.AddComponent<边缘菜单>();
        菜单.自己 = 画(菜单物体, "边缘菜单");
        菜单.AS = 音源(菜单物体, null, false);
        菜单.点击 = 声("点击");
        菜单.挥棍子 = 声("挥棍子");
        碰撞(菜单物体, 100);
        菜单.游戏引导 = 游戏引导;
        菜单.相机 = 相机;
        菜单.变换 = 菜单物体.transform;
        菜单.菜单_底 = 画(物体("菜单_底", -280, 0), "菜单_底");
        菜单.小球紫 = 画(物体("小球紫", -280, 375), "小球紫");
        菜单.彩球_2 = 画(物体("彩球_2", -280, 225), "彩球_2");
        菜单.足球 = 画(物体("足球", -280, 75), "足球");
        菜单.猪头 = 画(物体("猪头", -280, -75), "猪头");
        菜单.菜单文字 = 物体("菜单文字", -280, -375).AddComponent<Text>();
        var 猪眼睛物体 = 物体("猪眼睛", -280, -75);
        菜单.猪眼睛 = 猪眼睛物体.AddComponent<猪眼睛>();
        菜单.猪眼睛.自己 = 画(猪眼睛物体, "猪眼睛");
        菜单.小球 = 小球;
        菜单.小球子 = 小球子;

        var 购买道具 = 物体("购买道具", 300, 560);
        碰撞(购买道具, 100);
        // Two objects carry 购买道具, each given a different overlay template: this one gets 购买界面 and
        // the button below gets 购买界面_一次补满.
        购买道具.AddComponent<购买道具>().购买界面 = 界面;
        var 按钮 = 物体("按钮", 300, 440);
        碰撞(按钮, 100);
        按钮.AddComponent<购买道具>().购买界面 = 补满;
        物体("完美可用次数", -300, 560).AddComponent<完美可用次数>();
    }
}

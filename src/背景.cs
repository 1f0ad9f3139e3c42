/*
 * Runs the scrolling game background. On start it fits the layout to tall screens and restores the
 * saved background index from PlayerPrefs "背景"; for index 2 it tints the score texts and the
 * dashed line white. A repeating 刷新 timer drifts the background sideways toward the device tilt. A
 * press in the upper half of the world cancels that timer, starts 切换背景 at about 60 Hz and preloads
 * the previous and next sprites into 更换背景1 and 更换背景2. 切换背景 lets the player drag the background; on
 * release it either slides a full width to adopt a neighbour and saves it, or springs back to
 * centre, and both endings restart 刷新.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class 背景 : MonoBehaviour
{
    public Camera 相机;//根相机

    public Transform 变换;

    public Transform UI;
    public Transform 测试文本;

    public SpriteRenderer 贴图;//自己

    public SpriteRenderer 更换背景1;
    public SpriteRenderer 更换背景2;


    public Text 最高分;
    public Text 分数;
    public Text 底分;
    public Text 测试文本_字体颜色;

    public 激光 激光;
    public 小球 小球;
    public 虚线 虚线;

    public Sprite[] 背景图;

    public int 背景类型;//0绿、1蓝、2栏杆
    /// <summary>
    /// Index of the previous background in the cycle, shown by 更换背景1; recomputed with wrap-around
    /// each time a drag starts.
    /// </summary>
    public int 背景类型1;
    /// <summary>
    /// Index of the next background in the cycle, shown by 更换背景2.
    /// </summary>
    public int 背景类型2;
    /// <summary>
    /// Indices up to 背景数量 - 1 are used to index 背景图, so this count must not exceed the array
    /// length.
    /// </summary>
    public int 背景数量;

    public bool 触摸操作;//重力感应为假，触摸为真

    /// <summary>
    /// Drift target x, held to -50..50: an acceleration x of 0.23 gives 23, while 0.8 is capped to
    /// 50.
    /// </summary>
    private float x;//每0.03秒刷新一次
    /// <summary>
    /// Offset between the pointer and the background centre, taken on the first frame of a drag so
    /// the background does not jump under the finger.
    /// </summary>
    private float 贴图位置_x;
    /// <summary>
    /// Distance a switch must slide before the new sprite is adopted: 820 at scale 1, or 902 at the
    /// tall-screen scale 1.1.
    /// </summary>
    private float 贴图宽;
    /// <summary>
    /// Where the dragged background should be; after release, a value beyond +200 or -200 decides
    /// that the background switches.
    /// </summary>
    private float 移动_x;
    private float 屏幕宽;
    private float 屏幕高;

    /// <summary>
    /// Stays 0 on normal screens and is 140 on tall ones; every re-centring uses it as the
    /// background's y.
    /// </summary>
    private int y;//Y轴高度

    /// <summary>
    /// True for a whole drag-and-settle session, so a held press does not restart it on each tick.
    /// </summary>
    private bool 只做一次;
    /// <summary>
    /// Set on release so the slide-out or spring-back keeps running even if the screen is pressed
    /// again before it ends.
    /// </summary>
    private bool 到位;
    /// <summary>
    /// b marks that 贴图位置_x has been captured for the current drag.
    /// </summary>
    private bool b; private bool c;

    void Start()
    {
        InvokeRepeating("刷新", 0, 0.03f);

        屏幕高 = Screen.height;
        屏幕宽 = Screen.width;

        // Example: a 2340x1080 screen gives a ratio of about 2.17. Max_y is then round(360 *
        // 2.1667 + 55) = 835 and the ball's top becomes 840. Other screens use fixed values 595
        // and 600, which keep the same 5-unit gap.
        if (屏幕高 / 屏幕宽 > 1.9f)
        {
            y = 140;
            变换.localScale = new Vector3(1.1f, 1.1f, 0f);
            变换.position = new Vector3(0f, y, 0f);

            激光.Max_y = (int)Mathf.Round(360f * 屏幕高 / 屏幕宽 + 55f);
            小球.最高点 = 激光.Max_y + 5;

            UI.position = new Vector3(165f, 激光.Max_y - 10, 0f);
            测试文本.position = new Vector3(-240f, 激光.Max_y, 0f);
        }
        else
        {
            激光.Max_y = 595;
            小球.最高点 = 600;
        }

        贴图宽 = 变换.localScale.x * 820f;

        背景类型 = PlayerPrefs.GetInt("背景");

        // An index saved when more backgrounds existed is reset to 0 and written back; only the
        // upper bound is checked.
        if (背景类型 > 背景数量 - 1)
        {
            背景类型 = 0;
            PlayerPrefs.SetInt("背景", 背景类型);
        }

        贴图.sprite = 背景图[背景类型];

        // Start only applies the white tint; on any other background the texts keep the colours
        // they already have in the scene.
        if (背景类型 == 2)
        {
            虚线.更换颜色(new Vector4(1f, 1f, 1f, 1f));
            最高分.color = new Vector4(1f, 1f, 1f, 1f);
            分数.color = new Vector4(1f, 1f, 1f, 1f);
            底分.color = new Vector4(1f, 1f, 1f, 1f);
            测试文本_字体颜色.color = new Vector4(1f, 1f, 1f, 1f);
        }
    }

    void 刷新()
    {
        if (Input.acceleration.x > 0.5f)
        {
            x = 50f;
        }
        else if (Input.acceleration.x < -0.5f)
        {
            x = -50f;
        }
        else
        {
            x = Mathf.Round(Input.acceleration.x * 100f);
        }

        // Moves 2 units per tick toward the tilt target, with a 5-unit dead zone so the background
        // does not jitter around it.
        if (变换.position.x < x)
        {
            if (x - transform.position.x > 5f)
            {
                变换.Translate(2f, 0f, 0f);
            }
        }
        else
        {
            if (变换.position.x - x > 5f)
            {
                变换.Translate(-2f, 0f, 0f);
            }
        }

        if (Input.GetMouseButton(0))
        {
            // Only presses above world y 0 start a drag.
            if (相机.ScreenToWorldPoint(Input.mousePosition).y > 0f && 只做一次 == false)
            {
                // CancelInvoke with no name stops every invoke on this behaviour, so the drift
                // pauses during the drag.
                CancelInvoke();
                InvokeRepeating("切换背景", 0, 0.017f);//每帧
                移动_x = 0;
                // Wrap-around example with 背景数量 = 3 and 背景类型 = 0: the previous index is 2 and the
                // next is 1.
                背景类型1 = 背景类型 - 1;
                if(背景类型1 == -1)
                {
                    背景类型1 = 背景数量 - 1;
                }
                更换背景1.sprite = 背景图[背景类型1];
                背景类型2 = 背景类型 + 1;
                if(背景类型2 == 背景数量)
                {
                    背景类型2 = 0;
                }
                更换背景2.sprite = 背景图[背景类型2];
                只做一次 = true;
            }
        }
    }

    void 切换背景()
    {
        // The drag continues only while the press is held and no release has been seen yet.
        if (Input.GetMouseButton(0) && 到位 == false)
        {
            if (b == false)
            {
                贴图位置_x = 相机.ScreenToWorldPoint(Input.mousePosition).x - 变换.position.x;
                b = true;
            }

            if (触摸操作 == false)
            {
                移动_x = 相机.ScreenToWorldPoint(Input.mousePosition).x - 贴图位置_x;
            }
            else if (Input.touchCount > 0)
            {
                移动_x = 相机.ScreenToWorldPoint(Input.GetTouch(0).position).x - 贴图位置_x;
            }
            // Movement is capped at 15 units per tick. With a target 40 ahead, the background
            // steps 15, then 15, then snaps onto the last 10.
            if (移动_x - 变换.position.x > 15f)
            {
                变换.Translate(15f, 0f, 0f);
            }
            else if (移动_x - 变换.position.x < -15f)
            {
                变换.Translate(-15f, 0f, 0f);
            }
            else
            {
                变换.position = new Vector3(移动_x, y, 0f);
            }
        }
        else
        {
            // Release branch. Because 到位 stays true, later ticks come back here until one of the
            // endings below clears it.
            b = false;
            到位 = true;

            // Dragged past +200: the background slides right and adopts 更换背景1.
            if (移动_x > 200f)
            {
                变换.Translate(15f, 0f, 0f);
                // Once it has travelled a full width, it swaps the sprite, re-centres, clears both
                // previews, restarts the drift, recolours the texts and saves the index.
                if (变换.position.x >= 贴图宽)
                {
                    CancelInvoke();
                    贴图.sprite = 更换背景1.sprite;
                    背景类型 = 背景类型1;
                    变换.position = new Vector3(0f, y, 0f);
                    更换背景1.sprite = null;
                    更换背景2.sprite = null;
                    InvokeRepeating("刷新", 0, 0.03f);
                    只做一次 = false;
                    c = false;
                    // Index 2 uses white text and lines; every other index uses black.
                    if (背景类型 == 2)
                    {
                        虚线.更换颜色(new Vector4(1f, 1f, 1f, 1f));
                        最高分.color = new Vector4(1f, 1f, 1f, 1f);
                        分数.color = new Vector4(1f, 1f, 1f, 1f);
                        底分.color = new Vector4(1f, 1f, 1f, 1f);
                        测试文本_字体颜色.color = new Vector4(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        虚线.更换颜色(new Vector4(0f, 0f, 0f, 1f));
                        最高分.color = new Vector4(0f, 0f, 0f, 1f);
                        分数.color = new Vector4(0f, 0f, 0f, 1f);
                        底分.color = new Vector4(0f, 0f, 0f, 1f);
                        测试文本_字体颜色.color = new Vector4(0f, 0f, 0f, 1f);
                    }
                    PlayerPrefs.SetInt("背景", 背景类型);
                    到位 = false;
                }
            }
            else if (移动_x < -200f)
            {
                变换.Translate(-15f, 0f, 0f);
                if (变换.position.x <= -贴图宽)
                {
                    CancelInvoke();
                    贴图.sprite = 更换背景2.sprite;
                    背景类型 = 背景类型2;
                    变换.position = new Vector3(0f, y, 0f);
                    更换背景1.sprite = null;
                    更换背景2.sprite = null;
                    InvokeRepeating("刷新", 0, 0.03f);
                    只做一次 = false;
                    c = false;
                    if (背景类型 == 2)
                    {
                        虚线.更换颜色(new Vector4(1f, 1f, 1f, 1f));
                        最高分.color = new Vector4(1f, 1f, 1f, 1f);
                        分数.color = new Vector4(1f, 1f, 1f, 1f);
                        底分.color = new Vector4(1f, 1f, 1f, 1f);
                        测试文本_字体颜色.color = new Vector4(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        虚线.更换颜色(new Vector4(0f, 0f, 0f, 1f));
                        最高分.color = new Vector4(0f, 0f, 0f, 1f);
                        分数.color = new Vector4(0f, 0f, 0f, 1f);
                        底分.color = new Vector4(0f, 0f, 0f, 1f);
                        测试文本_字体颜色.color = new Vector4(0f, 0f, 0f, 1f);
                    }
                    PlayerPrefs.SetInt("背景", 背景类型);
                    到位 = false;
                }
            }
            else if (变换.position.x < -5f)
            {
                变换.Translate(5f, 0f, 0f);
            }
            else if (变换.position.x > 5f)
            {
                变换.Translate(-5f, 0f, 0f);
            }
            else
            {
                变换.position = new Vector3(0f, y, 0f);
                CancelInvoke();
                更换背景1.sprite = null;
                更换背景2.sprite = null;
                InvokeRepeating("刷新", 0, 0.03f);
                只做一次 = false;
                c = false;
                背景类型 = PlayerPrefs.GetInt("背景");
                到位 = false;
            }
        }
    }
}

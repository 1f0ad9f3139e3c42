/*
 * Moves the dashed line vertically to a target y set through 虚线位置, and 更换颜色 recolours it together
 * with its six segments.
 */
using UnityEngine;

public class 虚线 : MonoBehaviour
{
    public Transform 变换;//自己
    public SpriteRenderer 自己;//渲染组件
    public SpriteRenderer 虚线_1;
    public SpriteRenderer 虚线_2;
    public SpriteRenderer 虚线_3;
    public SpriteRenderer 虚线_4;
    public SpriteRenderer 虚线_5;
    public SpriteRenderer 虚线_6;

    private int 虚线位置_y;//自己定义的变量
    private int 移动速度 = 10;//速度单位为Pixel
    private float y;//自己定义的变量

    void Start()
    {
        // y tracks the position locally; x and z are always written as 0.
        y = 变换.position.y;
    }

    public void 更换颜色(Vector4 自定义颜色)
    {
        自己.color = 自定义颜色;
        虚线_1.color = 自定义颜色;
        虚线_2.color = 自定义颜色;
        虚线_3.color = 自定义颜色;
        虚线_4.color = 自定义颜色;
        虚线_5.color = 自定义颜色;
        虚线_6.color = 自定义颜色;
    }
    void 刷新()
    {
        // Moves 10 units per tick and slows to 1 unit within 20 of the target, so it lands exactly
        // on the integer target. Going from 0 to 35, it steps to 10 and 20, then moves 1 at a time
        // to 35.
        if (虚线位置_y > y)
        {
            if (虚线位置_y - y < 2 * 移动速度)
            {
                变换.position = new Vector3(0, y += 1, 0);
            }
            else
            {
                变换.position = new Vector3(0, y += 移动速度, 0);
            }
        }
        if (虚线位置_y < y)
        {
            if (虚线位置_y - y > -2 * 移动速度)
            {
                变换.position = new Vector3(0, y -= 1, 0);
            }
            else
            {
                变换.position = new Vector3(0, y -= 移动速度, 0);
            }
        }
        // Once the target is reached, the repeating timer started by 虚线位置 is stopped.
        if (虚线位置_y == 变换.position.y)
        {
            CancelInvoke("刷新");
        }
    }
    public void 虚线位置(int y)
    {
        虚线位置_y = y;
        InvokeRepeating("刷新", 0, 0.017f);
    }
}

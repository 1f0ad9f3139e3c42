/*
 * Runs the edge button that opens and closes the skin menu. Releasing a click on the
 * half-transparent button hides it, shows the menu parts and calls 猪眼睛.使用猪头. It then slides right
 * 10 units per step and, once open, polls input every 0.017 s. A tap right of -180, or on the
 * bottom slot, slides it back and restores everything. Tapping a skin slot saves "小球皮肤" and
 * applies it through 小球子.选择皮肤.
 */
using System.Collections;//可用于IEnumerator迭代器
using UnityEngine;
using UnityEngine.UI;

public class 边缘菜单 : MonoBehaviour
{
    public Object 游戏引导;

    public Camera 相机;//根相机
    public Transform 变换;//自己
    public AudioSource AS;
    public AudioClip 点击;
    public AudioClip 挥棍子;
    public SpriteRenderer 自己;//渲染组件

    public SpriteRenderer 菜单_底;
    public SpriteRenderer 小球紫;
    public SpriteRenderer 彩球_2;
    public SpriteRenderer 足球;
    public SpriteRenderer 猪头;
    public Text 菜单文字;

    public 小球 小球;
    public 小球子 小球子;

    public 猪眼睛 猪眼睛;


    /// <summary>
    /// Home position of the button. x steps by 10 between -372 and -192.
    /// </summary>
    private int x = -372;
    private int y = 375;
    private int 皮肤类型;
    private float 点击位置_x;
    private float 点击位置_y;
    /// <summary>
    /// True while the menu is open; 移动 also uses it to pick the slide direction.
    /// </summary>
    private bool 到位;
    /// <summary>
    /// Keeps clicks from reopening the menu until the closing slide has finished.
    /// </summary>
    private bool 禁止点击;
    /// <summary>
    /// While true, clicks are ignored. The bottom slot sets it, and the closing slide then spawns
    /// 游戏引导.
    /// </summary>
    public bool 引导在场;

    void Start()
    {
        皮肤类型 = PlayerPrefs.GetInt("小球皮肤");
        自己.color = new Color(1f, 1f, 1f, 0.5f);
        菜单_底.enabled = false;
        小球紫.enabled = false;
        彩球_2.enabled = false;
        足球.enabled = false;
        猪头.enabled = false;
        菜单文字.enabled = false;
    }

    void OnMouseDown()
    {
        // Pressing shows the button fully opaque until release.
        if(引导在场==false && 到位==false && 禁止点击==false)
        {
            自己.color = new Color(1f, 1f, 1f, 1f);
        }
    }

    void OnMouseUp()
    {
        if(引导在场==false && 到位==false && 禁止点击==false)
        {
            //实现点击皮肤选择界面
            AS.clip = 挥棍子;
            AS.Play();

            自己.color = new Color(1f, 1f, 1f, 0f);
            小球.菜单在场 = true;
            禁止点击 = true;//防止可能出现的点击失效

            猪眼睛.使用猪头();

            菜单_底.enabled = true;
            小球紫.enabled = true;
            彩球_2.enabled = true;
            足球.enabled = true;
            猪头.enabled = true;
            菜单文字.enabled = true;

            移动();
        }
    }
    
    /// <summary>
    /// Chains itself with Invoke every 0.017 s. Opening goes -362, -352, … -202, then -192, where x
    /// &lt; -200 fails; that is 18 steps. Closing runs from -192 back to -372, another 18 steps.
    /// </summary>
    void 移动()
    {
        if(!到位)
        {
            变换.position = new Vector3(x+=10, y, -1);

            if (x<-200)
            {
                Invoke("移动", 0.017f);
            }
            else
            {
                到位 = true;
                // Input polling starts only when the menu is fully open.
                InvokeRepeating("触摸检测", 0, 0.017f);
            }
        }
        else
        {
            变换.position = new Vector3(x-=10, y, -1);

            if (x>-372)
            {
                Invoke("移动", 0.017f);
            }
            else
            {
                到位 = false;
                禁止点击 = false;
                小球.菜单在场 = false;
                x = -372;
                y = 375;
                变换.position = new Vector3(x, y, -1);
                自己.color = new Color(1f, 1f, 1f, 0.5f);
                猪眼睛.不使用猪头();

                菜单_底.enabled = false;
                小球紫.enabled = false;
                彩球_2.enabled = false;
                足球.enabled = false;
                猪头.enabled = false;
                菜单文字.enabled = false;
                
                if(引导在场)
                {
                    Instantiate(游戏引导);
                }
            }
        }
    }

    void 触摸检测()
    {
        if (Input.GetMouseButton(0))
        {
            点击位置_x = 相机.ScreenToWorldPoint(Input.mousePosition).x;
            点击位置_y = 相机.ScreenToWorldPoint(Input.mousePosition).y;
            // A tap right of -180 closes the menu; the slot column below is left of -240, so both
            // cannot fire on one tick.
            if(点击位置_x>-180f)
            {
                AS.clip = 挥棍子;
                AS.Play();

                // Stops 触摸检测 so a held tap is not handled again while closing.
                CancelInvoke();
                移动();
            }
            // Four 80-unit slots centred at y 375, 225, 75 and -75 select skins 0–3. Skipping the
            // skin already chosen keeps a held tap from replaying the sound.
            if(点击位置_x>-320 && 点击位置_x<-240f)
            {
                if(皮肤类型!=0 && 点击位置_y<415f && 点击位置_y>335f)//如果切换皮肤，保存，小球变样子
                {
                    AS.clip = 点击;
                    AS.Play();

                    皮肤类型 = 0;
                    PlayerPrefs.SetInt("小球皮肤", 皮肤类型);
                    小球子.选择皮肤(皮肤类型);
                }
                if(皮肤类型!=1 && 点击位置_y<265f && 点击位置_y>185f)
                {
                    AS.clip = 点击;
                    AS.Play();

                    皮肤类型 = 1;
                    PlayerPrefs.SetInt("小球皮肤", 皮肤类型);
                    小球子.选择皮肤(皮肤类型);
                }
                if(皮肤类型!=2 && 点击位置_y<115f && 点击位置_y>35f)
                {
                    AS.clip = 点击;
                    AS.Play();

                    皮肤类型 = 2;
                    PlayerPrefs.SetInt("小球皮肤", 皮肤类型);
                    小球子.选择皮肤(皮肤类型);
                }
                if(皮肤类型!=3 && 点击位置_y<-35f && 点击位置_y>-115f)
                {
                    AS.clip = 点击;
                    AS.Play();

                    皮肤类型 = 3;
                    PlayerPrefs.SetInt("小球皮肤", 皮肤类型);
                    小球子.选择皮肤(皮肤类型);
                }
                // The bottom slot closes the menu and requests the guide.
                if(点击位置_y<-334f && 点击位置_y>-415f)
                {
                    AS.clip = 挥棍子;
                    AS.Play();

                    CancelInvoke();
                    移动();
                    引导在场 = true;
                }
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// The ball: charges while a press that began in the lower half is held, then jumps between the
/// guide line and the laser, scoring (perfect within 20 below the laser) or dying.
/// </summary>
public class 小球 : MonoBehaviour
{
    public Camera 相机;//根相机
    public 激光 激光;
    public 虚线 虚线;
    public Object 蓄力音效;
    public Object 蓄力小圆点;
    public Object 重新开始;
    public Object 黑色图片;
    public Object 随机选择播放;

    public int 最高点;
    public int 完美连击数;
    public bool 菜单在场;

    private int 跳跃高度 = -582;
    private bool 按下;//上一次检测时是否按着
    private bool 蓄力中;
    private bool 死亡;

    void Start()
    {
        PlayerPrefs.SetInt("玩家分数", 0);
        // Scaled time, so an open shop overlay pauses the play.
        InvokeRepeating("刷新", 0, 0.017f);
    }

    void 刷新()
    {
        if (Input.GetMouseButton(0) && !按下 && !菜单在场 && !死亡 && 相机.ScreenToWorldPoint(Input.mousePosition).y < 0f)
        {
            蓄力中 = true;
            跳跃高度 = -582;
            PlayerPrefs.SetInt("播放蓄力音效", 1);
            Instantiate(蓄力音效);
        }
        按下 = Input.GetMouseButton(0);
        if (蓄力中 && 按下)
        {
            跳跃高度 = Mathf.Min(跳跃高度 + 10, 最高点);
            Instantiate(蓄力小圆点);
        }
        else if (蓄力中)
        {
            蓄力中 = false;
            PlayerPrefs.SetInt("播放蓄力音效", 0);
            跳跃();
        }
    }

    void 跳跃()
    {
        // Touching the laser or falling short of the guide line ends the game.
        if (跳跃高度 >= 激光.激光位置_y || 跳跃高度 < 虚线.transform.position.y)
        {
            死亡 = true;
            PlayerPrefs.SetInt("黑色图片在场", 2);
            Instantiate(黑色图片);
            Instantiate(重新开始);
            Instantiate(随机选择播放);
        }
        else
        {
            PlayerPrefs.SetInt("玩家分数", PlayerPrefs.GetInt("玩家分数") + 10);
            if (激光.激光位置_y - 跳跃高度 <= 20)
            {
                PlayerPrefs.SetInt("完美", 1);
                完美连击数++;
            }
            else
            {
                完美连击数 = 0;
            }
            激光.重新计算位置();
        }
    }
}

using UnityEngine;

/// <summary>
/// The ball's picture: shows the chosen skin, the saved one at start.
/// </summary>
public class 小球子 : MonoBehaviour
{
    public SpriteRenderer 贴图;//自己
    public Sprite[] 皮肤;//0紫、1彩球、2足球、3猪头
    public int 贴图类型;

    void Start()
    {
        选择皮肤(PlayerPrefs.GetInt("小球皮肤"));
    }

    public void 选择皮肤(int 类型)
    {
        贴图类型 = 类型;
        贴图.sprite = 皮肤[类型];
    }
}

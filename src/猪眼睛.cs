using UnityEngine;

/// <summary>
/// Pig eyes on the skin menu's pig head: shown while the menu is out, hidden at start.
/// </summary>
public class 猪眼睛 : MonoBehaviour
{
    public SpriteRenderer 自己;//渲染组件

    void Start()
    {
        不使用猪头();
    }

    public void 使用猪头()
    {
        自己.enabled = true;
    }

    public void 不使用猪头()
    {
        自己.enabled = false;
    }
}

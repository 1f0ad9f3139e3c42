using UnityEngine;

/// <summary>
/// The ball: its highest charge point, the perfect-jump combo, and whether the skin menu is open.
/// </summary>
public class 小球 : MonoBehaviour
{
    public int 最高点;
    public int 完美连击数;
    public bool 菜单在场;
}

using UnityEngine;

/// <summary>
/// Holds the perfect jumps left, read from PlayerPrefs at start.
/// </summary>
public class 完美可用次数 : MonoBehaviour
{
    public int 完美剩余次数;

    void Start()
    {
        完美剩余次数 = PlayerPrefs.GetInt("完美剩余次数");
    }
}

/*
 * Lives only while PlayerPrefs "播放蓄力音效" is nonzero; this is checked every 0.03 s.
 */
using UnityEngine;

public class 蓄力满音效 : MonoBehaviour
{
    void Start()
    {
        InvokeRepeating("刷新", 0, 0.03f);
    }

    void 刷新()
    {
        if(PlayerPrefs.GetInt("播放蓄力音效")==0)
        {
            Destroy(gameObject);
        }
    }
}

/*
 * Destroyed once "播放蓄力音效" reads 0. If it survives 2 s, it spawns 蓄力满音效 and then removes itself.
 */
using UnityEngine;

public class 蓄力音效 : MonoBehaviour
{
    public Object 蓄力满音效;
    void Start()
    {
        InvokeRepeating("刷新", 0, 0.03f);
        Invoke("蓄力满", 2f);
    }

    void 刷新()
    {
        if(PlayerPrefs.GetInt("播放蓄力音效")==0)
        {
            Destroy(gameObject);
        }
    }

    void 蓄力满()
    {
        Instantiate(蓄力满音效);
        Destroy(gameObject);
    }
}

/*
 * When PlayerPrefs "游戏刚启动" is 0, it plays one of two clips at even odds. The object destroys
 * itself after 2 s either way.
 */
using UnityEngine;

public class 随机选择播放 : MonoBehaviour
{
    public AudioSource AS;
    public AudioClip 哦哦_1;
    public AudioClip 哦哦_2;

    void Start()
    {
        if(PlayerPrefs.GetInt("游戏刚启动")==0)
        {
            if(Random.Range(0,2)==1)
            {
                AS.clip = 哦哦_1;
            }
            else
            {
                AS.clip = 哦哦_2;
            }
            AS.Play();
        }
        Destroy(gameObject, 2f);
    }
}

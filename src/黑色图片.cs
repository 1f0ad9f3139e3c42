/*
 * Fades its sprite in by 0.02 per frame up to about half opacity. Once both "黑色图片在场" and
 * "GameOver在场" read 0, it fades out and destroys itself. With flag value 2 it moves to z 1 and
 * sorting order 7 instead of setting the flag to 1. While "按下朋友圈" is 1, alpha is forced to 0 each
 * frame.
 */
using UnityEngine;

public class 黑色图片 : MonoBehaviour
{
    private float a;
    private bool 销毁自己;
    void Start()
    {
        GetComponent<SpriteRenderer>().color = new Vector4(1f, 1f, 1f, 0f);
        if(PlayerPrefs.GetInt("黑色图片在场")==2)//死亡
        {
            transform.position = new Vector3(0f, 0f, 1f);
            GetComponent<SpriteRenderer>().sortingOrder = 7;
        }
        else
        {
            PlayerPrefs.SetInt("黑色图片在场", 1);
        }
    }

    void Update()
    {
        if(PlayerPrefs.GetInt("黑色图片在场")==0 && PlayerPrefs.GetInt("GameOver在场")==0)
        {
            销毁自己 = true;
        }

        if(销毁自己)
        {
           a = a-0.02f;

            GetComponent<SpriteRenderer>().color = new Vector4(1f, 1f, 1f, a);
            if(a<=0f)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            if(a<=0.5f)
            {
               a =a+0.02f;

                GetComponent<SpriteRenderer>().color = new Vector4(1f, 1f, 1f, a);
            }
        }

        if(PlayerPrefs.GetInt("按下朋友圈")==1)
        {
            a = 0;
            GetComponent<SpriteRenderer>().color = new Vector4(1f, 1f, 1f, a);
        }
    }
}

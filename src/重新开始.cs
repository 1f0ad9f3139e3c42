/*
 * Works a restart button. It spins in as scale 100/a², with a falling from 30 to 10 (scale 0.11 to
 * 1). After a click it spins out as j rises from 9 to 30, then loads scene "小球".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class 重新开始 : MonoBehaviour
{
    public Transform 变换;
    private float i;
    private float a = 30f;
    private float j = 9f;

    void Start()
    {
        变换.localScale = new Vector3(0.11f, 0.11f, 0);
    }

    void Update()
    {
        if(a>=10f)
        {
            a -= 0.5f;
            变换.Rotate(0f, 0f, 8.78f);
            变换.localScale = new Vector3((100/(a*a)), (100/(a*a)), 0);
        }
        if(i==1)
        {
            j+=0.5f;
            变换.Rotate(0f, 0f, 8.78f);
            变换.localScale = new Vector3((100/(j*j)), (100/(j*j)), 0);
        }
        if(j>=30f)
        {
            SceneManager.LoadScene("小球");
            Destroy(gameObject);
        }
        变换.Rotate(0f, 0f, 1f);
    }

    void OnMouseDown()
    {
        i = 1f;
    }
}

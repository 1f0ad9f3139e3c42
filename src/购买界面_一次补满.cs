/*
 * Shows a fading single-offer overlay that pauses time and audio and disables the "按钮" collider. A
 * buy square sends 99 to the Android activity and a cancel square starts the fade-out. Once alpha
 * reaches zero it destroys itself, restores time, volume and the collider, and replays the
 * "星星(Clone)" audio if that object exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class 购买界面_一次补满 : MonoBehaviour {
	public Camera 相机;
	public SpriteRenderer 黑色图片;
	float A = 0;
	float a = 60;
	float x;
	float y;
	public Text[] 文本;
	int i;

	bool 允许点击;
	public bool 取消 = false;
	void Start ()
	{
		相机 = Camera.main;
		AudioListener.volume = 0;
		Time.timeScale = 0;
		GameObject.Find("按钮").GetComponent<BoxCollider2D>().enabled = false;
		黑色图片.color = new Color(1,1,1,A);
		// Expects 文本 to hold at least three entries.
		for (i=0;i<3;i++)
		{
			文本[i].color = new Color(1,1,1,A);
		}
	}
	

	void Update ()
	{
		if(Input.GetMouseButtonDown(0) && 允许点击)
		{		
		    x = 相机.ScreenToWorldPoint(Input.mousePosition).x;
		    y = 相机.ScreenToWorldPoint(Input.mousePosition).y;
	        // Cancel box is centred at (150, -300) and the buy box at (-150, -300), each 120 units
	        // square.
	        if(x> 150-a && x < 150+a  && y>-300-a && y<-300+a)
		    {
			    取消 = true;
		    }
			if(x> -150-a && x < -150+a  && y>-300-a && y<-300+a)
		    {
			    购买(99);
		    }
		}
		// Fade-in steps per frame, so it runs with timeScale at 0; clicks open once alpha passes
		// 0.76.
		if (A<0.8f && !取消)
		{
			A += 0.02f;
			黑色图片.color = new Color(1,1,1,A);
			for (i=0;i<3;i++)
			{
				文本[i].color = new Color(1,1,1,A);
			}
			if (A>0.76f)
			{
				允许点击 = true;
			}
		}
		if (取消)
		{
			A -= 0.02f;
			黑色图片.color = new Color(1,1,1,A);
			for (i=0;i<3;i++)
			{
				文本[i].color = new Color(1,1,1,A);
			}
			if (A<=0)
			{
				Destroy(this.gameObject);
				Time.timeScale = 1;
				AudioListener.volume = 1;
				GameObject.Find("按钮").GetComponent<BoxCollider2D>().enabled = true;
				if(GameObject.Find("星星(Clone)")!=null)
				{
					GameObject.Find("星星(Clone)").GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	void 购买(int 次数)
	{
		AndroidJavaClass fun = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unityActivity = fun.GetStatic<AndroidJavaObject>("currentActivity");
		if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            unityActivity.Call("网络不可用");
        }
        else
        {
            unityActivity.Call("购买道具", 次数);
        }
	}
	
}

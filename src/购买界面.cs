/*
 * Shows a fading shop overlay that pauses time and audio and reads the remaining perfect count
 * once at start. Clicks on a 3×3 grid of world-space squares map to pack numbers 1 to 9, which are
 * passed to the Android activity or answered with a limit notice. A cancel square starts a
 * fade-out; when alpha reaches zero the object is destroyed and time, volume and both colliders
 * are restored.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop overlay for packs of perfect jumps. While it exists, play and sound are paused and the "按钮" and "购买道具"
/// colliders are disabled, so only this overlay takes clicks until it fades out.
/// </summary>
public class 购买界面 : MonoBehaviour {
	public Camera 相机;
	public SpriteRenderer 黑色图片;
	float A = 0;
	/// <summary>
	/// Half-width of every square hit box, so each box is 120 world units across.
	/// </summary>
	float a = 60;
	float x;
	float y;
	public Text[] 文本;
	int i;
	float b = 1;

	int 完美剩余次数;

	bool 允许点击;
	public bool 取消 = false;
	void Start ()
	{
		相机 = Camera.main;
		AudioListener.volume = 0;
		Time.timeScale = 0;
		// Read only once, so purchases made while the overlay is open do not change the limits or
		// the dimming shown here.
		完美剩余次数 = GameObject.Find("完美可用次数").GetComponent<完美可用次数>().完美剩余次数;
		GameObject.Find("按钮").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find("购买道具").GetComponent<BoxCollider2D>().enabled = false;
		黑色图片.color = new Color(1,1,1,A);
		// Assumes 文本 holds at least 11 entries; entries 0 and 10 are never dimmed below.
		for (i=0;i<11;i++)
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
	        // Pack n is allowed only while the count is below 100 - 10n; e.g. with 35 left, packs
	        // 1 to 6 go through and packs 7 to 9 raise the limit notice.
	        if(x> -200-a && x < -200+a  && y>200-a && y<200+a)
		    {
			    if (完美剩余次数 < 90)
				{
					购买(1);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> -a && x < a  && y>200-a && y<200+a)
		    {
			    if (完美剩余次数 < 80)
				{
					购买(2);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> 200-a && x < 200+a  && y>200-a && y<200+a)
		    {
			    if (完美剩余次数 < 70)
				{
					购买(3);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> -200-a && x < -200+a  && y>-a && y<a)
		    {
			    if (完美剩余次数 < 60)
				{
					购买(4);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> -a && x < a  && y>-a && y<a)
		    {
			    if (完美剩余次数 < 50)
				{
					购买(5);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> 200-a && x < 200+a  && y>-a && y<a)
		    {
			    if (完美剩余次数 < 40)
				{
					购买(6);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> -200-a && x < -200+a  && y>-200-a && y<-200+a)
		    {
			    if (完美剩余次数 < 30)
				{
					购买(7);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> -a && x < a  && y>-200-a && y<-200+a)
		    {
			    if (完美剩余次数 < 20)
				{
					购买(8);
				}
				else
				{
					超出上限提醒();
				}
		    }
			if(x> 200-a && x < 200+a  && y>-200-a && y<-200+a)
		    {
			    if (完美剩余次数 < 10)
				{
					购买(9);
				}
				else
				{
					超出上限提醒();
				}
		    }
			// Cancel square centred at (0, -415), below the grid of packs.
			if(x> -a && x < a  && y>-415-a && y<-415+a)
		    {
				取消 = true;	
		    }
		}
		// Alpha rises 0.02 per frame rather than per second, so the fade still runs while
		// timeScale is 0; clicks open after about 39 frames, once alpha passes 0.76.
		if (A<0.8f && !取消)
		{
			A += 0.02f;
			黑色图片.color = new Color(1,1,1,A);
			for (i=0;i<11;i++)
			{
				// Uses the same threshold as the click checks, so texts 1 to 9 turn half-bright
				// exactly when their pack would be refused.
				if(i>0 && i <10 && 完美剩余次数 < 100-i*10 || i==0 || i == 10)
				{
				    b = 1;
				}
				else
				{
					b = 0.5f;
				}
				文本[i].color = new Color(b,b,b,A);
			}
			if (A>0.76f)
			{
				允许点击 = true;
			}
		}
		if (取消)
		{
			// Fade-out starts from whatever alpha the fade-in had reached, and clicks stay enabled
			// meanwhile.
			A -= 0.02f;
			黑色图片.color = new Color(1,1,1,A);
			for (i=0;i<11;i++)
			{
				if(i>0 && i <10 && 完美剩余次数 < 100-i*10 || i==0 || i == 10)
				{
				    b = 1;
				}
				else
				{
					b = 0.5f;
				}
				文本[i].color = new Color(b,b,b,A);
			}
			if (A<=0)
			{
				// Destroy takes effect at the end of the frame, so the restores below still run.
				Destroy(this.gameObject);
				Time.timeScale = 1;
				AudioListener.volume = 1;
				GameObject.Find("购买道具").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find("按钮").GetComponent<BoxCollider2D>().enabled = true;
			}
		}
	}
	void 购买(int 金额)
	{
		// The network check only decides which named method the current activity receives.
		AndroidJavaClass fun = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unityActivity = fun.GetStatic<AndroidJavaObject>("currentActivity");
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            unityActivity.Call("网络不可用");
        }
        else
        {
            unityActivity.Call("购买道具", 金额);
        }
	}
	void 超出上限提醒()
	{
		AndroidJavaClass fun = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unityActivity = fun.GetStatic<AndroidJavaObject>("currentActivity");
		unityActivity.Call("超出上限提醒");
	}
}

using UnityEngine;
using System.Collections;

public class 激光 : MonoBehaviour {
	public Transform 变换;
	public AudioSource AS;
	/// <summary>
	/// Distance moved per tick while far from the target; within two steps of it the laser moves 1
	/// unit per tick instead, so the integer target is reached exactly.
	/// </summary>
	int 移动速度 = 10;
	public 小球 小球;
	public Object 水果;
	public Object 糖果;
	public 虚线 虚线;
	public int 激光位置_y;
	public int 激光之前位置_y;
	public int Max_y;
	int 水果计数;
	int 糖果计数;
	public int 分享朋友圈获得完美跳跃次数;
	int 难度;
	float y;
	public bool 音频播放;

	void Start () {
		// The flag is saved in PlayerPrefs by 发送朋友圈成功, so it survives a scene reload; Start spawns
		// the reward candies once and clears the flag.
		if(PlayerPrefs.GetInt("发送朋友圈成功")==1){
			StartCoroutine("发送朋友圈完美跳跃次数加十",分享朋友圈获得完美跳跃次数);
			PlayerPrefs.SetInt("发送朋友圈成功",0);
		}
		y=变换.position.y;
		激光位置_y=(int)y;
		PlayerPrefs.SetInt("完美",0);
		Invoke("重新计算位置",0.2F);
	}

	void 刷新(){
		if(激光位置_y>y){
			// Example with speed 10: target 100 and y 85 gives a gap of 15, under 20, so y steps
			// by 1; a gap of 40 steps by 10.
			if(激光位置_y-y<2*移动速度){
				变换.position= new Vector3(0,y+=1,0);
			}else{
				变换.position= new Vector3(0,y+=移动速度,0);
			}
		}
		if(激光位置_y<y){
			if(激光位置_y-y>-2*移动速度){
				变换.position= new Vector3(0,y-=1,0);
			}else{
				变换.position= new Vector3(0,y-=移动速度,0);
			}
		}
		// Arrival stops the sound and cancels the repeating 刷新 started by 重新计算位置.
		if(激光位置_y==y){
			AS.Stop();
			音频播放=false;
			CancelInvoke("刷新");
		}
	}

	public void 重新计算位置(){
		AS.Play();
		音频播放=true;
		激光之前位置_y=激光位置_y;
		// The integer Random.Range excludes its maximum, so the target lies in -100 to Max_y-1.
		激光位置_y=Random.Range(-100,Max_y);
		InvokeRepeating("刷新",0,0.017F);
		PlayerPrefs.SetInt("消灭水果",0);
		if(PlayerPrefs.GetInt("玩家分数")<=200){
			难度=1;
		}
		if(PlayerPrefs.GetInt("玩家分数")>200&&PlayerPrefs.GetInt("玩家分数")<=400){
			难度=2;
		}
		if(PlayerPrefs.GetInt("玩家分数")>400&&PlayerPrefs.GetInt("玩家分数")<=600){
			难度=3;
		}
		if(PlayerPrefs.GetInt("玩家分数")>600&&PlayerPrefs.GetInt("玩家分数")<=800){
			难度=4;
		}
		if(PlayerPrefs.GetInt("玩家分数")>800&&PlayerPrefs.GetInt("玩家分数")<=1000){
			难度=5;
		}
		if(PlayerPrefs.GetInt("玩家分数")>1000){
			难度=6;
		}
		// The offset window rises with score: difficulty 1 gives [-375,-275), difficulty 6 gives
		// [-250,-150).
		this.虚线.虚线位置(激光位置_y+Random.Range(25*难度-400,25*难度-300));
		if(PlayerPrefs.GetInt("完美")==0){
			// Draws 1, 2 or 3, which is the number of fruits spawned.
			switch(Random.Range(1,4)){
			case 1:
				Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
				break;
			case 2:
				Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
				Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
				break;
			case 3:
				Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
				Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
				Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
				break;
			}
			if(Random.Range(0,15)==0){
				Instantiate(this.糖果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
			}
		}else{
			// After a perfect jump, 4 plus the combo count of fruits spawn, so combo 6 already
			// gives 10, which is also the cap above 6.
			if(this.小球.完美连击数<=6){
				水果计数=0;
				while(水果计数<4+this.小球.完美连击数){
					Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
					水果计数++;
				}
			}else{
				水果计数=0;
				while(水果计数<10){
					Instantiate(this.水果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
					水果计数++;
				}
			}
			if(Random.Range(0,10)==0){
				Instantiate(this.糖果,new Vector3(Random.Range(-300,300),Random.Range(-500,激光位置_y-150),0),Quaternion.identity);
			}
			// Clears the flag so the next call spawns normally unless it is set again.
			PlayerPrefs.SetInt("完美",0);
		}

	}

	/// <summary>
	/// Spawns one candy every 0.05 s by restarting itself until 糖果计数 reaches 总数, then resets the
	/// counter; a 总数 of 0 or less still spawns one.
	/// </summary>
	public IEnumerator 发送朋友圈完美跳跃次数加十(int 总数){
		yield return new WaitForSeconds(0.05F);
		糖果计数++;
		Instantiate(this.糖果,new Vector3(Random.Range(-300,300),Random.Range(-500,500),0),Quaternion.Euler(0,0,1));
		if(糖果计数<总数){
			StartCoroutine("发送朋友圈完美跳跃次数加十",总数);
		}else{
			糖果计数=0;
		}
	}
	public void 购买成功增加完美跳跃次数(string 次数){
		// int.Parse throws on non-numeric text, and then the purchase screens below keep their
		// state.
		StartCoroutine("发送朋友圈完美跳跃次数加十",int.Parse(次数));
		if(GameObject.Find("购买界面_一次补满(Clone)")!=null){
			GameObject.Find("购买界面_一次补满(Clone)").GetComponent<购买界面_一次补满>().取消=true;
		}
		if(GameObject.Find("购买界面(Clone)")!=null){
			GameObject.Find("购买界面(Clone)").GetComponent<购买界面>().取消=true;
		}
	}
	public void 发送朋友圈成功(){
		PlayerPrefs.SetInt("发送朋友圈成功",1);
	}
}

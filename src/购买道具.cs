/*
 * Opens the assigned shop overlay prefab whenever this object's collider is clicked.
 */
using UnityEngine;

public class 购买道具 : MonoBehaviour {
	public Object 购买界面;
	void Start () 
	{

	}
	void OnMouseDown()
	{
		Instantiate(购买界面);
	}
}

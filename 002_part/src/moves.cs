/*
 * Moves the object up or down by 0.12 each frame. It turns down once y exceeds 6.5 and turns up
 * once y falls below 6, and between those heights it keeps its last direction.
 */
using System;
using UnityEngine;

[Serializable]
public class moves : MonoBehaviour {
	public bool flag;
	
	// Update is called once per frame
	void Update () {
		
		if(transform.position.y>6.5)
		{
			flag = true;
		}
		else if(transform.position.y<6)
		{
			flag = false;
		}
		
		Vector3 pos = transform.position;
		if(flag)
		{
			pos.y = transform.position.y-0.12F;
		}
		else
		{
			pos.y = transform.position.y+0.12F;
		}
		transform.position = pos;
	}
}

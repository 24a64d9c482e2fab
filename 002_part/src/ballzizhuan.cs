/*
 * Spins this object about its local x axis at 50 degrees per second, then at 500 once a touch ray
 * hits its hierarchy and clears flag.
 */
using UnityEngine;

public class ballzizhuan : MonoBehaviour {
	public bool flag=true;
	
	// Update is called once per frame
	void Update (){	
		if(flag){
			transform.Rotate(-Time.deltaTime*50,0,0);
		}
		if(!flag){
			transform.Rotate(-Time.deltaTime*500,0,0);
		}
			
		
		foreach(Touch touch in Input.touches){
			Ray ray=Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				
				if(hit.transform.root.transform==transform)flag=false;
			}
		}
}
}

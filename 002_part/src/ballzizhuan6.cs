/*
 * Sixth selectable ball. It turns slowly while flag6 is true and fast while it is false. A ray hit
 * on its hierarchy clears flag6 and records "wenli6" in PlayerPrefs "wl".
 */
using UnityEngine;

public class ballzizhuan6 : MonoBehaviour {
	
	static public bool flag6=true;
	
	static public bool bmouse=true;

	
	void Update (){		
		bool bbb=true;
			if(flag6){
			transform.Rotate(-Time.deltaTime*50,0,0);
		}
		// The fast spin needs balls one to five to all hold true flags; otherwise flag6 is set
		// true again.
		if((ballzizhuan2.flag2==bbb)&&(ballzizhuan3.flag3==bbb)&&(ballzizhuan4.flag4==bbb)&&(ballzizhuan5.flag5==bbb)&&(ballzizhuan1.flag1==bbb)){
			if(!flag6){
				transform.Rotate(-Time.deltaTime*500,0,0);
			}
			
			
			
		}else{flag6=true;
			
		}
		
		if(bmouse){
			
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.root.transform==transform){
				
				flag6=false;PlayerPrefs.SetString("wl","wenli6");
				}
				
			}
			
			
			
			
		}else{
		
		
		foreach(Touch touch in Input.touches){
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		RaycastHit hit=new RaycastHit();
		if(Physics.Raycast(ray, out hit)){
			// The root of the hit object's hierarchy must be this transform, so hits on child
			// colliders also count.
			if(hit.transform.root.transform==transform){
				flag6=false;PlayerPrefs.SetString("wl","wenli6");}
				
				}
		}
	}
	
}
}

/*
 * Fourth of the selectable balls. It rotates slowly while flag4 is true and fast while it is
 * false. A pointer ray hitting its root hierarchy clears flag4 and saves "wenli4" as PlayerPrefs
 * "wl".
 */
using UnityEngine;

public class ballzizhuan4 : MonoBehaviour {
	static public bool flag4=true;
	
	static public bool bmouse=true;
	void Update (){		
		bool bbb=true;
			if(flag4){
			transform.Rotate(-Time.deltaTime*50,0,0);
		}
		// Only while all five other flags are true may a cleared flag4 drive the fast spin;
		// otherwise flag4 resets to true.
		if((ballzizhuan2.flag2==bbb)&&(ballzizhuan3.flag3==bbb)&&(ballzizhuan1.flag1==bbb)&&(ballzizhuan5.flag5==bbb)&&(ballzizhuan6.flag6==bbb)){
			if(!flag4){
				transform.Rotate(-Time.deltaTime*500,0,0);
			}
			
			
			
		}else{flag4=true;
			

		}
		
		if(bmouse){
			
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.root.transform==transform){
				
				flag4=false;
				PlayerPrefs.SetString("wl","wenli4");
				}
				
			}
			
			
			
			
		}else{
		
		
		// Every active touch is raycast, and any one hit selects the ball.
		foreach(Touch touch in Input.touches){
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		RaycastHit hit=new RaycastHit();
		if(Physics.Raycast(ray, out hit)){
			if(hit.transform.root.transform==transform){
				flag4=false;PlayerPrefs.SetString("wl","wenli4");}
				}

				}
		}
}
}

/*
 * Selectable ball number two. It turns slowly while flag2 is true and fast while it is false. A
 * mouse or touch ray that hits its hierarchy clears flag2 and saves "wenli2" under PlayerPrefs key
 * "wl".
 */
using UnityEngine;

public class ballzizhuan2 : MonoBehaviour {
	static public bool flag2=true;
	

	static public bool bmouse=true;
	void Update (){		
		bool bbb=true;
			if(flag2){
			transform.Rotate(-Time.deltaTime*50,0,0);
		}
		// The fast spin needs every other ball's flag to be true; otherwise flag2 is restored to
		// true.
		if((ballzizhuan1.flag1==bbb)&&(ballzizhuan3.flag3==bbb)&&(ballzizhuan4.flag4==bbb)&&(ballzizhuan5.flag5==bbb)&&(ballzizhuan6.flag6==bbb)){
			if(!flag2){
				transform.Rotate(-Time.deltaTime*500,0,0);
			}
			
	
			
		}else{flag2=true;
			
		}
		
		// The mouse ray is cast every frame with no button check, so a hover counts as a hit.
		if(bmouse){
			
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.root.transform==transform){
				
				flag2=false;
				PlayerPrefs.SetString("wl","wenli2");
				}
				
			}
			
			
			
			
		}else{
		
		
		foreach(Touch touch in Input.touches){
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		RaycastHit hit=new RaycastHit();
		if(Physics.Raycast(ray, out hit)){
			if(hit.transform.root.transform==transform){
				flag2=false;	PlayerPrefs.SetString("wl","wenli2");}
				}

				}
		}
}
}

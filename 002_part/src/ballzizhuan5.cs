/*
 * Selectable ball number five. It spins gently while flag5 is true and quickly while it is false.
 * A mouse or touch ray that hits it clears flag5 and writes "wenli5" to PlayerPrefs "wl".
 */
using UnityEngine;

public class ballzizhuan5 : MonoBehaviour {
	static public bool flag5=true;
	
	static public bool bmouse=true;
	void Update (){		
		bool bbb=true;
			if(flag5){
			transform.Rotate(-Time.deltaTime*50,0,0);
		}
		// Another ball's false flag means the selection has moved elsewhere, so flag5 is reset to
		// true.
		if((ballzizhuan2.flag2==bbb)&&(ballzizhuan3.flag3==bbb)&&(ballzizhuan4.flag4==bbb)&&(ballzizhuan1.flag1==bbb)&&(ballzizhuan6.flag6==bbb)){
			if(!flag5){
				transform.Rotate(-Time.deltaTime*500,0,0);
			}
			
			
			
		}else{flag5=true;
			
		}
		
		if(bmouse){
			
			// Hovering the pointer over the ball is enough, since no button state is read.
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.root.transform==transform){
				
				flag5=false;
					PlayerPrefs.SetString("wl","wenli5");
				}
				
			}
			
			
			
			
		}else{
		
		
		foreach(Touch touch in Input.touches){
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		RaycastHit hit=new RaycastHit();
		if(Physics.Raycast(ray, out hit)){
			if(hit.transform.root.transform==transform){
				flag5=false;PlayerPrefs.SetString("wl","wenli5");}
				}

				}
		}
}
}

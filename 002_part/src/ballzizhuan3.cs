/*
 * Selectable ball number three. It spins at 50 degrees per second while flag3 is true and at 500
 * while it is false. A ray that hits it clears flag3 and stores "wenli3" under PlayerPrefs "wl".
 */
using UnityEngine;

public class ballzizhuan3 : MonoBehaviour {
	static public bool flag3=true;
	
	static public bool bmouse=true;
	void Update (){		
		bool bbb=true;
			if(flag3){
			transform.Rotate(-Time.deltaTime*50,0,0);
		}
		// If any other ball's flag is false, this ball is deselected by setting flag3 true.
		if((ballzizhuan2.flag2==bbb)&&(ballzizhuan1.flag1==bbb)&&(ballzizhuan4.flag4==bbb)&&(ballzizhuan5.flag5==bbb)&&(ballzizhuan6.flag6==bbb)){
			if(!flag3){
				transform.Rotate(-Time.deltaTime*500,0,0);
			}
			
			
			
		}else{flag3=true;
			
		}
		
		// bmouse chooses the single mouse ray; when false, each touch is tested instead.
		if(bmouse){
			
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.root.transform==transform){
				
				flag3=false;
				PlayerPrefs.SetString("wl","wenli3");
				}
				
			}
			
			
			
			
		}else{
		
		
		foreach(Touch touch in Input.touches){
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		RaycastHit hit=new RaycastHit();
		if(Physics.Raycast(ray, out hit)){
			if(hit.transform.root.transform==transform){
				flag3=false;PlayerPrefs.SetString("wl","wenli3");}
				}

				}
		}
}
}

/*
 * One of six selectable balls that share static flags. Each ball spins slowly while its flag1 is
 * true and fast while it is false. A pointer ray that hits it clears flag1 and stores "wenli1"
 * under PlayerPrefs key "wl".
 */
using UnityEngine;

public class ballzizhuan1 : MonoBehaviour {
	/// <summary>
	/// This has no initializer, so it starts false: at startup this ball counts as selected, spins
	/// fast and keeps writing "wenli1".
	/// </summary>
	static public bool flag1;
	
	static public bool bmouse=true;

	void Update (){
		bool bbb=true;
		if(!flag1)	PlayerPrefs.SetString("wl","wenli1");

		if(flag1){
			transform.Rotate(-Time.deltaTime*50,0,0);
		}
		// A cleared flag on any other ball sets flag1 back to true, so selecting another ball
		// deselects this one.
		if((ballzizhuan2.flag2==bbb)&&(ballzizhuan3.flag3==bbb)&&(ballzizhuan4.flag4==bbb)&&(ballzizhuan5.flag5==bbb)&&(ballzizhuan6.flag6==bbb)){
			if(!flag1){
				transform.Rotate(-Time.deltaTime*500,0,0);
			}	
			
		}else{flag1=true;
			
		}
		
		if(bmouse){
			
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.root.transform==transform){
		
				flag1=false;
				PlayerPrefs.SetString("wl","wenli1");
				}
				
			}
			
			
			
			
		}else{
		
		
		foreach(Touch touch in Input.touches){
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		RaycastHit hit=new RaycastHit();
		if(Physics.Raycast(ray, out hit)){
			if(hit.transform.root.transform==transform){
				flag1=false;PlayerPrefs.SetString("wl","wenli1");}
				}

				}
			}
		
}
}

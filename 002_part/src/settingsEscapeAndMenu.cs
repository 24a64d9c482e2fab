/*
 * On Android only, the Menu key quits the app, and Escape loads the "begin" scene and sets
 * beginEscapeAndMenu.ss to 2.
 */
using UnityEngine;

public class settingsEscapeAndMenu : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Application.platform==RuntimePlatform.Android){
			if (Input.GetKeyUp(KeyCode.Menu))Application.Quit();
			if (Input.GetKeyUp(KeyCode.Escape)){
				
				Application.LoadLevel("begin");
				beginEscapeAndMenu.ss=2;
			}
			
		}
	}
		
		
	}

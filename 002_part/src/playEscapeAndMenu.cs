/*
 * On Android, the Menu key quits the app, and the Escape key loads the "begin" scene and sets the
 * static menu flag to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class playEscapeAndMenu : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	  if(Application.platform == RuntimePlatform.Android)
	   {
		 if(Input.GetKeyUp(KeyCode.Menu))
		   {
			   Application.Quit();
		   }
		   if(Input.GetKeyUp(KeyCode.Escape))
		   {
				Application.LoadLevel("begin");
				beginEscapeAndMenu.ss=2;
		   }
	   }

	}
}

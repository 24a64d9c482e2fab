/*
 * Draws the help menu, a backdrop with two buttons that load the "help1" or "CKhelp1" scene. On
 * Android, the Menu key quits and the Escape key returns to "begin" with the static menu flag set
 * to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class help : MonoBehaviour {
	public Texture blackTexture;
	public Texture shezhiTexture;
	public Texture helpTexture;
	public Texture chukongTexture;
	public Texture chuanganqiTexture;
	public GUIStyle MyStyle;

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
	void OnGUI () {
		//设置适配位置及默认值
		float scale = Screen.height/960.0f;
		float scale2 = Screen.height*9/8640.0f;

        //计算水平偏移量并在偏移后绘制
		float widthDelta = (Screen.width - Screen.height*9/16)/2/scale2;

		GUI.DrawTexture(new Rect((0+widthDelta)*scale2,0*scale2,540*scale2,960*scale2),blackTexture,ScaleMode.ScaleToFit,true,9/16.0f);
		GUI.DrawTexture(new Rect((30+widthDelta)*scale2,30*scale,480*scale2, 900*scale),shezhiTexture,ScaleMode.StretchToFill,true,9/16.0f);
		GUI.Label(new Rect((200+widthDelta)*scale2,100*scale,280*scale2,100*scale),helpTexture);
		if (GUI.Button(new Rect((155+widthDelta)*scale2,300*scale,230*scale2,100*scale),chukongTexture,MyStyle))
		{
			Application.LoadLevel("help1");
		}
		if (GUI.Button(new Rect((155+widthDelta)*scale2,540*scale,230*scale2,100*scale),chuanganqiTexture,MyStyle))
		{
			Application.LoadLevel("CKhelp1");
		}

	}
}

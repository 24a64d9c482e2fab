/*
 * Draws the end-of-game screen with Unity's immediate-mode GUI: a background, panel art, the saved
 * score "cscore" as three digit images, and the saved "StrikeCount" and "SpareCount" totals as one
 * or two digits each. Each digit is drawn by using its value as an index into total, so total[d]
 * is the image shown for digit d. One button runs CallGameAd on the gamead component of the object
 * named Camera and reloads the "ball" scene. The other sets beginEscapeAndMenu.ss to 2 and loads
 * "begin".
 */
using System;
using UnityEngine;

[Serializable]
public class JieShuTiaoZhuanJieMian : MonoBehaviour {
    public Texture jixuTexture;
    public Texture huizhucaidanTexture;
    public Texture jstzjmTexture;
    public Texture ScoreTex;
    public Texture HightTex;
    public Texture Tex;
    public Texture2D StrikeTex;
    public Texture2D SpareTex;
    public GUIStyle MyStyle;
    public Texture2D[] total;
	
	void OnGUI () {
		//设置适配位置及默认值
		float scale = Screen.height/960.0f;
		// Because 9/8640 equals 1/960, scale2 matches scale: both map the 960-unit layout height
		// to pixels, for example 0.75 on a 720 px tall screen.
		float scale2 = Screen.height*9/8640.0f;
		
		// Half of the width left over beside a 9:16 column, in layout units. For example, at
		// 1280x720 the column is 405 px, so the margin is (1280-405)/2 = 437 px, or 437/0.75 = 582.7
		// units, and 602.7 after the extra 20.
		float widthDelta = (Screen.width - Screen.height*9/16)/2/scale2;
		widthDelta+=20;
		
		// This is drawn first so that everything after it is painted on top, since OnGUI draws in
		// call order.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Tex);
		GUI.DrawTexture(new Rect((widthDelta+70)*scale2,280*scale2,400*scale2,450*scale2),jstzjmTexture);
		GUI.DrawTexture(new Rect((widthDelta+2.5f)*scale2,90*scale2,535*scale2,105*scale2),ScoreTex);
		int curScore = 0;
        curScore=PlayerPrefs.GetInt("cscore",0);
        // Splits the score into hundreds, tens and units: 257 gives 2, 5 and 7, drawn 60 units
        // apart at curScoreX-90, -30 and +30.
        int temp1 = (int) (curScore/100);
        int temp2 = (int) (curScore/10)%10;
        int temp3 = curScore%10;
		float curScoreX = widthDelta+270;
        int curScoreY = 360;
		GUI.DrawTexture(new Rect((curScoreX-90)*scale2,curScoreY*scale2,60*scale2,80*scale2),total[temp1],ScaleMode.ScaleToFit,true,0.75f);
		GUI.DrawTexture(new Rect((curScoreX-30)*scale2,curScoreY*scale2,60*scale2,80*scale2),total[temp2],ScaleMode.ScaleToFit,true,0.75f);
		GUI.DrawTexture(new Rect((curScoreX+30)*scale2,curScoreY*scale2,60*scale2,80*scale2),total[temp3],ScaleMode.ScaleToFit,true,0.75f);

        //绘制stricke
		GUI.DrawTexture(new Rect((widthDelta+120)*scale2,(curScoreY+150)*scale2,200*scale2,40*scale2),StrikeTex);
		curScore=PlayerPrefs.GetInt("StrikeCount",0);
		temp1 = (int) curScore/100;
        temp2 = (int) (curScore/10)%10;
        temp3 = curScore%10;
		// A tens digit of 0 hides the leading zero: 7 strikes draw a single "7" at offset 350,
		// while 12 draw "1" at 350 and "2" at 380.
		if(temp2>0)
		{
			GUI.DrawTexture(new Rect((widthDelta+350)*scale2,(curScoreY+150)*scale2,30*scale2,40*scale2),total[temp2],ScaleMode.ScaleToFit,true,0.75f);
			GUI.DrawTexture(new Rect((widthDelta+380)*scale2,(curScoreY+150)*scale2,30*scale2,40*scale2),total[temp3],ScaleMode.ScaleToFit,true,0.75f);
		}
		else
		{
			GUI.DrawTexture(new Rect((widthDelta+350)*scale2,(curScoreY+150)*scale2,30*scale2,40*scale2),total[temp3],ScaleMode.ScaleToFit,true,0.75f);
		}

        //绘制spare
		GUI.DrawTexture(new Rect((widthDelta+120)*scale2,(curScoreY+250)*scale2,200*scale2,40*scale2),SpareTex);
		curScore=PlayerPrefs.GetInt("SpareCount",0);
		temp1 = (int) curScore/100;
        temp2 = (int) (curScore/10)%10;
        temp3 = curScore%10;
		if(temp2>0)
		{
			GUI.DrawTexture(new Rect((widthDelta+350)*scale2,(curScoreY+250)*scale2,30*scale2,40*scale2),total[temp2],ScaleMode.ScaleToFit,true,0.75f);
			GUI.DrawTexture(new Rect((widthDelta+380)*scale2,(curScoreY+250)*scale2,30*scale2,40*scale2),total[temp3],ScaleMode.ScaleToFit,true,0.75f);
		}
		else
		{
			GUI.DrawTexture(new Rect((widthDelta+350)*scale2,(curScoreY+250)*scale2,30*scale2,40*scale2),total[temp3],ScaleMode.ScaleToFit,true,0.75f);
		}
		// Raises the button row by 20 units, so both buttons sit at layout y 780.
		curScoreY-=20;
		
		// The two 240-unit buttons start at widthDelta+280 and widthDelta+20, which leaves a
		// 20-unit gap between them.
		if (GUI.Button(new Rect((150+widthDelta+130)*scale2,(curScoreY+440)*scale,240*scale2,80*scale),jixuTexture,MyStyle))
		{
			GameObject camera=GameObject.Find("Camera");
			gamead gamead_reference=((gamead)camera.GetComponent(typeof(gamead)));
			gamead_reference.CallGameAd();
			Application.LoadLevel("ball");		
		}
		if (GUI.Button(new Rect((150+widthDelta-130)*scale2,(curScoreY+440)*scale,240*scale2,80*scale),huizhucaidanTexture,MyStyle))
		{
			beginEscapeAndMenu.ss=2;
			Application.LoadLevel("begin");
		}
	
	}
}

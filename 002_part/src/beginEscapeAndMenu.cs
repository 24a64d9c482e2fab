using System;
using UnityEngine;

[Serializable]
public class beginEscapeAndMenu : MonoBehaviour {

/// <summary>
///  menu 退出菜单 ||| 中下方选择模式：1 进入选择模式 2 进入游戏 -1不变
/// </summary>
public static int ss;
	// Use this for initialization
	void Start () {
	   // Each Start resets ss to 1, overwriting any value set before this scene loaded.
	   ss = 1;
	}
	
	// Update is called once per frame
	void Update () {
	  if(Application.platform == RuntimePlatform.Android)
	   {
	   }
	}
}

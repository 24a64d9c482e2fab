/*
 * Plays the attached audio source when an object tagged "ball" or "pz" hits this one. It does so
 * only while the saved "bowlmusic" setting and the static yinxiao switch are both 1.
 */
using System;
using UnityEngine;

[Serializable]
public class pzAudio : MonoBehaviour {
	public Rigidbody Ball;
	public AudioClip MyAudio;
	public static int yinxiao = 1;
	public int bmusic = 1;
	
	// Use this for initialization
	void Start () {
		bmusic = PlayerPrefs.GetInt("bowlmusic",1);

	}
	//响应信息接收碰撞体
	void OnCollisionEnter(Collision collisionInfo)
	{
		if(bmusic==1&&yinxiao == 1)
		if(collisionInfo.gameObject.tag == "ball"||collisionInfo.gameObject.tag == "pz")
		{
			audio.Play();
		}
	}
}

/*
 * Copies the saved "moshi" and "ok2" values into shezhi's static fields, using 1 when a key is
 * missing or holds 0. Every frame it pauses the attached audio while "canplay" reads 0, which
 * includes when "canplay" was never saved.
 */
using System;
using UnityEngine;

[Serializable]
public class beginapp : MonoBehaviour {
	public AudioSource MyAudioSource;
	public int playFlag;
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("moshi") != 0)
		{
			shezhi.moshi = PlayerPrefs.GetInt("moshi");
		}
		else if(PlayerPrefs.GetInt("moshi") == 0)
		{
			shezhi.moshi = 1;
		}
		if(PlayerPrefs.GetInt("ok2") != 0)
		{
			shezhi.ok2 = PlayerPrefs.GetInt("ok2");
		}
		else if(PlayerPrefs.GetInt("ok2") == 0)
		{
			shezhi.ok2 = 1;
		}
		playFlag = PlayerPrefs.GetInt("canplay");
		if(playFlag ==1)
		{
		}
	}
	
	// Update is called once per frame
	void Update () {
		playFlag = PlayerPrefs.GetInt("canplay");
		if(playFlag ==0)
		{
			audio.Pause();

		}
	}
	
}

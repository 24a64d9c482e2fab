/*
 * Draws a settings panel with immediate-mode GUI inside a 540-by-960 layout column centred on
 * screen, with two checkbox toggles. Start loads the first toggle, ok, from PlayerPrefs "canplay".
 * Only the button drawn with helpTexture writes ok back. The second toggle, ok1, pushes 1 or 0
 * into pzAudio.yinxiao on every GUI pass. Both bottom buttons load the "begin" scene.
 */
using UnityEngine;

public class shezhi : MonoBehaviour {
	
	public Texture blackTexture;
	public Texture shezhiTexture;
	public Texture PlayNowTexture;
	public Texture LeaderBoardTexture;
	public Texture SettingsTexture;
	public Texture StatisticsTexture;
	public GUIStyle  MyStyle;
	public Texture helpTexture;
	public Texture backTexture;
	public Texture soundfxTexture;
	public Texture gamemusicTexture;
	public Texture SETTINGSTexture;
	public Texture anniuTexture;
	public Texture duigouTexture;

	public Texture chukongTexture;
	public Texture chuanganqiTexture;
	public AudioSource MyAudioSource;
	static public bool ok;
	static public bool ok1=true;
	static public int moshi=1;
	static public int ok2=1;
	public Transform prefabs;
	// Use this for initialization
	void Start () {
		// The current static values are saved before being read back, so the reads return those
		// same values; a stored 0 falls back to 1.
		PlayerPrefs.SetInt("ok2",ok2);
		PlayerPrefs.SetInt("moshi",moshi);
		if(PlayerPrefs.GetInt("moshi")!=0){
			moshi=PlayerPrefs.GetInt("moshi");
		}else if(PlayerPrefs.GetInt("moshi")==0){
			moshi=1;}
		if(PlayerPrefs.GetInt("ok2")!=0){
			ok2=PlayerPrefs.GetInt("ok2");
		}else if(PlayerPrefs.GetInt("ok2")==0){
			ok2=1;
		}
		// ok becomes true only when canplay is exactly 1; a missing key reads as 0 and gives
		// false.
		int gg=PlayerPrefs.GetInt("canplay");
		if(gg==1){
			ok=true;
		
		}else{
			ok=false;
		}
			}
	void OnGUI(){		
		int gg=PlayerPrefs.GetInt("canplay");
		// Both scales equal Screen.height/960, because 9/8640 is 1/960; a 1920-pixel-high screen
		// gives 2 for each.
		float haoshi=Screen.height/960f;
		float longshu=Screen.height*9/8640f;
		// This is the side margin for a 9:16 column in layout units: width 1440 and height 1920 give
		// (1440-1080)/2 = 180 px, or 90 units.
		float chang=(Screen.width - Screen.height*9/16)/2/longshu;	
		GUI.DrawTexture(new Rect((0+chang)*longshu,0,540*longshu,960*longshu),blackTexture,ScaleMode.ScaleToFit,true,0.5625f);
		GUI.DrawTexture(new Rect((30+chang)*longshu,30*haoshi,480*longshu,900*haoshi),shezhiTexture,ScaleMode.StretchToFill,true,0.5911458f);
		GUI.Label(new Rect((150+chang)*longshu,100*haoshi,280*longshu,100*haoshi),SETTINGSTexture);
		GUI.Label(new Rect((100+chang)*longshu,380*haoshi,230*longshu,100*haoshi),soundfxTexture);
		GUI.Label(new Rect((100+chang)*longshu,500*haoshi,230*longshu,100*haoshi),gamemusicTexture);																																										
		if(GUI.Button(new Rect((335+chang)*longshu,390*haoshi,50*longshu,50*haoshi),anniuTexture,MyStyle)){
			ok=!ok;}
		// The check mark is drawn after its button, so it shows a toggle made in this same pass.
		if(ok){
			GUI.DrawTexture(new Rect((335+chang)*longshu,385*haoshi,50*longshu,50*haoshi),duigouTexture,ScaleMode.ScaleToFit,true,1f);
		}
		if(GUI.Button(new Rect((335+chang)*longshu,510*haoshi,50*longshu,50*haoshi),anniuTexture,MyStyle)){ok1=!ok1;
		}
		
		if(ok1){
			GUI.DrawTexture(new Rect((335+chang)*longshu,505*haoshi,50*longshu,50*haoshi),duigouTexture,ScaleMode.ScaleToFit,true,1f);
			pzAudio.yinxiao=1;
		}else{
			pzAudio.yinxiao=0;
		}

		if(GUI.Button(new Rect((110+chang)*longshu,770*haoshi,100*longshu,60*haoshi),helpTexture,MyStyle)){
			if(ok){
				// The back button leaves canplay unchanged, so the next Start reloads ok from the
				// last value saved here.
				PlayerPrefs.SetInt("canplay",1);
			}else{PlayerPrefs.SetInt("canplay",0);}
			Application.LoadLevel("begin");
			

			
		}
		
		
		
		if(GUI.Button(new Rect((330+chang)*longshu,770*haoshi,100*longshu,60*haoshi),backTexture,MyStyle)){
			
			
			
			Application.LoadLevel("begin");
			
			
		}
		
		
	}
}

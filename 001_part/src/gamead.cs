/*
 * Shows and closes ads and opens other screens by calling Java methods on the running Android
 * activity through raw JNI. Awake attaches the thread, then InitAndroidCall stores the activity
 * object and a class reference in two fields, and then requests an ad at position 1. Every Call
 * method depends on those two fields, so InitAndroidCall must run before any of them. Each one
 * looks up a method by name and signature, then invokes it on the activity only if the activity is
 * an instance of that class. OnDestroy ends the ad.
 */
using UnityEngine;
using System;

public class gamead : MonoBehaviour {

	/// <summary>
	/// Set to 1 in the constructor and passed unchanged to StartAd in Awake.
	/// </summary>
	int posad;
	IntPtr obj_Activity;
	IntPtr cls_OurAppNameActivityClass;
	public gamead () {
		posad = 1;
	}
	void Awake () {
		
		// JNI calls only work from a thread that is attached to the Java VM, so this must come
		// before InitAndroidCall.
		AndroidJNI.AttachCurrentThread ();
		
		InitAndroidCall ();  
		CallAdDisplay (posad);

	}


	void InitAndroidCall()
	{
		//---------------------------------------------Player-Optional------------------------------------------------//
		IntPtr localUnityPlayerclassID = AndroidJNI.FindClass ("com/unity3d/player/UnityPlayer");
		// "Landroid/app/Activity;" is the JNI type descriptor the static field currentActivity
		// must match.
		IntPtr fieldID = AndroidJNI.GetStaticFieldID (localUnityPlayerclassID, "currentActivity", "Landroid/app/Activity;");
		obj_Activity = AndroidJNI.GetStaticObjectField(localUnityPlayerclassID, fieldID);
		//-------------------------------------------------------------------------------------------------------------//
		
		//------------------------------------------- Our Native class--------------------------------------------------//
		cls_OurAppNameActivityClass = 
			AndroidJNI.FindClass("com/quatatia/bowling/FlowTapActivity"); // AndroidJni.FindClass for our native java class 
		//-----------------------------------------------------------------------------------------------------------------//
	}
	
	//Finally call java method using java native class object and method
	public void CallAdDisplay(int pos)
	{
		
		// "(I)V" means one int parameter and a void return; the method ID is looked up again on
		// every call.
		IntPtr methodID_getUnityString_array = AndroidJNI.GetMethodID (cls_OurAppNameActivityClass, "StartAd", "(I)V");
		// If the activity is not an instance of this class, the call is skipped silently, with no
		// error and no fallback.
		if(AndroidJNI.IsInstanceOf(obj_Activity,cls_OurAppNameActivityClass))
		{
			jvalue[] parameters_showVideoAds = new jvalue[1];
			parameters_showVideoAds [0] = new jvalue ();
			// The jvalue's i member carries the value as a Java int, matching the (I) in the
			// signature.
			parameters_showVideoAds [0].i = pos; // ad position
			AndroidJNI.CallVoidMethod (obj_Activity, methodID_getUnityString_array, parameters_showVideoAds);
		}
		
	}
	public void CallAdClose()
	{
		
		IntPtr methodID_getUnityString_array = AndroidJNI.GetMethodID (cls_OurAppNameActivityClass, "EndAd", "()V");
		if(AndroidJNI.IsInstanceOf(obj_Activity,cls_OurAppNameActivityClass))
		{
			// The method takes no arguments, so the single element in this array is never read.
			jvalue[] parameters_showVideoAds = new jvalue[1];
			AndroidJNI.CallVoidMethod (obj_Activity, methodID_getUnityString_array, parameters_showVideoAds);
		}
		
	}

		public void CallMoreActivity()
	{
		
		IntPtr methodID_getUnityString_array = AndroidJNI.GetMethodID (cls_OurAppNameActivityClass, "gaShowMoreGame", "()V");
		if(AndroidJNI.IsInstanceOf(obj_Activity,cls_OurAppNameActivityClass))
		{
			jvalue[] parameters_showVideoAds = new jvalue[1];			
			AndroidJNI.CallVoidMethod (obj_Activity, methodID_getUnityString_array, parameters_showVideoAds);
		}
		
	}
	
	public void CallAdSplash()
	{
		
		IntPtr methodID_getUnityString_array = AndroidJNI.GetMethodID (cls_OurAppNameActivityClass, "adsplashActivty", "()V");
		if(AndroidJNI.IsInstanceOf(obj_Activity,cls_OurAppNameActivityClass))
		{
			jvalue[] parameters_showVideoAds = new jvalue[1];
			AndroidJNI.CallVoidMethod (obj_Activity, methodID_getUnityString_array, parameters_showVideoAds);
		}
		
	}

	
	public void CallGameAd()
	{
		
		IntPtr methodID_getUnityString_array = AndroidJNI.GetMethodID (cls_OurAppNameActivityClass, "StartGameAd", "()V");
		if(AndroidJNI.IsInstanceOf(obj_Activity,cls_OurAppNameActivityClass))
		{
			jvalue[] parameters_showVideoAds = new jvalue[1];
			AndroidJNI.CallVoidMethod (obj_Activity, methodID_getUnityString_array, parameters_showVideoAds);
		}
		
	}

	public void CallShareApp()
	{
		
		IntPtr methodID_getUnityString_array = AndroidJNI.GetMethodID (cls_OurAppNameActivityClass, "ShareApp", "()V");
		if(AndroidJNI.IsInstanceOf(obj_Activity,cls_OurAppNameActivityClass))
		{
			jvalue[] parameters_showVideoAds = new jvalue[1];
			AndroidJNI.CallVoidMethod (obj_Activity, methodID_getUnityString_array, parameters_showVideoAds);
		}
		
	}
	
	void Start () {
		
	
}

	
	/// <summary>
	/// Ending the ad here ties its lifetime to this component's lifetime.
	/// </summary>
	void OnDestroy()
	{	
		CallAdClose ();
		
		
	}
	
}

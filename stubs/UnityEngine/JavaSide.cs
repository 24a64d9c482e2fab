// Stand-in for the Java side that the game reaches through AndroidJNI: Unity's player class with
// its current activity, and the game's activity, whose ad methods only print what was asked.
using System;

namespace JavaSide
{
	public class Activity
	{
	}

	public class UnityPlayer
	{
		public static Activity currentActivity = new FlowTapActivity ();
	}

	public class FlowTapActivity : Activity
	{
		static void Say (string what) { Console.WriteLine ("ad " + what); }
		public void StartAd (int pos) { Say ("StartAd " + pos); }
		public void EndAd () { Say ("EndAd"); }
		public void StartGameAd () { Say ("StartGameAd"); }
		public void gaShowMoreGame () { Say ("gaShowMoreGame"); }
		public void adsplashActivty () { Say ("adsplashActivty"); }
		public void ShareApp () { Say ("ShareApp"); }
	}
}

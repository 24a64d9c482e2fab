// Init's scoring rules, with the rolls' knocked pins taken off the lane as a roll would.
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoringTests : GameTest
{
	Init init;

	public ScoringTests ()
	{
		Do ("load ball", "frames 1");
		init = Find<Init> ("Init");
	}

	// Knocks that many standing pins, drops the ball past the lane's end and lets Init count.
	void Roll (int knocked)
	{
		Rigidbody[] standing = init.bowlSet == 0 ? init.pz : init.pzup1.Take (init.upz1).ToArray ();
		foreach (Rigidbody pin in standing.Where (p => p != null).Take (knocked).ToArray ())
			Object.DestroyImmediate (pin.gameObject);
		init.ball.transform.position = new Vector3 (3.25f, -60f, 27.6f);
		Do ("frames 1");
	}

	[Theory]
	[InlineData (0, "5 3", 0, 8)]       // open frame
	[InlineData (0, "6 4 5", 0, 15)]    // spare: the next roll's bonus
	[InlineData (0, "10 3 4", 0, 17)]   // strike: the next two rolls' bonus
	[InlineData (0, "10 10 5", 0, 25)]  // two strikes in a row
	[InlineData (9, "6 4", 9, 10)]      // a spare in the tenth frame, no bonus ball
	[InlineData (9, "10", 9, 10)]       // a strike in the tenth frame, no bonus ball
	[InlineData (8, "10 4 6", 8, 20)]   // frame 9 a strike, frame 10 a spare
	[InlineData (7, "10 10 5", 7, 25)]  // frames 8 and 9 strikes, frame 10 opened with 5
	[InlineData (8, "10 10", 8, 20)]    // frames 9 and 10 strikes
	public void FrameTotals (int openFrames, string rolls, int frame, int total)
	{
		for (int i = 0; i < openFrames * 2; i++)
			Roll (0);
		foreach (string r in rolls.Split (' '))
			Roll (int.Parse (r));
		Assert.Equal (total, init.totals [frame]);
	}

	[Fact]
	public void GameOverStoresTheCountsAndRaisesOnlyTheBestValues ()
	{
		PlayerPrefs.SetInt ("Mscore", 500);
		PlayerPrefs.SetInt ("MSpareCount", 9);
		for (int i = 0; i < 10; i++)
			Roll (10);
		Assert.Equal ("tiaozhuanjiemian", Application.loadedLevelName);
		Assert.Equal (270, PlayerPrefs.GetInt ("cscore"));
		Assert.Equal (10, PlayerPrefs.GetInt ("StrikeCount"));
		Assert.Equal (10, PlayerPrefs.GetInt ("MStrikeCount"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SpareCount"));
		Assert.Equal (9, PlayerPrefs.GetInt ("MSpareCount"));
		Assert.Equal (500, PlayerPrefs.GetInt ("Mscore"));
	}
}

// The pins' removal and clatter, and the menu's moving title and spinning ball.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
	[Fact]
	public void TippedPinIsGoneAfterTwoSecondsAndAnUprightOneStays ()
	{
		Do ("load ball", "frames 2");
		Init init = Find<Init> ("Init");
		// pz[0] is tipped over 90° about x, while pz[9] stays upright.
		Rigidbody tipped = init.pz [0], upright = init.pz [9];
		tipped.transform.rotation = Quaternion.Euler (90f, 0f, 0f);
		Do ("frames 95");
		Assert.True (tipped != null);
		// The tipped pin survives 95 frames and is gone by 105. At the stub's step of 0.02 s, two
		// seconds is 100 frames.
		Do ("frames 10");
		Assert.True (tipped == null);
		Assert.True (upright != null);
	}

	[Fact]
	public void PinClattersWhenStruckOnlyWhilePinSoundIsOn ()
	{
		Do ("load ball", "frames 2");
		Init init = Find<Init> ("Init");
		foreach (int sound in new[] { 1, 0 }) {
			pzAudio.yinxiao = sound;
			// An upright pin is picked, and the ball is set 0.65 ahead of it and 0.325 up, moving
			// at 5 toward it.
			Rigidbody pin = init.pz.First (p => p != null && p.transform.rotation.x == 0f);
			init.ball.transform.position = pin.transform.position + new Vector3 (0f, 0.325f, 0.65f);
			init.ball.velocity = new Vector3 (0f, 0f, -5f);
			Assert.Equal (sound == 1, Do ("frames 1").Contains ("sound pz(Clone) play"));
			// The ball is put to sleep so that the run with sound off starts from rest.
			init.ball.Sleep ();
		}
	}

	[Fact]
	public void TitleBobsBetweenSixAndSixAndAHalf ()
	{
		Do ("load begin");
		List<float> heights = new List<float> ();
		// The title height is sampled over 30 frames. The bounds leave 0.13 of slack beyond 6 and
		// 6.5.
		for (int i = 0; i < 30; i++) {
			Do ("frames 1");
			heights.Add (GameObject.Find ("title").transform.position.y);
		}
		Assert.InRange (heights.Min (), 5.87f, 6f);
		Assert.InRange (heights.Max (), 6.5f, 6.63f);
	}

	/// <summary>
	/// Returns the angle between two rotations in degrees, as 2 * acos(|dot|). The absolute value
	/// treats q and -q as the same rotation, and Min keeps rounding from pushing the dot above 1.
	/// Equal rotations give 0.
	/// </summary>
	static float Turn (Quaternion a, Quaternion b)
	{
		float dot = Mathf.Abs (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w);
		return 2f * (float)System.Math.Acos (System.Math.Min (1f, dot)) * Mathf.Rad2Deg;
	}

	[Fact]
	public void MenuBallSpinsFasterOnceTouched ()
	{
		Do ("load begin", "frames 1");
		Transform ball = GameObject.Find ("ball").transform;
		Quaternion before = ball.rotation;
		Do ("frames 1");
		// Untouched, the menu ball turns 1° a frame; once touched, it turns 10°.
		Assert.Equal (1f, Turn (before, ball.rotation), 2);
		Do ("touch Began " + Where ("ball"), "frames 1");
		before = ball.rotation;
		Do ("frames 1");
		Assert.Equal (10f, Turn (before, ball.rotation), 2);
	}
}

// The throws the ball rests on: touch, mouse and sensor mode, and its board sound.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh game from the GameTest constructor and drives it with command lines. The
/// tests load mode 1 for touch and mode 2 for the sensor button.
/// </summary>
public class BallTests : GameTest
{
	/// <summary>
	/// The thrown ball is the Rigidbody that the Init component on the object named "Init" holds.
	/// </summary>
	Rigidbody Ball { get { return Find<Init> ("Init").ball; } }

	/// <summary>
	/// Stores mode in the "moshi" pref, loads the ball scene and runs three frames. It returns the
	/// ball clone's screen x and y, split into two strings so callers can offset them.
	/// </summary>
	string[] LoadBall (int mode)
	{
		Do ("pref moshi " + mode, "load ball", "frames 3");
		return Where ("ball(Clone)").Split (' ');
	}

	/// <summary>
	/// Recomputes the expected throw from the swipe. The angle is atan2(dx, dy) / 2.5 and the speed
	/// is 15 + 5 * length / 800. For dx 100, dy 300 the length is 316.2, giving speed 16.98 and
	/// angle 0.1287. With factor 1.4 that expects x = -3.05 and z = -23.57.
	/// </summary>
	static void AssertThrown (Vector3 velocity, float dx, float dy, float factor)
	{
		float v1 = Mathf.Atan2 (dx, dy) / 2.5f;
		float v2 = 15 + 5 * Mathf.Sqrt (dx * dx + dy * dy) / 800;
		Assert.Equal (-v2 * Mathf.Sin (v1) * factor, velocity.x, 3);
		Assert.Equal (0f, velocity.y, 3);
		Assert.Equal (-v2 * Mathf.Cos (v1) * factor, velocity.z, 3);
		Assert.True (TouchtoMove.status);
	}

	[Fact]
	public void TouchSwipeSetsTheVelocityFromItsAngleAndLength ()
	{
		string[] p = LoadBall (1);
		// The touch ends 100 px across and 300 px on from where it began, which are the dx and dy
		// the assertion uses.
		Do ("touch Began " + p [0] + " " + p [1], "frames 1", "touch Ended " + (int.Parse (p [0]) + 100) + " " + (int.Parse (p [1]) + 300), "frames 1");
		AssertThrown (Ball.velocity, 100, 300, 1.4f);
	}

	[Fact]
	public void TouchReleasedOnTheBallThrowsNothingAndADragMovesItAcross ()
	{
		string[] p = LoadBall (1);
		Do ("touch Began " + p [0] + " " + p [1], "frames 1", "touch Moved " + p [0] + " " + p [1], "frames 1");
		// A Moved touch at the ball's own point places it at x = 5 - 3.4 * screenX / 540. For
		// example, screen x 270 gives 3.3.
		Assert.Equal (5 - 3.4f * int.Parse (p [0]) / 540, Ball.transform.position.x, 4);
		Do ("touch Ended " + p [0] + " " + p [1], "frames 1");
		// A touch that ends where it began leaves status false and the ball at rest.
		Assert.False (TouchtoMove.status);
		Assert.Equal (0f, Ball.velocity.magnitude, 3);
	}

	[Fact]
	public void MouseDragFromTheBallThrowsItOffAndroidOnly ()
	{
		string[] p = LoadBall (1);
		// The mouse moves onto the ball, presses, then moves 100 px back and 300 px on and
		// releases in one frame. On the stub's default Android platform this throws nothing.
		string[] drag = { "mouse " + p [0] + " " + p [1], "frames 1", "down", "frames 1", "mouse " + (int.Parse (p [0]) - 100) + " " + (int.Parse (p [1]) + 300), "up", "frames 1" };
		Do (drag);
		Assert.False (TouchtoMove.status);
		// On WindowsPlayer the same drag throws, with factor 1.5 instead of touch's 1.4.
		Do ("platform WindowsPlayer", "load ball", "frames 3");
		Do (drag);
		AssertThrown (Ball.velocity, -100, 300, 1.5f);
	}

	[Fact]
	public void SensorSwingThrowsWhenTheButtonIsReleased ()
	{
		LoadBall (2);
		// While the touch on the sensor button is held, CKflag is 2. Releasing it sets CKflag to 1
		// and throws with the fixed velocity asserted below.
		Do ("tilt 1.5 0.3 0", "touch Began 270 280", "frames 3");
		Assert.Equal (2, Init.CKflag);
		Do ("touch Ended 270 280", "frames 1");
		Assert.Equal (1, Init.CKflag);
		Assert.Equal (0.18f, Ball.velocity.x, 3);
		Assert.Equal (-24f, Ball.velocity.z, 3);
	}

	[Fact]
	public void SensorButtonOnAWiderScreenIsCentredAndTakesItsTouch ()
	{
		// On this taller, wider screen the button is expected at x 768, half of 1536.
		Screen.width = 1536;
		Screen.height = 2048;
		TouchtoMove.tflag = false; // a sensor throw of another test hides the button till its roll ends
		LoadBall (2);
		Vector3 button = ScreenCenterOf ("buttons0");
		Assert.Equal (768f, button.x, 2);
		Do ("touch Began " + button.x + " " + button.y, "frames 1");
		Assert.Equal (2, Init.CKflag);
	}

	[Fact]
	public void SensorSwingBelowOneThrowsNothing ()
	{
		LoadBall (2);
		// The same swing with 0.5 in place of 1.5 as its first tilt value leaves the ball still.
		Do ("tilt 0.5 0.3 0", "touch Began 270 280", "frames 3", "touch Ended 270 280", "frames 1");
		Assert.Equal (0f, Ball.velocity.x, 3);
		Assert.Equal (0f, Ball.velocity.z, 3);
	}

	[Fact]
	public void BoardSoundsOnlyOutsideTheMiddleOfTheLane ()
	{
		LoadBall (1);
		// After the ball has run for 40 frames, the left board and then the ball are placed by
		// hand. The ball sits at x 3.3, which stays silent, then at x 5.15, which plays BanV.
		Do ("frames 40");
		GameObject.Find ("board left").transform.position = new Vector3 (2.62f, 4.920333f, 12.25f);
		Ball.transform.position = new Vector3 (3.3f, 5.170333f, 20f);
		Assert.DoesNotContain ("BanV", Do ("frames 2"));
		Ball.transform.position = new Vector3 (5.15f, 5.170333f, 20f);
		Assert.Contains ("sound BanV play", Do ("frames 2"));
	}
}

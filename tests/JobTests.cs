// One short test a job of shared/DESIGN.md, through the scenes as the example builds them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads scenes by command and checks the prints, prefs, statics or GUI draws they leave.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void TouchSwipeFromTheBallRollsItIntoThePinsAndScoresTheRoll ()
	{
		pzAudio.yinxiao = 1; // pin sound is static: another test may have ticked it off
		Do ("load ball", "frames 3");
		string ball = Where ("ball(Clone)");
		Init init = Find<Init> ("Init");
		// The swipe ends at the ball's own x but at screen y 778, so it is a straight throw. The
		// 300 frames give the ball time to reach the pins.
		string printed = Do ("touch Began " + ball, "frames 1", "touch Ended " + ball.Split (' ') [0] + " 778", "frames 300");
		// A removed pin compares equal to null, so the non-null entries are the pins still
		// standing. The range 0 to 9 requires at least one pin down, and the first roll's score
		// must equal the number knocked over.
		int standing = init.pz.Count (p => p != null);
		Assert.InRange (standing, 0, 9);
		Assert.Equal (10 - standing, init.scores [0]);
		Assert.Equal (1, init.bowlSet);
		Assert.Contains ("sound pz(Clone) play", printed);
	}

	[Fact]
	public void WholeGameByTouchStoresItsResultsAndEndsOnTheEndScreen ()
	{
		// The seeded history entries each begin with '*'. The whole game in game.txt should add
		// this game's score and date in front of them.
		PlayerPrefs.SetString ("date", "*2020/01/01 10:00");
		PlayerPrefs.SetString ("score", "*50");
		string printed = Do (File.ReadAllLines ("game.txt"));
		Assert.Contains ("level tiaozhuanjiemian", printed);
		int score = PlayerPrefs.GetInt ("cscore");
		Assert.InRange (score, 1, 300);
		Assert.Equal ("*" + score + "*50", PlayerPrefs.GetString ("score"));
		// The new timestamp comes first, then the seeded one.
		Assert.Matches (@"^\*\d{4}/\d\d/\d\d \d\d:\d\d\*2020/01/01 10:00$", PlayerPrefs.GetString ("date"));
		Assert.Equal (score, PlayerPrefs.GetInt ("Mscore"));
		Assert.InRange (PlayerPrefs.GetInt ("StrikeCount"), 1, 12);
		Assert.InRange (PlayerPrefs.GetInt ("SpareCount"), 1, 10);
		Assert.Contains ("pref StrikeCount ", printed);
		Assert.Contains ("pref SpareCount ", printed);
		// The whole game must end on the end screen, showing its continue button.
		Assert.Contains ("gui button jixuTexture", printed);
	}

	[Fact]
	public void EndScreenDrawsTheScoreAndItsButtonsContinueOrGoToTheMenu ()
	{
		// A score of 187 draws the digits total1, total8 and total7 in 60 by 80 boxes at x 200,
		// 260 and 320, 60 px apart, on the default 540 by 960 screen.
		PlayerPrefs.SetInt ("cscore", 187);
		Do ("load tiaozhuanjiemian", "frames 1");
		Assert.Contains ("draw total1 (200, 360, 60, 80)", GUI.draws);
		Assert.Contains ("draw total8 (260, 360, 60, 80)", GUI.draws);
		Assert.Contains ("draw total7 (320, 360, 60, 80)", GUI.draws);
		// The continue button shows two ads and then loads the ball scene.
		Assert.Matches (@"ad StartGameAd\s+ad EndAd\s+level ball", Click ("jixuTexture"));
		Do ("load tiaozhuanjiemian", "frames 1");
		// ss is set to 1 first, so reading 2 afterwards shows that the menu button set it.
		beginEscapeAndMenu.ss = 1;
		Assert.Contains ("level begin", Click ("huizhucaidanTexture"));
		Assert.Equal (2, beginEscapeAndMenu.ss);
		// A wider screen centres the same layout: its 405 px column starts 437 px in.
		Screen.width = 1280;
		Screen.height = 720;
		Do ("load tiaozhuanjiemian", "frames 1");
		// At 1280 by 720 the scale is 720 / 960 = 0.75. The 60 by 80 box becomes 45 by 60, y 360
		// becomes 270, and x 200 becomes 150 + 437 = 587.
		Assert.Contains ("draw total1 (587, 270, 45, 60)", GUI.draws);
	}

	[Fact]
	public void PointingAtABallSelectsItAloneAndTheGameLoadsItsTexture ()
	{
		Do ("load play", "frames 1");
		// Only moving the mouse over ball3, with no click, is enough to select it.
		Do ("mouse " + Where ("ball3"), "frames 2");
		Assert.Equal ("wenli3", PlayerPrefs.GetString ("wl"));
		Assert.False (ballzizhuan3.flag3);
		Assert.True (ballzizhuan1.flag1 && ballzizhuan2.flag2 && ballzizhuan4.flag4 && ballzizhuan5.flag5 && ballzizhuan6.flag6);
		Assert.Equal (new Vector3 (-1.42849f, -7.3f, 1.5f), GameObject.Find ("halo").transform.position);
		Do ("load ball", "frames 1");
		// The stub's Resources.Load names a loaded texture after its path, so this name shows that
		// the ball scene loaded the wl pref's texture.
		Assert.Equal ("wenli3", Find<Init> ("Init").ball.renderer.material.mainTexture.name);
	}

	[Fact]
	public void SettingsSaveStoresTheFirstTickBackDoesNotAndTheSecondTickSetsPinSound ()
	{
		Do ("load settings", "frames 1");
		Assert.False (shezhi.ok);
		// The first tick is followed by help: that path loads the menu and stores canplay as 1.
		Click ("anniuTexture");
		Assert.Contains ("level begin", Click ("helpTexture"));
		Assert.Equal (1, PlayerPrefs.GetInt ("canplay"));
		Do ("load settings", "frames 1");
		Click ("anniuTexture");
		// After the tick on this fresh load, the test expects ok still false.
		Assert.False (shezhi.ok);
		Assert.Contains ("level begin", Click ("backTexture"));
		// canplay is still 1 from the earlier save, which back leaves unchanged.
		Assert.Equal (1, PlayerPrefs.GetInt ("canplay"));
		Do ("load settings", "frames 1");
		bool before = shezhi.ok1;
		// The second tick flips pin sound, so yinxiao becomes 0 when ok1 was true before the click
		// and 1 otherwise.
		Click ("anniuTexture", 1);
		Assert.Equal (before ? 0 : 1, pzAudio.yinxiao);
	}

	[Fact]
	public void MenuPausesMusicWithoutCanplayAndLoadsItsDefaults ()
	{
		// The value 7 is set on each static so that reading 1 afterwards shows the menu reset it
		// to its default when no pref is stored.
		shezhi.moshi = 7;
		shezhi.ok2 = 7;
		beginEscapeAndMenu.ss = 2;
		Assert.Contains ("sound music pause", Do ("load begin", "frames 1"));
		Assert.False (Find<AudioSource> ("music").isPlaying);
		Assert.Equal (1, shezhi.moshi);
		Assert.Equal (1, shezhi.ok2);
		Assert.Equal (1, beginEscapeAndMenu.ss);
		// With canplay stored, the music keeps playing and moshi is read from the pref.
		PlayerPrefs.SetInt ("canplay", 1);
		PlayerPrefs.SetInt ("moshi", 2);
		Assert.DoesNotContain ("pause", Do ("load begin", "frames 1"));
		Assert.True (Find<AudioSource> ("music").isPlaying);
		Assert.Equal (2, shezhi.moshi);
	}

	[Fact]
	public void HelpButtonsAndSensorHelpArrowsLoadTheirScenes ()
	{
		Do ("load help", "frames 1");
		Assert.Contains ("level help1", Click ("chukongTexture"));
		Do ("load help", "frames 1");
		Assert.Contains ("level CKhelp1", Click ("chuanganqiTexture"));
		foreach (string next in new[] { "CKhelp2", "CKhelp3", "begin" }) {
			// Each frame redraws the new scene's GUI, so GUI.draws holds its arrow before the
			// click.
			Do ("frames 1");
			Assert.Contains ("level " + next, Click ("jiantouTexture"));
		}
	}

	[Fact]
	public void AndroidKeysGoBackToTheMenuOrQuitAndDoNothingElsewhere ()
	{
		string[] scenes = { "ball", "play", "settings", "help", "CKhelp1", "CKhelp2", "CKhelp3" };
		foreach (string scene in scenes) {
			Do ("load " + scene, "frames 1");
			beginEscapeAndMenu.ss = 1;
			// On Android, Escape from each of these scenes loads the menu and sets ss to 2.
			Assert.Contains ("level begin", Do ("key Escape", "frames 1"));
			Assert.Equal (2, beginEscapeAndMenu.ss);
		}
		foreach (string sceneAndKey in new[] { "play Menu", "help Menu", "settings Menu" }) {
			string[] w = sceneAndKey.Split (' ');
			// QuitRequested is cleared before each Menu key, so each quit is seen on its own.
			Engine.QuitRequested = false;
			Do ("load " + w [0], "frames 1");
			Assert.Contains ("quit", Do ("key " + w [1], "frames 1"));
		}
		Engine.QuitRequested = false;
		// On WindowsPlayer none of the three keys loads a level or quits.
		Do ("platform WindowsPlayer");
		foreach (string scene in scenes) {
			Do ("load " + scene, "frames 1");
			string printed = Do ("key Escape", "key Menu", "key Home", "frames 1");
			Assert.DoesNotContain ("level", printed);
			Assert.DoesNotContain ("quit", printed);
		}
	}

	[Fact]
	public void AdsReachTheActivity ()
	{
		Assert.Matches (@"^ad EndAd\s+level help\s+$", Do ("load help"));
		Assert.Contains ("ad StartAd 1", Do ("load begin"));
		gamead ad = Find<gamead> ("Camera");
		// These direct calls print only their own ad lines, in call order.
		Assert.Matches (@"^ad gaShowMoreGame\s+ad adsplashActivty\s+ad ShareApp\s+$", Do (() => {
			ad.CallMoreActivity ();
			ad.CallAdSplash ();
			ad.CallShareApp ();
		}));
	}

	[Fact]
	public void LaneMirrorFollowsTheMainCameraWithTheLaneAsItsNearPlane ()
	{
		Do ("load ball", "frames 2");
		Camera main = Camera.main, mirror = Find<Camera> ("mirror");
		// The main camera is moved, and after one frame the mirror must have copied its position
		// and its facing.
		main.transform.position = new Vector3 (3f, 9f, 30f);
		Do ("frames 1");
		Assert.Equal (main.transform.position, mirror.transform.position);
		Assert.InRange ((main.transform.forward - mirror.transform.forward).magnitude, 0f, 1e-4f);
		Vector3 view = mirror.worldToCameraMatrix.MultiplyPoint (new Vector3 (4f, 4.670333f, 10f));
		Vector4 clip = mirror.projectionMatrix * new Vector4 (view.x, view.y, view.z, 1f);
		// In Unity's OpenGL-style clip space, a depth of -1 after division by w is the near plane.
		// So this lane point lies exactly on the mirror's near plane.
		Assert.Equal (-1f, clip.z / clip.w, 3);
	}
}

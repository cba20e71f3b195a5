/*
 * Xunit tests that drive the clock through Host the way a player would: they tap digits by object
 * name, let simulated time pass, feed mouse moves, and read the clock back from the digit sprites.
 * Open and Tap reach a known time by clicks alone, so each clock test starts from taps rather than
 * from set fields. Time.time is static and only ever moves forward, so it keeps running from one
 * test to the next; the flip timings still hold because InvokeRepeating schedules relative to the
 * current time.
 */
using UnityEngine;
using Xunit;

// The scene, the clock and digitChange02.night are static, as in Unity: each test loads a fresh scene.
public class FlipClockTests {
	static void Tap(string name, int times) {
		for (; times > 0; times--)
			Assert.True(Host.Run("click " + name));
	}

	// A fresh scene with its clock set to HHMM by taps; "0" goes round once first, so that its taps set night.
	static void Open(string time) {
		Host.Open();
		for (int i = 0; i < 4; i++)
			Tap(i.ToString(), time[i] - '0' + (i == 0 ? 3 : 0));
	}

	static void AssertCamera(float x, float y, float z) {
		Vector3 position = GameObject.Find("Main Camera").transform.position;
		Assert.Equal(x, position.x, 0.01f);
		Assert.Equal(y, position.y, 0.01f);
		Assert.Equal(z, position.z, 0.01f);
	}

	[Fact]
	public void OpeningLoadsTheClockAtMidnight() {
		Host.Open();
		Assert.Equal("flipClock", Application.loadedLevelName);
		Assert.Equal("00:00", Host.Clock());
	}

	[Fact]
	public void TapsStepEachDigitRoundItsRangeWithoutCarrying() {
		Open("0000");
		foreach ((string clock, bool night) in new[] { ("10:00", false), ("20:00", true), ("00:00", false) }) {
			Tap("0", 1);
			Assert.Equal((clock, night), (Host.Clock(), digitChange02.night));
		}
		// One tap past 9 for hour units, 5 for minute tens or 9 for minute units wraps that digit
		// to 0, and the digit to its left does not change.
		foreach ((string digit, int taps, string last) in new[] { ("1", 9, "09:00"), ("2", 5, "00:50"), ("3", 9, "00:09") }) {
			Tap(digit, taps);
			Assert.Equal(last, Host.Clock());
			Tap(digit, 1);
			Assert.Equal("00:00", Host.Clock());
		}
	}

	[Fact]
	public void TheClockFlipsTwoSecondsAfterStartThenEveryMinute() {
		Open("1209");
		// After opening, the waits add up to 1, 2, 61 and 62 seconds, so the flips land at 2 and
		// 62.
		foreach ((string wait, string clock) in new[] { ("1", "12:09"), ("1", "12:10"), ("59", "12:10"), ("1", "12:11") }) {
			Assert.True(Host.Run("wait " + wait));
			Assert.Equal(clock, Host.Clock());
		}
	}

	[Fact]
	public void EachCarryRunsThroughTheDigitsAndNightRollsOver() {
		// Each case opens a fresh scene, so two seconds reach only its first flip; 19:59 is the
		// one case where night turns on.
		foreach ((string from, string to, bool night) in new[] { ("1259", "13:00", false), ("1359", "14:00", false), ("0959", "10:00", false), ("1959", "20:00", true), ("2359", "00:00", false) }) {
			Open(from);
			Host.Run("wait 2");
			Assert.Equal((to, night), (Host.Clock(), digitChange02.night));
		}
	}

	[Fact]
	public void TheScreenIsKeptOn() {
		Screen.sleepTimeout = 0;
		Host.Open();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void TheBannerShowsAndAdmobHidesItFiftySecondsOn() {
		Host.Open();
		AdMobBanner banner = GameObject.Find("mainAd").GetComponent<AdMobBanner>();
		Assert.True(banner.shown);
		// The banner is hidden first, so the shown check that follows can only pass if starting
		// the coroutine shows it again.
		banner.hideAd();
		ActivateAdMob adMob = GameObject.Find("adMob").GetComponent<ActivateAdMob>();
		adMob.StartCoroutine(adMob.admob());
		Assert.True(banner.shown);
		Host.Run("wait 49");
		Assert.True(banner.shown);
		Host.Run("wait 1");
		Assert.False(banner.shown);
	}

	[Fact]
	public void TheMouseTurnsTheCameraRoundTheClock() {
		Host.Open();
		Assert.True(Host.Run("mouse 10 0 0"));
		// The camera stays 10 from the clock at the origin and turns 50 degrees: -7.66 = -10 sin
		// 50° and -6.43 = -10 cos 50°.
		AssertCamera(-7.66f, 0, -6.43f);
	}

	[Fact]
	public void TheCameraHoldsItsAngleAndDistanceLimits() {
		Host.Open();
		Host.Run("mouse 0 -100 -10");
		Host.Run("mouse 0 0 0");
		// Here 1.48 = 1.5 sin 80° and 0.26 = 1.5 cos 80°, which is the nearest distance at the top
		// angle; below, 1.71 = 5 sin 20° and 4.70 = 5 cos 20°, which is the farthest distance at
		// 20 degrees down.
		AssertCamera(0, 1.48f, -0.26f);
		Host.Run("mouse 0 100 10");
		Host.Run("mouse 0 0 0");
		AssertCamera(0, -1.71f, -4.70f);
	}

	[Fact]
	public void ARigidbodyCameraIsFrozenAndNoTargetMovesNothing() {
		Host.Open();
		GameObject camera = GameObject.Find("Main Camera");
		Rigidbody body = camera.AddComponent<Rigidbody>();
		MouseOrbitZoom orbit = camera.GetComponent<MouseOrbitZoom>();
		// Start runs again after the body is added, because Host started the orbit before the body
		// existed.
		orbit.Start();
		Assert.True(body.freezeRotation);
		orbit.target = null;
		Host.Run("mouse 10 10 1");
		AssertCamera(0, 0, -10);
	}

	[Fact]
	public void ClampAngleWrapsPastAFullTurnThenClamps() {
		// Here 370 loses a full turn to 10 and -370 gains one to -10, both inside -20..80, while
		// 100 and -30 fall outside and are clamped.
		Assert.Equal(10, MouseOrbitZoom.ClampAngle(370, -20, 80));
		Assert.Equal(-10, MouseOrbitZoom.ClampAngle(-370, -20, 80));
		Assert.Equal(80, MouseOrbitZoom.ClampAngle(100, -20, 80));
		Assert.Equal(-20, MouseOrbitZoom.ClampAngle(-30, -20, 80));
		Assert.Equal(45, MouseOrbitZoom.ClampAngle(45, -20, 80));
	}

	[Fact]
	public void ALineThatCannotBeReadChangesNothing() {
		Open("1234");
		// These fail in turn because no object is named "7", the wait is negative, the mouse line
		// has three words, and "tap" is not a known verb.
		foreach (string line in new[] { "click 7", "wait -1", "mouse 1 2", "tap 0" })
			Assert.False(Host.Run(line));
		Assert.Equal("12:34", Host.Clock());
	}
}

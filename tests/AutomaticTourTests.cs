/*
 * Drives the automatic tour through several rounds with scripted clicks and waits, and checks each
 * step's printed scene loads, sound commands, log lines and map marker. Block 0 of a run is the
 * start screen and block n follows the nth command, so adding a command shifts every later index.
 */
using System.Collections.Generic;
using Xunit;

public class AutomaticTourTests
{
	[Fact]
	public void RoundOneNarratesAndFollowsItsPath()
	{
		// From the splash, the waits and clicks reach round one; its load and narration appear in
		// block 5, the one after the 0.1 s wait.
		List<string> screens = Player.Run("", "wait 2.5", "click 8", "wait 0.5", "click 1", "wait 0.1", "wait 60");
		Assert.Contains("load: OutDoorNavigation\n", screens[5]);
		Assert.Contains("sound: play 1\n", screens[5]);
		// The code's start point, x -83.1 and z -30.9 on the map's -100..50 and -200..0.
		Assert.Contains("Label 31,22,", Player.Marker(screens[5]));
		// Sixty seconds on, the path has reached its next point: the marker's x has gone from 31
		// to 64 at the same y.
		Assert.Contains("log: col\n", screens[6]);
		Assert.Contains("Label 64,22,", Player.Marker(screens[6]));
	}

	[Fact]
	public void RoundFourLoadsTheMarwanyTourAtFortyTwoSeconds()
	{
		List<string> screens = Player.Run("PreNavigationAllAP", "click 2", "wait 0.1", "wait 41.5", "wait 1", "wait 10");
		Assert.Contains("sound: play 4-0", screens[2]);
		// At 41.6 s no scene has loaded yet, though the marker has moved; by 42.6 s the load has
		// happened.
		Assert.DoesNotContain("load:", screens[3]);
		Assert.NotEqual(Player.Marker(screens[2]), Player.Marker(screens[3]));
		Assert.Contains("load: MarwanyNavigation\n", screens[4]);
		Assert.Contains("sound: play 4_2", screens[4]);
		Assert.Contains("log: marwani\n", screens[5]);
		Assert.NotEqual(Player.Marker(screens[4]), Player.Marker(screens[5]));
	}

	[Fact]
	public void RoundFiveTurnsToTwoPointsAndLoadsTheOldMosqueAtFifteenSeconds()
	{
		// The checkpoints fall at 0.1, 3.6, 14.4 and 15.4 s, which puts the load between 14.4 and
		// 15.4 s.
		List<string> screens = Player.Run("PreNavigationAllAP", "click 3", "wait 0.1", "wait 3.5", "wait 10.8", "wait 1");
		Assert.Contains("sound: play 5_1", screens[2]);
		Assert.Contains("log: first\n", screens[2]);
		Assert.Contains("log: second\n", screens[3]);
		Assert.DoesNotContain("log: first\n", screens[4]);
		Assert.DoesNotContain("load:", screens[4]);
		Assert.Contains("load: OldNavigation\n", screens[5]);
	}

	[Fact]
	public void QubaTourNarratesAndRunsItsLegs()
	{
		List<string> screens = Player.Run("QubaNavigation", "wait 30", "wait 40", "wait 100");
		Assert.Contains("sound: play 2", screens[0]);
		Assert.Contains("log: 1st\n", screens[1]);
		Assert.Contains("Label 181,115,", Player.Marker(screens[1]));
		Assert.Contains("Label 181,84,", Player.Marker(screens[2]));
		Assert.Contains("log: skhraCol\n", screens[3]);
	}

	[Fact]
	public void ReachingTheEndLoadsTheMenuASecondLater()
	{
		// The end log is absent at 323.6 s and present at 324.1 s; nothing loads by 324.7 s, and
		// the menu has loaded by 325.7 s.
		List<string> screens = Player.Run("PreNavigationAllAP", "click 1", "wait 0.1", "wait 323.5", "wait 0.5", "wait 0.6", "wait 1");
		Assert.DoesNotContain("log: theEnd1", screens[3]);
		Assert.Contains("log: theEnd1\n", screens[4]);
		Assert.DoesNotContain("load:", screens[4] + screens[5]);
		Assert.Contains("load: PreNavigationAllAP", screens[6]);
	}

	[Fact]
	public void PauseStopsTimeAndTheNarrationAndPlayResumesThem()
	{
		List<string> screens = Player.Run("PreNavigationAllAP", "click 1", "wait 1", "click 2", "wait 5", "click 2", "wait 5", "click 3", "wait 0.5");
		Assert.Contains("sound: pause 1", screens[3]);
		Assert.Contains("tex=btnPlay", screens[3]);
		// Equal markers across five seconds show that pause stops the walk as well as the sound.
		Assert.Equal(Player.Marker(screens[3]), Player.Marker(screens[4]));
		Assert.Contains("sound: play 1", screens[5]);
		Assert.NotEqual(Player.Marker(screens[5]), Player.Marker(screens[6]));
		Assert.Contains("load: PreNavigationAllAP", screens[8]);
		// Back while paused leaves time running for the menu it loads.
		screens = Player.Run("PreNavigationAllAP", "click 1", "wait 1", "click 2", "click 3", "wait 0.5", "wait 1");
		Assert.Contains("load: PreNavigationAllAP", screens[5]);
		Assert.Contains("scene PreNavigationAllAP t=2.60", screens[6]);
	}
}

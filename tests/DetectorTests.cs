/*
 * Checks the car's detectors through scripted commands: crash counting against the allowance and
 * the ignore window, how a detector routes a contact by collision type, tag and layer, and a coin
 * pickup. Each test starts free play with the Free button, drives contacts with hit and enter
 * commands, then reads the game data, the HUD labels and the log.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DetectorTests : GameTest
{
	/// <summary>
	/// The crash detector sits on the Crash child of CAR_01, and the tests change its settings on
	/// it directly.
	/// </summary>
	private Detector crashDetector
	{
		get { return this.find("Vehicles/CAR_01/Crash").GetComponent<Detector>(); }
	}

	[Fact]
	public void WallHitsCountCrashesOutsideTheIgnoreWindowUntilTheAllowanceIsPassed()
	{
		DataCenter.Instance.playerData.playerCrashAllowance = 1;
		// Two hits in a row give only one crash, because the test expects the second hit to fall
		// inside the ignore window that follows a counted crash.
		this.run("click UI/Menus/Home/Free", "hit World/Wall", "hit World/Wall", "wait 0.1");
		Assert.Equal(1, data.currentCrash);
		Assert.Equal("1/1", this.find("UI/HUD/Crash/CrashBox/Crashes").GetComponent<UILabel>().text);
		Assert.Contains("iTween: punch scale CrashBox", this.log);
		// After two seconds the window is over, so this hit counts. That is crash 2 against an
		// allowance of 1, so the game ends as lost.
		this.run("wait 2", "hit World/Wall");
		Assert.Equal(2, data.currentCrash);
		Assert.Equal(UI_Screens.Screen.GAME_END, screen);
		Assert.Equal("Too many crashes", this.find("UI/GameEnd/Lose/Container/Info").GetComponent<UILabel>().text);
	}

	[Fact]
	public void RoutingByCollisionTypeTagLayerMaskAndIgnoredObjects()
	{
		this.run("click UI/Menus/Home/Free");
		// An ignore time of 0 lets every hit count, so the counts below show only the routing.
		this.crashDetector.GetComponent<Detector_Crash>().ignoreTime = 0f;
		List<int> crashes = new List<int>();
		foreach (string command in new[] { "hit World/Ground", "enter World/Wall", "hit World/Barrier", "hit World/Coin1" })
		{
			this.run(command, "wait 0.04");
			crashes.Add(data.currentCrash);
		}
		// Only the barrier hit counts. The ground hit, an enter on the wall and a hit on the coin
		// leave the count as it was, and the coin stays shown.
		Assert.Equal(new[] { 0, 0, 1, 1 }, crashes);
		Assert.True(this.shown("World/Coin1"));

		GameObject wall = this.find("World/Wall");
		wall.tag = "Untagged";
		// With its tag gone, the wall still counts through the obstacle layer.
		wall.layer = Scene.LAYER_OBSTACLE;
		this.run("hit World/Wall", "wait 0.04");
		Assert.Equal(2, data.currentCrash);

		// Under the TAG level the barrier no longer counts, and under LAYER it does. With
		// collision type ANY, an enter counts as well as a hit.
		this.crashDetector.collisionLevel = Detectors.CollisionLevel.TAG;
		this.run("hit World/Barrier", "wait 0.04");
		Assert.Equal(2, data.currentCrash);
		this.crashDetector.collisionLevel = Detectors.CollisionLevel.LAYER;
		this.run("hit World/Barrier", "wait 0.04");
		Assert.Equal(3, data.currentCrash);
		this.crashDetector.collisionType = Detectors.CollisionType.ANY;
		this.run("enter World/Barrier");
		Assert.Equal(4, data.currentCrash);
	}

	[Fact]
	public void CoinIsHiddenAndCountedOnly()
	{
		// Entering a coin hides it and counts one MONEY detection for analytics, but it adds no
		// money and no crash.
		this.run("click UI/Menus/Home/Free", "enter World/Coin2");
		Assert.False(this.shown("World/Coin2"));
		Assert.Equal(1, DataCenter.Instance.appAnalyticsData.countsDetector[Detectors.DetectorType.MONEY]);
		Assert.Equal(0, data.totalMoney);
		Assert.Equal(0, data.currentCrash);
	}
}

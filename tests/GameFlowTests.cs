/*
 * Plays the game's flow from the menus to the end screen through click, enter, exit and wait
 * commands. It covers starting a level, drift and free play with their HUDs, pausing, parking to
 * win, and the countdown ending a game. A level is reached through the Levels button, the map's
 * Open button and the level's own button. Parking is done by entering the four sensor triggers of
 * the level's parking spot.
 */
using UnityEngine;
using Xunit;

public class GameFlowTests : GameTest
{
	private void playLevelOne()
	{
		this.run("click UI/Menus/Home/Levels", "click UI/Menus/LevelsMap/Open", "click UI/Menus/Levels/MAP_01_LEVEL_01");
	}

	private void parkOnAllSensors()
	{
		// Entering all four corner sensors puts the car in the spot, and the tests below expect
		// the park timer to run only while every sensor is in contact.
		foreach (string sensor in new[] { "FRONT_LEFT", "FRONT_RIGHT", "BACK_LEFT", "BACK_RIGHT" })
		{
			this.run("enter World/MAP_01_LEVEL_01/" + sensor);
		}
	}

	[Fact]
	public void UnlockedLevelStartsOnItsStartPointWithTheLevelHud()
	{
		this.playLevelOne();
		Assert.Equal(UI_Screens.Screen.GAME_PLAY, screen);
		// The car is placed on level one's start point, at (10, 0, 10) and facing 90 degrees.
		Assert.Equal(new Vector3(10f, 0f, 10f), car.transform.position);
		Assert.Equal(90f, car.transform.eulerAngles.y);
		Assert.Same(managers.levelManager.levelList[0], gamePlay.parkManager.parkObject);
		Assert.True(this.shown("UI/HUD/ParkIndicator/Indicator"));
		Assert.True(this.shown("UI/HUD/VehicleControlsPark/Wheel"));
		Assert.False(this.shown("UI/HUD/Drift/Equalizer"));
		Assert.False(this.shown("UI/Menus/Levels"));
		// After one second of the 120-second countdown, the label shows 1:59.
		this.run("wait 1");
		Assert.Equal("1:59", this.find("UI/HUD/Telemetry/Container/Time").GetComponent<UILabel>().text);
	}

	[Fact]
	public void PlayCurrentKeepsThePreviousSelection()
	{
		// Level two is unlocked by hand so it can be chosen. A win then opens the end screen,
		// whose Replay button must replay level two rather than the first level.
		managers.levelManager.levelList[1].isLocked = false;
		this.run("click UI/Menus/Home/Levels", "click UI/Menus/LevelsMap/Open", "click UI/Menus/Levels/MAP_01_LEVEL_02");
		managers.gameStartManager.endGame(true, null);
		this.run("click UI/GameEnd/Win/Container/Replay");
		Assert.Equal(UI_Screens.Screen.GAME_PLAY, screen);
		Assert.Same(managers.levelManager.levelList[1], gamePlay.parkManager.parkObject);
	}

	[Fact]
	public void DriftAndFreePlayShowTheirModesHud()
	{
		this.run("click UI/Menus/Home/Drift");
		Assert.True(this.shown("UI/HUD/Drift/Timer"));
		Assert.True(this.shown("UI/HUD/VehicleControlsDrift/Gas"));
		Assert.False(this.shown("UI/HUD/ParkIndicator/Indicator"));
		// Drift mode leaves the park detector out of the car's active detectors.
		Assert.False(gamePlay.detectorManager.currentVehicleDetectorAttachment.activeDetectorsList.Exists(d => d is Detector_Park));
		this.run("click UI/HUD/MenuButtons/Pause", "click UI/Menus/Pause/Home", "click UI/Menus/Home/Free");
		Assert.True(this.shown("UI/HUD/VehicleControls/Wheel"));
		Assert.False(this.shown("UI/HUD/Drift/Timer"));
		Assert.False(this.shown("UI/HUD/VehicleControlsDrift"));
		Assert.True(this.shown("UI/HUD/Crash/CrashBox"));
	}

	[Fact]
	public void PauseResumeRestartAndHome()
	{
		this.run("click UI/Menus/Home/Free", "wait 1", "click UI/HUD/MenuButtons/Pause");
		// Pausing stops time with a time scale of 0 and hides the crash detector.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(this.shown("UI/Menus/Pause"));
		Assert.False(this.shown("Vehicles/CAR_01/Crash"));
		Assert.Equal(1, DataCenter.Instance.appAnalyticsData.countsNotPersistent[AppAnalyticsData.CountsNotPersistent.PAUSE_CLICK]);
		this.run("wait 1");
		// The wait during the pause moves no countdown: 120 less the one second played before
		// pausing gives 119.
		Assert.Equal(119f, gamePlay.timeManager.countDownTime, 1);

		this.run("click UI/Menus/Pause/Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(this.shown("UI/Menus/Pause"));
		Assert.True(this.shown("Vehicles/CAR_01/Crash"));

		this.run("click UI/HUD/MenuButtons/Pause", "click UI/Menus/Pause/Restart");
		Assert.Equal(1f, Time.timeScale);
		// Restart puts the countdown back to its full 120 seconds and sets time running again.
		Assert.Equal(120f, gamePlay.timeManager.countDownTime);
		Assert.False(this.shown("UI/Menus/Pause"));

		this.run("click UI/HUD/MenuButtons/Pause", "click UI/Menus/Pause/Home");
		Assert.Equal(UI_Screens.Screen.MENU, screen);
		Assert.True(this.shown("UI/Menus/Home"));
		Assert.False(this.shown("UI/HUD/Telemetry/Container"));
		Assert.Equal(1, DataCenter.Instance.appAnalyticsData.countsNotPersistent[AppAnalyticsData.CountsNotPersistent.HOME_CLICK]);
	}

	[Fact]
	public void ParkingPerfectlyForThreeSecondsWinsAndUnlocksTheNextLevel()
	{
		this.playLevelOne();
		this.parkOnAllSensors();
		// Leaving one sensor shows that corner as not in contact and shows no parked sign.
		this.run("exit World/MAP_01_LEVEL_01/BACK_RIGHT", "wait 0.1");
		Assert.True(this.shown("UI/HUD/ParkIndicator/Indicator/FRONT_LEFT/Colliding"));
		Assert.True(this.shown("UI/HUD/ParkIndicator/Indicator/BACK_RIGHT/NotColliding"));
		Assert.False(this.shown("UI/HUD/ParkIndicator/Indicator/Parked"));
		// Back on all four sensors, 1.5 s of the 3 s needed fills the progress bar to about half,
		// between 0.4 and 0.5.
		this.run("enter World/MAP_01_LEVEL_01/BACK_RIGHT", "wait 1.5");
		Assert.True(this.shown("UI/HUD/ParkIndicator/Indicator/Parked"));
		Assert.InRange(this.find("UI/HUD/ParkIndicator/Indicator/Progress").GetComponent<UIProgressBar>().value, 0.4f, 0.5f);
		// 1.6 s more passes 3 s, so the level is won. Only the next level unlocks, and the
		// countdown stops on the end screen.
		this.run("wait 1.6");
		Assert.Equal(UI_Screens.Screen.GAME_END, screen);
		Assert.True(this.shown("UI/GameEnd/Win/Container"));
		Assert.False(managers.levelManager.levelList[1].isLocked);
		Assert.True(managers.levelManager.levelList[2].isLocked);
		float timeLeft = gamePlay.timeManager.countDownTime;
		this.run("wait 1");
		Assert.Equal(timeLeft, gamePlay.timeManager.countDownTime);

		this.run("click UI/GameEnd/Win/Container/Levels");
		Assert.True(this.shown("UI/Menus/LevelsMap"));
		Assert.False(this.shown("UI/GameEnd/Win/Container"));
		this.run("click UI/Menus/LevelsMap/Back");
		Assert.True(this.shown("UI/Menus/Home"));
		this.run("click UI/Menus/Home/Levels", "click UI/Menus/LevelsMap/Open");
		Assert.False(this.shown("UI/Menus/Levels/MAP_01_LEVEL_02/Lock"));
		this.run("click UI/Menus/Levels/MAP_01_LEVEL_02");
		Assert.Same(managers.levelManager.levelList[1], gamePlay.parkManager.parkObject);
	}

	[Fact]
	public void AnyFrameOutOfPositionRestartsTheParkTimer()
	{
		this.playLevelOne();
		this.parkOnAllSensors();
		// The car is parked for 2 s, out for 0.1 s, then parked again. The timer starts over on
		// the break, so 2 s after re-entering the game still runs, and it ends only after 1.2 s
		// more, 3.2 s in all.
		this.run("wait 2", "exit World/MAP_01_LEVEL_01/FRONT_LEFT", "wait 0.1", "enter World/MAP_01_LEVEL_01/FRONT_LEFT", "wait 2");
		Assert.Equal(UI_Screens.Screen.GAME_PLAY, screen);
		this.run("wait 1.2");
		Assert.Equal(UI_Screens.Screen.GAME_END, screen);
	}

	[Fact]
	public void TelemetryShowsSpeedAndTimeAndTheCountDownEndsTheGame()
	{
		this.run("click UI/Menus/Home/Free", "velocity 0 10", "wait 0.1");
		// A velocity of 10 shows as 36 kph, which is 10 × 3.6.
		Assert.Equal("36 kph", this.find("UI/HUD/Telemetry/Container/Speed").GetComponent<UILabel>().text);
		// 0.1 s into 120 leaves 119.9, which shows as 1:59, so the seconds are cut down rather
		// than rounded up to 2:00.
		Assert.Equal("1:59", this.find("UI/HUD/Telemetry/Container/Time").GetComponent<UILabel>().text);
		gamePlay.timeManager.countDownTime = 65.5f;
		this.run("wait 0.1");
		Assert.Equal("1:05", this.find("UI/HUD/Telemetry/Container/Time").GetComponent<UILabel>().text);
		// With half a second left, a wait of 0.6 runs the countdown out. The game ends as lost
		// with the time-up message.
		gamePlay.timeManager.countDownTime = 0.5f;
		this.run("wait 0.6");
		Assert.Equal(UI_Screens.Screen.GAME_END, screen);
		Assert.Equal("Time is up", this.find("UI/GameEnd/Lose/Container/Info").GetComponent<UILabel>().text);
		Assert.True(this.shown("UI/GameEnd/Lose/Container"));
	}
}

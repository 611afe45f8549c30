/*
 * Checks drift scoring, the drift HUD and its sliders. A drift is driven by velocity commands
 * against a heading of 0: a velocity at an angle to the car starts it, and a straight one ends it.
 */
using Xunit;

public class DriftTests : GameTest
{
	private void drift(float seconds)
	{
		// The velocity (5, 5) is at 45 degrees to the straight-ahead (0, 5). The last wait lets
		// the drift's end be scored.
		this.run("heading 0", "velocity 5 5", "wait " + seconds, "velocity 0 5", "wait 0.1");
	}

	[Fact]
	public void DriftEarnsTwoASecondWhenItEndsAndTheHudShowsIt()
	{
		this.run("click UI/Menus/Home/Drift");
		this.drift(2.1f);
		// The money is counted per whole second at two a second: 2.1 s gives 2 × 2 = 4. The later
		// 1.1 s drift adds 2 for a total of 6, and the best time stays at 2.1 s.
		Assert.Equal(4, data.totalMoney);
		Assert.Equal(2.1f, data.bestDriftTime, 1);
		this.drift(1.1f);
		Assert.Equal(6, data.totalMoney);
		Assert.Equal(2.1f, data.bestDriftTime, 1);
		Assert.Equal("$6", this.find("UI/HUD/Drift/Timer2/TotalMoney").GetComponent<UILabel>().text);
		Assert.Equal("2.1s", this.find("UI/HUD/Drift/Timer/BestNow").GetComponent<UILabel>().text);
		Assert.Equal("$2.0", this.find("UI/HUD/Drift/Timer2/DriftMoney").GetComponent<UILabel>().text);
		Assert.Equal("$6.0", this.find("UI/HUD/Drift/Timer2/MoneyEarned").GetComponent<UILabel>().text);
	}

	[Fact]
	public void NoDriftBelowTheSpeedOrTheAngle()
	{
		// Each phase misses a drift: too slow at (0.5, 0.5), too small an angle at (1, 10), and
		// straight backwards at (0, -5).
		this.run("click UI/Menus/Home/Drift", "heading 0", "velocity 0.5 0.5", "wait 1", "velocity 1 10", "wait 1", "velocity 0 -5", "wait 1", "velocity 0 0", "wait 0.1");
		Assert.Equal(0, data.totalMoney);
		Assert.False(gamePlay.driftManager.isDrifting);
	}

	[Fact]
	public void SlidersSetTheCarAndShowingTheHudAgainLeavesThem()
	{
		this.run("click UI/Menus/Home/Drift");
		Assert.Equal(30f, car.maxDriveSlip, 3);
		Assert.Equal(0.6f, car.tcRatio, 3);
		this.run("slide UI/HUD/Drift/Equalizer/DriveSlip 0.5", "slide UI/HUD/Drift/Equalizer/TcRatio 0.3");
		Assert.Equal(44.5f, car.maxDriveSlip, 3);
		Assert.Equal(0.55f, car.tcRatio, 3);
		// Restarting shows the HUD again, yet the car keeps the slid value and the slider stays at
		// 0.5 rather than going back to the default 30.
		this.run("click UI/HUD/MenuButtons/Pause", "click UI/Menus/Pause/Restart");
		Assert.Equal(44.5f, car.maxDriveSlip, 3);
		Assert.Equal(0.5f, this.find("UI/HUD/Drift/Equalizer/DriveSlip").GetComponent<UISlider>().value, 3);

		// The slider ends give the limits: 0 gives the least drive slip and 1 the greatest tc
		// ratio.
		this.run("slide UI/HUD/Drift/Equalizer/DriveSlip 0", "slide UI/HUD/Drift/Equalizer/TcRatio 1");
		Assert.Equal(DriftManager.MIN_DRIVE_SLIP, car.maxDriveSlip);
		Assert.Equal(DriftManager.MAX_TC_RATIO, car.tcRatio);
	}
}

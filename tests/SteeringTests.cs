/*
 * Checks that dragging the HUD steering wheel sets the car's steer input and that the input
 * follows the wheel's turned angle, with 90 degrees giving 90/500.
 */
using Xunit;

public class SteeringTests : GameTest
{
	private const string WHEEL = "UI/HUD/VehicleControls/Wheel";

	[Fact]
	public void DraggingTheWheelSteersAndReleaseReturnsToZero()
	{
		// Pressing straight above the wheel centre and dragging to its right side is a quarter
		// turn clockwise, which shows as a z angle of 270.
		this.run("click UI/Menus/Home/Free", "wait 0.1", "press " + WHEEL + " 200 250", "drag " + WHEEL + " 300 150");
		Assert.Equal(90f / 500f, car.steerInput, 3);
		Assert.Equal(270f, this.find(WHEEL).transform.eulerAngles.z, 1);
		this.run("release " + WHEEL, "wait 0.05");
		Assert.True(car.steerInput > 0f);
		// After release the input eases back: still positive at 0.05 s and zero by 0.25 s.
		this.run("wait 0.2");
		Assert.Equal(0f, car.steerInput);
	}

	[Fact]
	public void ResizeMeasuresTheWheelCentreAgain()
	{
		this.run("click UI/Menus/Home/Free", "wait 1.2");
		this.find(WHEEL).transform.position = new UnityEngine.Vector3(400f, 150f, 0f);
		this.run("resize", "wait 1.1", "press " + WHEEL + " 400 250", "drag " + WHEEL + " 500 150");
		Assert.Equal(90f / 500f, car.steerInput, 3);
	}

	[Fact]
	public void WheelAngleIsClampedAtItsMaximum()
	{
		this.run("click UI/Menus/Home/Free", "wait 0.1", "press " + WHEEL + " 199 250");
		// Each point is another quarter turn clockwise, seven in all, far past the limit, so the
		// input stops at 1.
		foreach (string point in new[] { "300 150", "201 50", "100 150", "199 250", "300 150", "201 50", "100 150" })
		{
			this.run("drag " + WHEEL + " " + point);
		}
		Assert.Equal(1f, car.steerInput);
		// Turning back starts from the clamped angle, not from where the drags would have taken it.
		this.run("drag " + WHEEL + " 199 50");
		// Left side to just short of the bottom is about 89.4 degrees back, and 500 minus 89.4
		// gives 410.6.
		Assert.Equal(410.6f / 500f, car.steerInput, 2);
	}
}

/*
 * Touch steering wheel. Dragging around the wheel's screen centre turns it by the change in the
 * touch's angle from straight up. The angle is clamped to plus or minus wheelAngleMax and sent to
 * the vehicle input scaled to the range -1 to 1. After release, updateControl turns it back toward
 * zero at speedRotateBack degrees per second. The screen centre is computed in setUpInitials, and
 * again one second after a screen resize or setUpBeforeRun.
 */
using UnityEngine;

public class VehicleSteerWheelInput : BtnVehicleControl
{
	public Camera camera;
	public float wheelAngleMax = 500f;
	/// <summary>
	/// Value sent to the vehicle input, equal to -wheelAngle / wheelAngleMax. With the default max,
	/// a wheelAngle of 250 gives -0.5.
	/// </summary>
	public float wheelAngleScaledToOne;
	public float speedRotateBack = 1000f;
	private Vector3 wheelCenter;
	private float wheelAngle;
	private float wheelNewAngle;
	private float wheelOldAngle;
	public UIWidget uiWidget;
	private bool isReset = true;
	private bool isPressed;
	private bool isBugFixed;
	private float bugFixTimer;

	private void Awake()
	{
		UICamera.onScreenResize += this.positionChanged;
	}

	protected override void updateControl()
	{
		if (!this.isPressed && !this.isReset)
		{
			this.resetWheel();
		}
		if (!this.isBugFixed)
		{
			this.bugFixTimer += Time.deltaTime;
			if (this.bugFixTimer > 1f)
			{
				this.isBugFixed = true;
				this.bugFixTimer = 0f;
				this.setWheelWidget();
			}
		}
	}

	public void setWheelWidget()
	{
		this.wheelCenter = this.camera.WorldToScreenPoint(this.uiWidget.worldCenter);
	}

	public void positionChanged()
	{
		this.isBugFixed = false;
	}

	private void OnPress(bool isPressed)
	{
		// Runs on both press and release. Each time it rebases wheelOldAngle on the current touch
		// and clears isReset, so after release updateControl starts turning the wheel back.
		this.isPressed = isPressed;
		this.wheelOldAngle = Vector2.Angle(Vector2.up, new Vector2(UICamera.lastTouchPosition.x - this.wheelCenter.x, UICamera.lastTouchPosition.y - this.wheelCenter.y));
		this.isReset = false;
		this.updateWheel();
	}

	private void updateWheel()
	{
		Management.Instance.gamePlay.vehicleInput.setSteerWheel(this.wheelAngleScaledToOne);
	}

	private void OnDrag(Vector2 delta)
	{
		this.wheelNewAngle = Vector2.Angle(Vector2.up, new Vector2(UICamera.lastTouchPosition.x - this.wheelCenter.x, UICamera.lastTouchPosition.y - this.wheelCenter.y));
		// Vector2.Angle is unsigned from 0 to 180, so the side of the centre decides the sign, and
		// the wheel turns the same way the finger circles. For example, a touch on the right
		// moving from 30 to 40 degrees lowers wheelAngle by 10.
		if (UICamera.lastTouchPosition.x > this.wheelCenter.x)
		{
			this.wheelAngle -= this.wheelNewAngle - this.wheelOldAngle;
		}
		else
		{
			this.wheelAngle += this.wheelNewAngle - this.wheelOldAngle;
		}
		if (this.wheelAngle > this.wheelAngleMax)
			this.wheelAngle = this.wheelAngleMax;
		else if (this.wheelAngle < -this.wheelAngleMax)
			this.wheelAngle = -this.wheelAngleMax;
		this.wheelOldAngle = this.wheelNewAngle;
		base.transform.rotation = Quaternion.Euler(0f, 0f, this.wheelAngle);
		if (this.wheelAngle != 0f)
			this.wheelAngleScaledToOne = -this.wheelAngle / this.wheelAngleMax;
		else
			this.wheelAngleScaledToOne = 0f;
		this.updateWheel();
	}

	private void resetWheel()
	{
		if (!Mathf.Approximately(0f, this.wheelAngle))
		{
			base.transform.rotation = Quaternion.Euler(0f, 0f, this.wheelAngle);
			if (this.wheelAngle != 0f)
				this.wheelAngleScaledToOne = -this.wheelAngle / this.wheelAngleMax;
			else
				this.wheelAngleScaledToOne = 0f;
			// At 60 fps the step is about 1000 × 0.0167 ≈ 16.7 degrees. Rotation and output use
			// the angle from before the step. If the step passes zero, the angle snaps to 0 and
			// the method returns early, and the next call's else branch sends the zero and sets
			// isReset.
			float rotateBackStep = this.speedRotateBack * Time.deltaTime;
			if (Mathf.Abs(rotateBackStep) > Mathf.Abs(this.wheelAngle))
			{
				this.wheelAngle = 0f;
				return;
			}
			if (this.wheelAngle > 0f)
			{
				this.wheelAngle -= rotateBackStep;
			}
			else
			{
				this.wheelAngle += rotateBackStep;
			}
		}
		else
		{
			this.wheelAngle = 0f;
			this.wheelAngleScaledToOne = 0f;
			base.transform.rotation = Quaternion.Euler(0f, 0f, this.wheelAngle);
			if (this.wheelAngle != 0f)
				this.wheelAngleScaledToOne = -this.wheelAngle / this.wheelAngleMax;
			else
				this.wheelAngleScaledToOne = 0f;
			this.isReset = true;
		}
		this.updateWheel();
	}

	public override void setUpInitials()
	{
		this.setWheelWidget();
	}

	public override void setUpBeforeRun()
	{
		this.bugFixTimer = 0f;
		this.isBugFixed = false;
	}

	protected override void resetContinue()
	{
		this.wheelAngleScaledToOne = 0f;
		this.wheelAngle = 0f;
		this.wheelOldAngle = 0f;
		this.isReset = false;
		this.isPressed = false;
		this.isBugFixed = false;
		this.bugFixTimer = 0f;
	}

	private void log(string info)
	{
	}
}

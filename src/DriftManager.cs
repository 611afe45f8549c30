/*
 * Measures drifts of the set vehicle on each manager update, pays money for them, and maps two
 * handling values to and from a 0-to-1 bar. A frame counts as drifting while both speed checks
 * pass and the vehicle's velocity points away from its forward direction by more than minAngle.
 * When a frame fails these tests after drifting, driftTime is converted to money, the best values
 * are updated and totalMoney in game data grows. setVehicle must run before the setter methods,
 * since they use vehicleController directly.
 */
using UnityEngine;

public class DriftManager : GamePlayManager {

	#region VARIABLES
	public const float MIN_DRIVE_SLIP = 9f;
	public const float MAX_DRIVE_SLIP = 80f;
	public const float MIN_TC_RATIO = 0.4f;
	public const float MAX_TC_RATIO = 0.9f;

	public GameObject vehicle;
	public EVP.VehicleController vehicleController;
	public Rigidbody vehicleRigidBody;
	/// <summary>
	/// A frame counts as drifting when speed is above 1 and the angle between velocity and forward
	/// is over 10 degrees.
	/// </summary>
	private float minMagnitude = 1f;
	private float minAngle = 10f;
	public float driftTime;
	public float bestDriftTime;
	public int driftMoneyEarned;
	public int driftMoney;
	public int bestDriftMoney;
	public bool isDrifting;
	public bool isDriftCompleted;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void reset() {
		driftMoneyEarned = 0;
		driftMoney = 0;
		bestDriftMoney = 0;
		driftTime = 0;
		bestDriftTime = 0;
		isDrifting = false;
		isDriftCompleted = false;
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void setVehicle(GameObject vehicle) {
		this.vehicle = vehicle;
		vehicleController = vehicle.GetComponent<EVP.VehicleController> ();
		vehicleRigidBody = vehicle.GetComponent<Rigidbody> ();
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void setVehicleDriveSlip(float driveSlipProgressBar) {
		vehicleController.maxDriveSlip = getRealNumberFromProgressBar (driveSlipProgressBar, MIN_DRIVE_SLIP, MAX_DRIVE_SLIP);
	}

	public float getProgressBarDriveSlip() {
		if (vehicleController != null) {
			return getProgressBarFromRealNumber (vehicleController.maxDriveSlip, MIN_DRIVE_SLIP, MAX_DRIVE_SLIP);
		}
		// With no vehicle set, the slip bar reads 0 while the tc bar below reads 1.
		return 0f;
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void setVehicleTcRatio(float tcRatioProgressBar) {
		vehicleController.tcRatio = getRealNumberFromProgressBar (tcRatioProgressBar, MIN_TC_RATIO, MAX_TC_RATIO);
	}

	public float getProgressBarTcRatio() {
		if (vehicleController != null) {
			return getProgressBarFromRealNumber (vehicleController.tcRatio, MIN_TC_RATIO, MAX_TC_RATIO);
		}
		return 1f;
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	protected override void updateManager () {
		if (vehicle != null && vehicleRigidBody != null) {
			
			// Both the rigidbody's velocity and the selected vehicle's speed must be above
			// minMagnitude. If either is at or below 1, the frame marks the drift as completed.
			if (vehicleRigidBody.velocity.magnitude > minMagnitude && Management.Instance.game.vehicleManagerAdapter.selectedVehicle.speed > minMagnitude) {
				if (Vector3.Angle (vehicle.transform.forward, vehicleRigidBody.velocity) > minAngle) {
					isDrifting = true;
					driftTime += Time.deltaTime;
				} else {
					isDriftCompleted = true;
				}
			} else {
				isDriftCompleted = true;
			}

			if (isDrifting == true && isDriftCompleted == true) {
				// Pays two units per second of driftTime, truncated. A 3.7 s drift gives (int)7.4
				// = 7, or 14 once doubled below.
				driftMoney = (int) (driftTime * 2);
				// Twice the money while DOUBLE_CASH is bought.
				if (Management.Instance.game.storeManager.getStoreItemClassic (StoreData.Classic.DOUBLE_CASH).isBought) {
					driftMoney *= 2;
				}
				driftMoneyEarned += driftMoney;

				if (driftMoney > bestDriftMoney) {
					bestDriftMoney = driftMoney;
				}

				if (driftTime > bestDriftTime) {
					bestDriftTime = driftTime;
				}

				// Only this session's best is compared with the stored record, so this code only
				// ever raises the record.
				if (bestDriftTime > DataCenter.Instance.gameData.bestDriftTime) {
					DataCenter.Instance.gameData.bestDriftTime = bestDriftTime;
				}

				// The same amount goes to driftMoneyEarned, this manager's running total that
				// reset clears, and to totalMoney in the game data.
				DataCenter.Instance.gameData.totalMoney += driftMoney;
				isDrifting = false;
				isDriftCompleted = false;
				// Clearing both flags and the time lets the next drift be measured from zero.
				driftTime = 0;
			}
		}
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	private float getRealNumberFromProgressBar(float progressBarNumber, float minRealNumber, float maxRealNumber) {
		// Maps the bar over the minimum to maximum range: for slip, 0.5 gives 44.5.
		float realNumber = 0;
		// Inputs at or below 0 give the minimum and inputs at or above 1 give the maximum. For the
		// tc ratio, 0.5 gives 0.4 + 0.5 × 0.5 = 0.65.
		if (progressBarNumber == 0 || progressBarNumber < 0) {
			realNumber = minRealNumber;
		} else if (progressBarNumber == 1 || progressBarNumber > 1) {
			realNumber = maxRealNumber;
		} else {
			realNumber = minRealNumber + progressBarNumber * (maxRealNumber - minRealNumber);
		}
		if (realNumber < minRealNumber) {
			realNumber = minRealNumber;
		}
		if (realNumber > maxRealNumber) {
			realNumber = maxRealNumber;
		}
		return realNumber;
	}

	/// <summary>
	/// Inverse map over the minimum to maximum range: slip 44.5 gives (44.5 - 9) / 71 = 0.5.
	/// </summary>
	private float getProgressBarFromRealNumber(float realNumber, float minRealNumber, float maxRealNumber) {
		// Unlike the forward map this is not clamped, so values outside the range give results
		// below 0 or above 1. A slip of 80 gives exactly 1.
		float difference = maxRealNumber - minRealNumber;
		float progressBarNumber = realNumber - minRealNumber;
		return progressBarNumber / difference;
	}
	//-------------------------------------------------------------------------
	#endregion
}

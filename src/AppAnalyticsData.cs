/*
 * Tallies what the player does in two dictionaries, one keyed by the CountsNotPersistent values
 * and one by detector type. Each increase reads the current count and stores it plus one, so a key
 * appears only after its first increase.
 */
using System.Collections.Generic;

/// <summary>
/// Counts what the player does, one count a value.
/// </summary>
public class AppAnalyticsData {

	#region VARIABLES
	public Dictionary<CountsNotPersistent, int> countsNotPersistent = new Dictionary<CountsNotPersistent, int> ();
	public Dictionary<Detectors.DetectorType, int> countsDetector = new Dictionary<Detectors.DetectorType, int> ();

	public enum CountsNotPersistent {
		PAUSE_CLICK,
		HOME_CLICK
	}
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public void increaseCountNotPersistent(CountsNotPersistent count) {
		// TryGetValue leaves value at zero for an unseen key, so the first increase stores 1.
		countsNotPersistent.TryGetValue (count, out int value);
		countsNotPersistent [count] = value + 1;
	}

	public void increaseCountDetector(Detectors.DetectorType detectorType, bool isPersistent) {
		countsDetector.TryGetValue (detectorType, out int value);
		countsDetector [detectorType] = value + 1;
	}
	//-------------------------------------------------------------------------
	#endregion
}

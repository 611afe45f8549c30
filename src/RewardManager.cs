/*
 * Reward manager; GameManager's hooks and log are all it has.
 */
using UnityEngine;

public class RewardManager : GameManager {
}

/*
 * Performance manager with no members beyond GameManager's empty hooks.
 */
using UnityEngine;

public class PerformanceManager : GameManager {
}

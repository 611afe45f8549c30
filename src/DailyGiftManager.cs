/*
 * Daily gift manager with no members beyond GameManager's hooks and log.
 */
using UnityEngine;

public class DailyGiftManager : GameManager {
}

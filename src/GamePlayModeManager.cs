/*
 * Gameplay mode manager; it adds no members to GameManager.
 */
using UnityEngine;

public class GamePlayModeManager : GameManager {
}

/*
 * Camera manager with only GameManager's empty hooks and log helper.
 */
using UnityEngine;

public class CameraManager : GameManager {
}

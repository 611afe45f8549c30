/*
 * Sound manager that adds no members to GameManager's hooks.
 */
using UnityEngine;

public class SoundManager : GameManager {
}

/*
 * Development manager holding nothing beyond what GameManager gives it.
 */
using UnityEngine;

public class DevelopmentManager : GameManager {
}

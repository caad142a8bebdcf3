using UnityEngine;

/// <summary>
/// The player's health; the level fails at HP 0 or below.
/// </summary>
public class DamageManagerS : MonoBehaviour {

	public int HP;
}

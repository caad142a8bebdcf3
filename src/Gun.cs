using UnityEngine;

/// <summary>
/// The player's gun: ClipSize is the reserve, Clip the rounds in the magazine.
/// </summary>
public class Gun : MonoBehaviour {

	public int ClipSize;
	public int Clip;
}

using UnityEngine;

/// <summary>
/// Holds the background music; it plays from the start only if "music" is 1.
/// </summary>
public class SoundController : MonoBehaviour {

	public AudioSource Musix;

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt("music") == 1)
		{
			Musix.Play();
		}
	}
}

using UnityEngine;

/// <summary>
/// Plays the death sound once when the object starts, only if sound is on.
/// </summary>
public class EnemyDieSound : MonoBehaviour {

    // Use this for initialization
    void Start () {

        if (PlayerPrefs.GetInt("sound") == 1)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }

    }
	
	// Update is called once per frame
	void Update () {
	    
	}
}

using UnityEngine;

public class EnemyfireSound : MonoBehaviour {
    /// <summary>
    /// OnEnable runs on every activation, so a reused fire object plays each time.
    /// </summary>
    void OnEnable()
    {
        // A missing "sound" key reads as 0, so sound stays off.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class Sound_Changer : MonoBehaviour {
    public AudioClip[] AudioClips;
	// Use this for initialization
	void Start () {
        // Plays one random clip at start. Needs an AudioSource and a non-empty AudioClips.
        GetComponent<AudioSource>().clip = AudioClips[UnityEngine.Random.Range(0,AudioClips.Length)];
        GetComponent<AudioSource>().Play();
	}
	// Update is called once per frame
	void Update () {
	
	}
}

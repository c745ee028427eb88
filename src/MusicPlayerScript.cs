/*
 * Picks one random clip from MusicArray, plays it at volume 0.4 and restarts it whenever it stops.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicPlayerScript : MonoBehaviour {

	int actual_track;
	public AudioClip[] MusicArray;
	bool firstplay;
	// Use this for initialization
	void Start () {
		this.GetComponent<AudioSource> ().volume = 0.4f;
	}
	// Update is called once per frame
	void Update () {
        if (this.GetComponent<AudioSource>().isPlaying && firstplay == false)
        {
            this.GetComponent<AudioSource>().Pause();
        }
        if(!this.GetComponent<AudioSource>().isPlaying && firstplay)
        {
            this.GetComponent<AudioSource>().Play();
        }
		// On the first frame firstplay is false, so any clip already playing is paused above and a
		// random one starts here. After that only the replay check above acts, always on the same
		// clip.
		if (!this.GetComponent<AudioSource> ().isPlaying && firstplay == false) {
			actual_track = Random.Range(0,MusicArray.Length);
			this.GetComponent<AudioSource>().clip = MusicArray[actual_track];
			this.GetComponent<AudioSource>().Play();
			firstplay = true;
		
		}
	}
}

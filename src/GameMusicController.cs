/*
 * Uses the same change check as GameAudioController, but for this object's AudioSources that do
 * have a MusicPlayerScript. Their names are logged once each time AudioButton.State changes.
 */
using UnityEngine;

public class GameMusicController : MonoBehaviour {
	AudioButtonState ControlVar;
	// Use this for initialization
	void Start () {
		// Seeding NotWorking makes the first call act unless the state is already NotWorking.
		ControlVar=AudioButtonState.NotWorking;
		FixAudioEnabled ();
	}

	private void FixAudioEnabled()
	{
		if (ControlVar != AudioButton.State) {
			if (AudioButton.State == AudioButtonState.Off) {
				
				AudioSource[] Checker = gameObject.GetComponents<AudioSource>();
				foreach(AudioSource Check in Checker )
				{			
				if(Check.gameObject.GetComponent<MusicPlayerScript>()!=null)
				{
				Debug.Log("Music "+Check.name);}
				}
			} else if (AudioButton.State == AudioButtonState.On) {
				AudioSource[] Checker = gameObject.GetComponents<AudioSource>();
				foreach(AudioSource Check in Checker )
				{			
				if(Check.gameObject.GetComponent<MusicPlayerScript>()!=null)
				{
				Debug.Log("Music "+Check.name);}
				}			
			}				
			ControlVar = AudioButton.State;
			
		}
		
	}


	// Update is called once per frame
	void Update () {
		FixAudioEnabled ();
	}
}

/*
 * Checks the static AudioButton.State every frame. When it differs from the last value seen, it
 * logs the name of each AudioSource on this object that has no MusicPlayerScript.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class GameAudioController : MonoBehaviour {
	AudioButtonState ControlVar;

	// Use this for initialization
	void Start () {
		// The first call acts unless AudioButton.State is itself NotWorking.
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
									if(Check.gameObject.GetComponent<MusicPlayerScript>()==null)
									{
										Debug.Log("Audio "+Check.name);}
								}
						} else if (AudioButton.State == AudioButtonState.On) {
								AudioSource[] Checker = gameObject.GetComponents<AudioSource>();
								foreach(AudioSource Check in Checker )
								{	
									if(Check.gameObject.GetComponent<MusicPlayerScript>()==null)
									{
										Debug.Log("Audio "+Check.name);}
								}			
						}				
						// Recording the state makes later frames skip the scan until the state
						// changes again.
						ControlVar = AudioButton.State;

				}

	}
	
	// Update is called once per frame
	void Update () {
		FixAudioEnabled ();
	}
}

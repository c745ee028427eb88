/*
 * Keeps the music on/off setting in a static State shared by every instance and shows the matching
 * On or Off object. Start resets the setting to Off, OnOffSwitch flips it, and Update redraws only
 * when State differs from the last drawn value.
 */
using UnityEngine;

public class MusicAudioButton : MonoBehaviour {

	public static AudioButtonState State= AudioButtonState.Off;
	public GameObject On;
	public GameObject Off;

	public void Start()
	{
		State= AudioButtonState.Off;
		ControlVar = AudioButtonState.NotWorking;
	}

	public void OnOffSwitch()
	{
				// NotWorking is left unchanged; only Off and On swap.
				if (State == AudioButtonState.Off) {
						State = AudioButtonState.On;			
				} else if (State == AudioButtonState.On) {
						State = AudioButtonState.Off;				
				}
	}
		
	AudioButtonState ControlVar=AudioButtonState.NotWorking;
	void Update()
	{
				if (State != ControlVar) {
						switch (State) {
						case AudioButtonState.Off:
						
								On.SetActive (false);
								Off.SetActive (true);						
								break;
						case AudioButtonState.On:
						
								On.SetActive (true);
								Off.SetActive (false);
								break;			
						default:
								break;
						}
			
						ControlVar = State;
				}
	}
}

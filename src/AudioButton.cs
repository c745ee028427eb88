/*
 * Keeps one static on/off audio flag and shows one of two GameObjects to match it. OnOffSwitch
 * flips State between On and Off. Update shows the On or Off object only on frames where State
 * differs from the last value it applied.
 */
using UnityEngine;
public enum AudioButtonState{
	On,
	Off,
	NotWorking
};
public class AudioButton : MonoBehaviour {

   
    public GameObject On;
    public GameObject Off;
    /// <summary>
    /// NotWorking means nothing has been applied yet, so the first Update after Start always shows
    /// the Off object.
    /// </summary>
    private AudioButtonState ControlVar = AudioButtonState.NotWorking;

    public static AudioButtonState State = AudioButtonState.Off;

	// Use this for initialization
	public void Start (){
        State = AudioButtonState.Off;
        ControlVar = AudioButtonState.NotWorking;
	}
	public void OnOffSwitch (){
        if(State == AudioButtonState.Off)State = AudioButtonState.On;
        else if(State == AudioButtonState.On)State = AudioButtonState.Off;
	}
	// Update is called once per frame
	void Update () {
        if(State != ControlVar)
        {
            switch (State)
            {
                case AudioButtonState.Off:
                    {
                        On.SetActive(false);
                        Off.SetActive(true);
                    }
                    break;
                case AudioButtonState.On:
                    {
                        On.SetActive(true);
                        Off.SetActive(false);
                    }
                    break;

            }
            ControlVar = State;
        }
	}
}

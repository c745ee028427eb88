/*
 * Shows Tutorial only while the PrefsIndex key reads 0, which GetInt also returns when the key is
 * absent. It then stores 1 and freezes time, and OpenedTutorialDialogWindow undoes the freeze on a
 * click.
 */
using UnityEngine;

public class OpenedTutorial : MonoBehaviour {
    static int TutorialOpened = 0;
    public string PrefsIndex;
    public GameObject Tutorial;
	// Use this for initialization
	void Start () {
        TutorialOpened = PlayerPrefs.GetInt(PrefsIndex); 
        if(TutorialOpened == 0)
        {
            Instantiate(Tutorial, new Vector3(Camera.main.transform.position.x ,Camera.main.transform.position.y, 10), Quaternion.identity);
            TutorialOpened = 1;
            PlayerPrefs.SetInt(PrefsIndex, TutorialOpened);
            Time.timeScale = 0;
        }
	}
	// Update is called once per frame
	void Update () {
	
	}
}

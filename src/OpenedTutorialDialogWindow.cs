using UnityEngine;

public class OpenedTutorialDialogWindow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
        // Update still runs while timeScale is 0, so a click here resumes the game.
        if(Input.GetMouseButtonDown(0)){
            Time.timeScale = 1;
            Destroy(gameObject);
        }
	}
}

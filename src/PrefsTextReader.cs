/*
 * Shows the PlayerPrefs string stored under PrefName in this object's UI Text at Start, and again
 * whenever Actualize is called.
 */
using UnityEngine;

public class PrefsTextReader : MonoBehaviour {


    public string PrefName;
	// Use this for initialization
	void Start () {
        Actualize();
	}
    public void Actualize()
    {
        GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetString(PrefName);
    }
}

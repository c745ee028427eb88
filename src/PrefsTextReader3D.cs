/*
 * Shows the PlayerPrefs integer stored under PrefName in this object's TextMesh at Start or on
 * Actualize; an absent key shows 0.
 */
using UnityEngine;

public class PrefsTextReader3D : MonoBehaviour {


    public string PrefName;
    // Use this for initialization
    void Start()
    {
        Actualize();
    }
    public void Actualize()
    {
        GetComponent<TextMesh>().text = PlayerPrefs.GetInt(PrefName).ToString();
    }
}

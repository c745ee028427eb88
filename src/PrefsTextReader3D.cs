using UnityEngine;

public class PrefsTextReader3D : MonoBehaviour {


    public string PrefName;
    int n;
    // Use this for initialization
    void Start()
    {
        Actualize();
    }
    /// <summary>
    /// A missing key reads as 0. Call this again after saving.
    /// </summary>
    public void Actualize()
    {
        n = PlayerPrefs.GetInt(PrefName);
		GetComponent<TextMesh>().text = (n).ToString();
    }
}

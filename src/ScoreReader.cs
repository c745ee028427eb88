/*
 * Copies GameScript.Score from the main camera into this UI Text each frame, assigning it only
 * when the text differs.
 */
using UnityEngine;

public class ScoreReader : MonoBehaviour {


    void Update()
    {
        if (GetComponent<UnityEngine.UI.Text>().text != Camera.main.GetComponent<GameScript>().Score.ToString())
        {
            GetComponent<UnityEngine.UI.Text>().text = Camera.main.GetComponent<GameScript>().Score.ToString();
        }
    }
}

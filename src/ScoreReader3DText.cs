/*
 * Copies GameScript.Score from the main camera into this object's TextMesh each frame, writing it
 * only when the shown text differs.
 */
using UnityEngine;

public class ScoreReader3DText : MonoBehaviour {


    void Start()
    {

    }
    void Update()
    {
        if (GetComponent<TextMesh>().text != Camera.main.GetComponent<GameScript>().Score.ToString())
        {
            GetComponent<TextMesh>().text = Camera.main.GetComponent<GameScript>().Score.ToString();
        }
    }
}

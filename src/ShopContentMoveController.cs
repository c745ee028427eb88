/*
 * Slides the shop content horizontally toward the x value in PositionArray that the arrow buttons
 * select.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopContentMoveController : MonoBehaviour {

    int newXposition;
    public float[] PositionArray;
    public Image ArrowLeft, ArrowRight;
    public float Sensivity = 0.5f;
	// Use this for initialization
	void Start () {
        newXposition = 0;
        ArrowLeft.enabled = false;
	}
	// Update is called once per frame
	void Update () {
        // Lerp starts from the target, so each frame leaves only a small share of the distance.
        // With Sensivity 0.5 and a 0.02 second frame, x moving from 0 toward 10 becomes 9.9.
        transform.position = new Vector3(Mathf.Lerp(PositionArray[newXposition],transform.position.x,Sensivity * Time.deltaTime) , transform.position.y, transform.position.z);
	}
    /// <summary>
    /// Steps the index by a, clamps it to the array, and hides any arrow that points past either
    /// end.
    /// </summary>
    public void Arrow(int a)
    {
        newXposition += a;
        if (newXposition <= 0)
        {
            newXposition = 0;
            ArrowLeft.enabled = false;
            ArrowRight.enabled = true;
        }
        else if (newXposition >= PositionArray.Length - 1)
        {
            newXposition = PositionArray.Length-1;
            ArrowLeft.enabled = true;
            ArrowRight.enabled = false;
        }
        else
        {
            ArrowLeft.enabled = true;
            ArrowRight.enabled = true;
        }
    }
}

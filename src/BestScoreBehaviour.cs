using UnityEngine;

public class BestScoreBehaviour : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any left click or tap removes this object.
		if(Input.GetMouseButtonDown(0))
		{
			Destroy(gameObject);
			}
	}
}

using UnityEngine;

public class SortingLayer3DText : MonoBehaviour {
    public int SortingLayer;
	// Use this for initialization
	void Start () {
	// Applied as the sorting order within the current layer, letting this mesh be ordered among
	// sprites.
	GetComponent<MeshRenderer>().sortingOrder = SortingLayer;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

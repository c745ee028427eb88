/*
 * Destroys its GameObject WaitTime seconds after Start, 5 by default, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class DestroyAfterTime : MonoBehaviour {

	public float WaitTime=5.0f;
	// Use this for initialization
	void Start () {
		StartCoroutine (WaitAndDestroy ());
	}

	IEnumerator WaitAndDestroy() {
		
		yield return new WaitForSeconds (WaitTime);
		Destroy(gameObject);
	}
}

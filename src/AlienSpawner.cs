/*
 * Spawns a random prefab from AlienSet at this object's position on a repeating random timer, but
 * only while no NextGlutSpawner or EvilAlien is in the scene. ResetSpawner starts the loop and
 * WaitAndSpawn calls it again after each wait, so something must call ResetSpawner once to begin.
 */
using UnityEngine;
using System.Collections;

public class AlienSpawner : MonoBehaviour {

	public GameObject[] AlienSet;

	public float MinTime=5.0f;
	public float MaxTime=15.0f;
	private float SpawnDelay;
	private int AlienIndex;
	/// <summary>
	/// Static, so every spawner shares one Plane_Script lookup.
	/// </summary>
	private static Plane_Script gamecontroller;

	// Use this for initialization
	void Start () {
		if (gamecontroller == null) {
			gamecontroller = FindObjectOfType<Plane_Script>();				
		}
	}

	IEnumerator WaitAndSpawn() {
		yield return new WaitForSeconds(SpawnDelay);

		if (CheckIfGlutNotExists()) {
			Instantiate (AlienSet[AlienIndex], transform.position, transform.rotation);
		
		}
		ResetSpawner ();
	}

	public void ResetSpawner(){
		if (gamecontroller == null) {
			gamecontroller = FindObjectOfType<Plane_Script>();				
		}

		AlienIndex = Random.Range (0, AlienSet.Length );
		// The delay shrinks as difficulty grows: MinTime 5, MaxTime 15 and a scale of 2.5 give 2
		// to 6 seconds.
		SpawnDelay = Random.Range (MinTime/gamecontroller.GetDifficultScale(), MaxTime/ gamecontroller.GetDifficultScale ());
		// Each call starts another loop, so extra calls make spawns run in parallel.
		StartCoroutine (WaitAndSpawn ());
		}


	private bool CheckIfGlutNotExists(){
		NextGlutSpawner checker = FindObjectOfType<NextGlutSpawner> ();
		EvilAlien checkAlien = FindObjectOfType<EvilAlien> ();
		if (checker == null&& checkAlien==null) {
			return true;
		}
		return false;
	
		}

}

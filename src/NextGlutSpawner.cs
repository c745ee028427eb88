/*
 * Fires Bullet copies from this position at a fixed random interval, but only if a Normal jewel of
 * the current target colour existed at Start.
 */
using UnityEngine;
using System.Collections;

public class NextGlutSpawner : MonoBehaviour {

	public GameObject Bullet;

    static Plane_Script gamecontroller;


	float ShotDelay;

    public float MinTime = 5f;
    public float MaxTime = 15f;

    Transform target;

    // Use this for initialization
    void Start()
    {
        if (gamecontroller == null)
        {
            gamecontroller = GameObject.FindObjectOfType<Plane_Script>();
        }
        // The delay range shrinks with difficulty: MinTime 5 and MaxTime 15 at scale 1.25 give a
        // delay between 4 and 12 seconds.
        ShotDelay = UnityEngine.Random.Range(MinTime/gamecontroller.GetDifficultScale() , MaxTime / gamecontroller.GetDifficultScale());
        Jevel_Script[] jevels = FindObjectsOfType<Jevel_Script>();
        foreach (Jevel_Script jevel in jevels)
        {
            if (jevel.JevellColour == Camera.main.GetComponent<Plane_Script>().BackgroundColorState && jevel.JavelState == JewelState.Normal)
            {
                target = jevel.transform;
                break;
            }
        }
        if (target != null)
        {
            StartCoroutine(WaitAndShoot(ShotDelay));
        }
    }

	
	/// <summary>
	/// Waits, spawns one Bullet, then starts itself again with the same delay, so shots repeat
	/// until this object is destroyed.
	/// </summary>
	IEnumerator WaitAndShoot(float time){
		yield return new WaitForSeconds(time);
		Instantiate (Bullet, transform.position, transform.rotation);
        StartCoroutine(WaitAndShoot(time));
	}
	// Update is called once per frame
	void Update () {
	
	}
}

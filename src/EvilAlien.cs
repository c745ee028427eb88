/*
 * An enemy that flies left for FlyTime seconds, fires one Bullet, then flies right for the same
 * time and removes itself. Clicking it destroys it at once and leaves DeathBody if one is set.
 */
using UnityEngine;

public class EvilAlien : MonoBehaviour {

	public float FlyTime=3;
	private float FlyAwayTime;
	public float FlySpeed=2;
	public GameObject DeathBody;
	public GameObject Bullet;
	private bool Shooted;

	// Use this for initialization
	void Start () {
		// Copied before FlyTime counts down, so the return leg lasts as long as the approach:
		// FlyTime 3 and FlySpeed 2 give 6 units each way.
		FlyAwayTime = FlyTime;
		Shooted = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (!Shooted) {
			transform.Translate (Vector3.left * FlySpeed * Time.deltaTime);
			FlyTime -= Time.deltaTime;
			if (FlyTime <= 0) {
				if (!Shooted) {
					Instantiate (Bullet, transform.position, transform.rotation);
				}
				Shooted = true;
			}
		}else
		{

			transform.Translate (Vector3.right * FlySpeed * Time.deltaTime);
			FlyAwayTime -= Time.deltaTime;
			if (FlyAwayTime <= 0) {
				Destroy (gameObject);	
			}
		}

	}

	void OnMouseDown()
	{
		if (DeathBody != null) {
			Instantiate(DeathBody,transform.position,transform.rotation);
		}
		Destroy (gameObject);
		
		
	}
}

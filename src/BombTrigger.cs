/*
 * Waits until Sasiedzi is assigned. In that frame it plays InstEffect, clears each neighbour's
 * blocker child, sets the neighbour to Tapped with a change time of 5, and destroys itself, so all
 * of this happens once.
 */
using UnityEngine;

[RequireComponent (typeof(BoxCollider2D))]
public class BombTrigger : MonoBehaviour {

	public GameObject InstEffect;
	[HideInInspector]
	public GameObject[] Sasiedzi;



	void Update()
	{
		if (Sasiedzi != null) {
			Instantiate(InstEffect,transform.position,transform.rotation);
			foreach(GameObject nested in Sasiedzi)
			{
				if(nested.transform.childCount>0)
				{
					// Only the first child is removed, after its JevelBlocker CrashEffect is
					// spawned.
					Instantiate(nested.transform.GetChild (0).gameObject.GetComponent<JevelBlocker>().CrashEffect,nested.transform.position,nested.transform.rotation);
					Destroy(nested.transform.GetChild(0).gameObject);
				}
				nested.GetComponent<Jevel_Script>().JavelState=JewelState.Tapped;
				nested.GetComponent<Jevel_Script>().JevelChangeTime=5f;
			}
			Destroy(gameObject);
		}
	}
}

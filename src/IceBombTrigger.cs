/*
 * Freezes the jewels handed to a spawned ice bomb effect. Once Jevel_Script fills Sasiedzi, the
 * next Update plays InstEffect and marks each jewel UnActive for 5 seconds. On each newly frozen
 * jewel it swaps any existing blocker for a FrozeenBlock, then destroys itself.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider2D))]
public class IceBombTrigger : BombTrigger 
{
	void Update()
	{
		if (Sasiedzi != null) 
		{
			Instantiate (InstEffect, transform.position, transform.rotation);
			foreach (GameObject jewel in Sasiedzi)
            {
				bool pukniecie = false;
				
				// Only jewels that are not already UnActive get a new block, so a frozen jewel is
				// never given a second one.
				if (jewel.GetComponent<Jevel_Script>().JavelState != JewelState.UnActive) pukniecie = true;
				jewel.GetComponent<Jevel_Script>().JavelState = JewelState.UnActive;
				jewel.GetComponent<Jevel_Script>().JevelChangeTime = 5.0f;
				if (pukniecie)
				{
					if (jewel.transform.childCount > 0)
					{
						Instantiate(jewel.transform.GetChild(0).gameObject.GetComponent<JevelBlocker>().CrashEffect, jewel.transform.position, jewel.transform.rotation);
						Destroy(jewel.transform.GetChild(0).gameObject);
					}
					GameObject LodBlock = Instantiate(Camera.main.GetComponent<Plane_Script>().FrozeenBlock, jewel.transform.position, jewel.transform.rotation) as GameObject;
                      LodBlock.transform.parent = jewel.transform;
				}
				
				
            }
			Destroy(gameObject);
		}
	}
}

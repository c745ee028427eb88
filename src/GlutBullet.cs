/*
 * A projectile that homes in on a jewel. Start picks its target once and Update flies toward it.
 * On arrival it marks the jewel by parenting the main camera Plane_Script's Glut prefab to it and
 * reports the hit to the camera's GooglePlayAchievmentController.
 */
using UnityEngine;

public class GlutBullet : MonoBehaviour {
	public Transform Target;
	public float FlySpeed=0.3f;

	// Use this for initialization
	void Start () {
		// Takes the first Normal jewel whose colour matches the background colour. If there is
		// none, Target stays null and the bullet removes itself on its first Update.
		Jevel_Script [] TargetSet = FindObjectsOfType<Jevel_Script> ();
		foreach (Jevel_Script Item in TargetSet) {
						if(Item.JevellColour==Camera.main.GetComponent<Plane_Script>().BackgroundColorState && Item.JavelState==JewelState.Normal)
						{
								Target=Item.transform;
								break;
						}
				}
	}
	
	// Update is called once per frame
	void Update () {
				// The bullet also gives up if the target has already become UnActive, for example
				// from another bullet.
				if (Target != null&&Target.GetComponent<Jevel_Script>().JavelState!=JewelState.UnActive) {
						// FlySpeed is in units per second, so 0.3 covers 0.3 units each second.
						transform.position=Vector3.MoveTowards(transform.position,Target.position,FlySpeed*Time.deltaTime);
						if(Vector3.Distance(this.transform.position, Target.position)<0.2f)
						{

							GameObject Glut=Instantiate(	Camera.main.GetComponent<Plane_Script>().Glut,Target.position ,Target.rotation) as GameObject;
							Glut.transform.parent=Target;
							// UnActive keeps later bullets from claiming the same jewel.
							Target.gameObject.GetComponent<Jevel_Script>().JavelState=JewelState.UnActive;
							Camera.main.GetComponent<GooglePlayAchievmentController>().GlutCookiesAdd(1);
							Destroy(gameObject);							
						}
				}
						else
						Destroy (gameObject);

				}
}

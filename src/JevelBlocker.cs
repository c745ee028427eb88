using UnityEngine;
using System.Collections;
[RequireComponent(typeof(BoxCollider2D))]
public class JevelBlocker : MonoBehaviour 
{
	
	private bool Tapped;
	public GameObject CrashEffect;
	public bool IsIceBlock = false;
	private Vector3 StartScale;
	private Vector3 StartGlobalScale;
	
	void Awake ()
	{
		// Scales are captured in Awake as well as Start, because Update may compare them before
		// Start has run.
		StartScale = transform.localScale;
		StartGlobalScale = transform.lossyScale;
	}
	
	// Use this for initialization
	void Start () 
	{
		Tapped = false;
		StartScale = transform.localScale;
		StartGlobalScale = transform.lossyScale;
	}
	
	IEnumerator DestroyAfterTime()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy (gameObject);
	}

	void Update()
	{
		// Holds the block at its original world size while the parent tile's tap or rotate
		// animation changes the parent's scale.
		if (transform.lossyScale != StartGlobalScale)
		{
			// store temp parent
			var tempParent = transform.parent;
			// unparent (world space)
			transform.parent = null;
			// fake a changed scale
			transform.localScale = StartGlobalScale;
			// parent again
			transform.parent = tempParent;
			// parent scale should have recalculated to what is needed to fake the correct sclae
		}
		
	}
	
	/// <summary>
	/// Breaking a block returns its parent tile to Normal, making it tappable again.
	/// </summary>
	void OnMouseDrag()
	{
		Tapped = true;
		Instantiate (CrashEffect, transform.position, transform.rotation);
		transform.parent.gameObject.GetComponent<Jevel_Script> ().JavelState = JewelState.Normal;
		if (IsIceBlock) // PLAYER'S ACHIEVMENTS
		{
			Camera.main.GetComponent<GooglePlayAchievmentController>().DestroyedIceAdd(1);
		}
		Destroy (gameObject);
	}
}

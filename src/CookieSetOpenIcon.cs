/*
 * Hides this object's Image or shows it with one of two sprites, according to State. It touches
 * the Image only on frames where State differs from the last applied value kept in ControlVar.
 */
using UnityEngine;
using UnityEngine.UI;

public class CookieSetOpenIcon : MonoBehaviour {
	public PlusikPtaszek State;
	private PlusikPtaszek ControlVar;
	public Sprite Plusik;
	public Sprite Ptaszek;
	// Use this for initialization
	void Start () {
		State = PlusikPtaszek.Disable;
		// NotControlled never equals the Disable set above, so the first Update hides the Image.
		ControlVar = PlusikPtaszek.NotControlled;
	}
	
	// Update is called once per frame
	void Update () {
		if(State!=ControlVar){
						switch(State)
					{case PlusikPtaszek.Disable:
					
							gameObject.GetComponent<Image>().enabled=false;

							break;
						case PlusikPtaszek.Plusik:
							gameObject.GetComponent<Image>().enabled=true;
							gameObject.GetComponent<Image>().sprite=Plusik;
							break;
							case PlusikPtaszek.Ptaszek:
							gameObject.GetComponent<Image>().enabled=true;
							gameObject.GetComponent<Image>().sprite=Ptaszek;
							break;
							default:
							break;
					}
			
						ControlVar = State;
				}
	}
}

/*
 * Holds one jewel skin: six colour sprites and their tapped variants, a background, a cookie
 * prefab, a price and a display name. SetJevel copies every sprite onto the scene's Plane_Script,
 * sets the sprite of the Background-tagged object, then replaces the cookie display.
 */
using UnityEngine;

public class Jevel_Set : MonoBehaviour {

    public GameObject Ciastek;

	public Sprite SpriteRed;
	public Sprite SpriteGreen;
	public Sprite SpriteBlue;
	public Sprite SpriteGray;
	public Sprite SpriteOrange;
	public Sprite SpriteYellow;

	public Sprite SpriteRedTapped;
	public Sprite SpriteGreenTapped;
	public Sprite SpriteBlueTapped;
	public Sprite SpriteGrayTapped;
	public Sprite SpriteOrangeTapped;
	public Sprite SpriteYellowTapped;

	public Sprite Background;

	public int Price;
	public string Jev_Set_Name;

	public Sprite Cookie_Icon;

	// Use this for initialization
	void Start () {
	
	}
	public void SetJevel(){
		Plane_Script plane = FindObjectOfType<Plane_Script>();

		plane.SpriteBlue				= SpriteBlue;
		plane.SpriteGray				= SpriteGray;
		plane.SpriteGreen				= SpriteGreen;
		plane.SpriteOrange				= SpriteOrange;
		plane.SpriteRed					= SpriteRed;
		plane.SpriteYellow				= SpriteYellow;
		plane.SpriteBlueTapped			= SpriteBlueTapped;
		plane.SpriteGrayTapped			= SpriteGrayTapped;
		plane.SpriteGreenTapped			= SpriteGreenTapped;
		plane.SpriteOrangeTapped		= SpriteOrangeTapped;
		plane.SpriteRedTapped			= SpriteRedTapped;
		plane.SpriteYellowTapped		= SpriteYellowTapped;
		GameObject.FindWithTag ("Background").GetComponent<SpriteRenderer>().sprite = Background;
		PodmienCiastek();
	}
	/// <summary>
	/// Destroys Plane_Script's current CookieShower and instantiates Ciastek at its old position
	/// with this object's rotation. The new instance is stored back, so the next swap replaces it
	/// in turn.
	/// </summary>
	void PodmienCiastek(){
		GameObject g = FindObjectOfType<Plane_Script>().CookieShower;
		Vector3 position = g.transform.position;
		Destroy(g);
		FindObjectOfType<Plane_Script>().CookieShower = Instantiate(Ciastek,position,transform.rotation) as GameObject;
	}

}

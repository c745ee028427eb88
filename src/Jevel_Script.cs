/*
 * Drives one board tile: its colour, its timed re-roll into a new colour or a trap, its blinking
 * and animations, and what a click does. Shared state lives on the main camera, in Plane_Script
 * (sprites, background colour, timing range, difficulty) and GameScript (menu state, score). While
 * the menu is disabled, Update counts JevelChangeTime down and re-rolls the tile when it runs out,
 * then enables the collider in every state but UnActive. OnMouseDown scores a Normal tile that
 * matches the background and penalises one that does not. It also sets off bomb and ice bomb
 * effects, handing them the Sasiedzi array.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public enum ColoursState{
	Blue,
	Gray,
	Green,
	Yellow,
	Red,
	Orange
};
public enum JewelState{
	Normal,
	Tapped,
	UnActive,
	Bomb,
	IceBomb
};
public class Jevel_Script : MonoBehaviour {
	public ColoursState JevellColour;
	private bool ChangeAnimationPlayed;
	private bool TapAnimationPlayed;
	/// <summary>
	/// The alpha applied by ChangeColor. A value of 1 is fully opaque, and the gleam keeps it
	/// between 0.5 and 1.
	/// </summary>
	public float VisibleVar = 1.0f;
	public float GleamStartTime = 0.7f;
	public float GleamSpeed;
	public float JevelChangeTime;
	public float BombChangeTime;
	public float BombChangeTimer;

    public GameObject[] Sasiedzi;
	public JewelState JavelState;
	Vector3 startScale;
	float GleamAngle;
	
	// Use this for initialization
	void Start ()
	{
		ChangeAnimationPlayed = false;
		TapAnimationPlayed = false;
		startScale = transform.localScale;
		JevelChange();
		ChangeColor (VisibleVar);
		// Each tile draws its own period between 0.25 and 0.5 seconds, so bomb tiles blink at
		// different rates. Starting at the negative end shows the colour sprite first.
		BombChangeTimer = UnityEngine.Random.Range (0.25f, 0.5f);
		BombChangeTime = -BombChangeTimer;
	}
	
	// Update is called once per frame
	
	void Update () 
	{
		if (Camera.main.GetComponent<GameScript>().MenuState == UIState.Disable)
		{
			JevelChange();
			JevelBehaviour ();
			// Any Normal tile that matches the background raises ColorFlag. This script only ever
			// sets it to true.
			if (Camera.main.GetComponent<Plane_Script> ().BackgroundColorState == this.JevellColour && JavelState == JewelState.Normal) 
			{
				Camera.main.GetComponent<Plane_Script>().ColorFlag = true;
			}
		}
		else if (JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
		{
			// While a menu is open, only bomb tiles are redrawn, and they keep their current alpha
			// so they go on blinking.
			ChangeColor (gameObject.GetComponent<SpriteRenderer> ().color.a);
		}
	}
	void JevelBehaviour()
	{
		// An UnActive tile loses its collider, so OnMouseDown no longer fires for it, but a frozen
		// block's own collider can still be dragged.
		if (this.JavelState == JewelState.UnActive) 
		{
			if (gameObject.GetComponent <Collider2D> ().enabled == true)
			{
				gameObject.GetComponent <Collider2D> ().enabled = false;
			}
		} 
		else 
		{
			if (gameObject.GetComponent <Collider2D> ().enabled == false) 
			{
				gameObject.GetComponent <Collider2D> ().enabled = true;
			}
		}
	}
	void ChangeColor(float VisibleVar)
	{
		// Every colour case does the same thing: it applies a white tint with the given alpha and
		// uses the tapped sprite only in the Tapped state.
		switch (JevellColour)
		{
		case ColoursState.Blue:
		{
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,VisibleVar);
			if (JavelState == JewelState.Normal || JavelState == JewelState.UnActive || JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteBlue;
			}
			else if (JavelState == JewelState.Tapped) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteBlueTapped;
			}
		}break;
		case ColoursState.Red:
		{
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,VisibleVar);
			if (JavelState == JewelState.Normal || JavelState == JewelState.UnActive || JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteRed;
			}
			else if (JavelState == JewelState.Tapped) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteRedTapped;
			}
		}break;
		case ColoursState.Green:
		{
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,VisibleVar);
			if (JavelState == JewelState.Normal || JavelState == JewelState.UnActive || JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteGreen;
			}
			else if (JavelState == JewelState.Tapped) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteGreenTapped;
			}
		}break;
		case ColoursState.Gray:
		{
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,VisibleVar);
			if (JavelState == JewelState.Normal || JavelState == JewelState.UnActive || JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteGray;
			}
			else if (JavelState == JewelState.Tapped) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteGrayTapped;
			}
		}break;
		case ColoursState.Yellow:
		{
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,VisibleVar);
			if (JavelState == JewelState.Normal || JavelState == JewelState.UnActive || JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteYellow;
			}
			else if (JavelState == JewelState.Tapped) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteYellowTapped;
			}
		}break;
		case ColoursState.Orange:
		{
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f,VisibleVar);
			if (JavelState == JewelState.Normal || JavelState == JewelState.UnActive || JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteOrange;
			}
			else if (JavelState == JewelState.Tapped) 
			{
				this.GetComponent<SpriteRenderer>().sprite = Camera.main.GetComponent<Plane_Script>().SpriteOrangeTapped;
			}
		}break;
		}
		if (JavelState == JewelState.IceBomb || JavelState == JewelState.Bomb) 
		{
			BombChangeTime += Time.deltaTime;
			// Wrapping to the negative bound gives two equal halves. With a period of 0.4, the
			// colour sprite shows for 0.4 s and the bomb sprite for the next 0.4 s.
			if (BombChangeTime > BombChangeTimer)
				BombChangeTime = -(BombChangeTimer);
			if (BombChangeTime > 0)
			{
				if (JavelState == JewelState.IceBomb) 
				{
					this.GetComponent<SpriteRenderer> ().sprite = Camera.main.GetComponent<Plane_Script> ().IceBomb;
				}
				if (JavelState == JewelState.Bomb) 
				{
					this.GetComponent<SpriteRenderer> ().sprite = Camera.main.GetComponent<Plane_Script> ().Bomb;
				}
			}
		}


	}

	int TrapProbability()
	{
		// Divides 25 by the difficulty scale and truncates, so a scale of 1 gives 25 and a scale
		// of 2 gives 12. JevelChange uses the result as a modulus, so it must be at least 1.
		return (int)(25 / Camera.main.GetComponent<Plane_Script> ().GetDifficultScale ());
	}
	
	void JevelChange()
	{
		

		if (JevelChangeTime <= 0.0f)
		{
			VisibleVar = 1.0f;
			// Tapped and trap states revert to Normal here, but UnActive survives the re-roll.
			// Only JevelBlocker's OnMouseDrag sets such a tile back to Normal.
			if (JavelState != JewelState.UnActive)
				JavelState = JewelState.Normal;
			// The float range is cast down to a value from 0 to 8. Values 0 to 5 pick a fixed
			// colour and the rest fall to the background colour, so with a Red background, Red
			// comes up about 3 times in 8.
			switch((int)(UnityEngine.Random.Range(0f, 8f)))
			{
			case 0:
				JevellColour = ColoursState.Blue;
				break;
			case 1:
				JevellColour = ColoursState.Gray; 
				break;
			case 2:
				JevellColour = ColoursState.Green; 
				break;
			case 3: 
				JevellColour = ColoursState.Yellow; 
				break;
			case 4:
				JevellColour = ColoursState.Red; 
				break;
			case 5:
				JevellColour = ColoursState.Orange;
				break;
			default:
				JevellColour = Camera.main.GetComponent<Plane_Script>().BackgroundColorState;
				break;
			}
			JevelChangeTime = UnityEngine.Random.Range(Camera.main.GetComponent<Plane_Script>().MinimalChengeTime, Camera.main.GetComponent<Plane_Script>().MaximalChangeTime);
			// Trap odds come from a value in 0..999 taken modulo TrapProbability. A modulus of 25
			// hits on the 40 multiples of 25, a 4% chance per re-roll of a Normal tile.
			if (JavelState != JewelState.UnActive && JavelState != JewelState.Tapped && (UnityEngine.Random.Range (0, 1000) % TrapProbability () == 0))
			{
				// Checking 0..999 for even or odd splits traps evenly between ice bombs and bombs.
				// Both take the background colour, so they look like a matching tile.
				if ( (UnityEngine.Random.Range (0, 1000) % 2) == 0)
				{
					JavelState = JewelState.IceBomb;
					JevellColour = Camera.main.GetComponent<Plane_Script>().BackgroundColorState;
				}
				else
				{
					JavelState = JewelState.Bomb;
					JevellColour = Camera.main.GetComponent<Plane_Script>().BackgroundColorState;
				}
			}

		} 
		else 
		{
			JevelChangeTime -= Time.deltaTime;
			if (JevelChangeTime < GleamStartTime) 
			{
				// During the last GleamStartTime seconds, the alpha pulses between 0.5 and 1 as
				// the absolute cosine of an angle that advances GleamSpeed radians per second.
				VisibleVar = Mathf.Abs(Mathf.Cos(GleamAngle)) / 2 + 0.5f;
				GleamAngle += GleamSpeed * Time.deltaTime;

				gameObject.GetComponent<Animation> ().Play ("RotayeJewel");
				ChangeAnimationPlayed = true;
			}
			else if (ChangeAnimationPlayed) 
			{
				// Runs once after a re-roll lifts the timer back above GleamStartTime. It resets
				// the rotation, scale and alpha left over from the rotate animation.
				StopAnimation();
				ChangeAnimationPlayed= false;
			}
		}
		ChangeColor (VisibleVar);
	}

	IEnumerator TapAnimationDisableFlag()
	{	
		yield return new WaitForSeconds (gameObject.GetComponent<Animation> ().GetClip ("TapJewel").length);
		TapAnimationPlayed = false;
	}

	public void StopAnimation()
	{
		transform.rotation = Quaternion.identity;
		gameObject.GetComponent<Animation> ().Stop ();
		gameObject.GetComponent<Animation> ().Rewind ();
		transform.localScale = startScale;
		VisibleVar = 1.0f;
	}
	
	void OnMouseDown()
	{
		if (Camera.main.GetComponent<GameScript> ().MenuState == UIState.Disable)
		{
			// Only Normal tiles reach the colour branches. A Tapped tile matches no branch and
			// ignores clicks until its timer re-rolls it.
			if (this.JevellColour == Camera.main.GetComponent<Plane_Script> ().BackgroundColorState && JavelState == JewelState.Normal) 
			{
				// A match adds 2 seconds, extends the streak and counts toward the cookie
				// achievements.
				Camera.main.GetComponent<Plane_Script> ().AddTime (2);
				JavelState = JewelState.Tapped;
				Camera.main.GetComponent<Plane_Script>().n += 1;
				Camera.main.GetComponent<Plane_Script>().seria += 1;
				Camera.main.GetComponent<GameScript>().AddPoints(1);
				Camera.main.GetComponent<Plane_Script> ().PlayTapClick ();
				Instantiate (Camera.main.GetComponent<Plane_Script> ().TappEffect, transform.position, transform.rotation);
				ChangeColor (1.0f);
				Camera.main.GetComponent<GooglePlayAchievmentController>().CookiesAdd(1);
				StopAnimation();
				gameObject.GetComponent<Animation> ().Play ("TapJewel");
				TapAnimationPlayed = true;
				StartCoroutine (TapAnimationDisableFlag ());
			} 
			else if (this.JevellColour != Camera.main.GetComponent<Plane_Script> ().BackgroundColorState && JavelState == JewelState.Normal) 
			{
				ChangeColor (1.0f);
				Camera.main.GetComponent<Plane_Script> ().PlayInCorrectTapClick ();
				StopAnimation();
				gameObject.GetComponent<Animation> ().Play ("TapJewel");
				TapAnimationPlayed = true;
				StartCoroutine (TapAnimationDisableFlag ());
				// A mismatch breaks the streak and costs 2 seconds.
				Camera.main.GetComponent<Plane_Script>().seria = 0;
				Camera.main.GetComponent<Plane_Script> ().AddTime (-2);
				
			} 
			else if (JavelState == JewelState.Bomb)
			{
				GameObject Eksplozja = Instantiate (Camera.main.GetComponent<Plane_Script> ().BombEffect, this.transform.position, Quaternion.identity) as GameObject;
				Camera.main.gameObject.GetComponent<Animation>().Play();
				// The trigger receives this tile's Sasiedzi, and its Length is also what the
				// achievement counter adds, so Sasiedzi must be non-null.
				Eksplozja.GetComponent<BombTrigger> ().Sasiedzi = Sasiedzi;
				Camera.main.GetComponent<GooglePlayAchievmentController>().BombsExplosionAdd(Sasiedzi.Length);
				Camera.main.GetComponent<GooglePlayAchievmentController>().SetLastMistake();
				// Marking the bomb Tapped for 5 seconds stops a second detonation until the tile
				// re-rolls.
				GetComponent<Jevel_Script>().JavelState = JewelState.Tapped;
				GetComponent<Jevel_Script>().JevelChangeTime = 5.0f;
			} 
			else if (this.JavelState == JewelState.IceBomb)
            {
				GameObject Eksplozja = Instantiate (Camera.main.GetComponent<Plane_Script> ().IceBombEffect, this.transform.position, Quaternion.identity) as GameObject;
				// IceBombTrigger freezes the Sasiedzi on its next Update. This tile freezes itself
				// below with its own FrozeenBlock and stays UnActive until that block is dragged
				// away.
				Eksplozja.GetComponent<IceBombTrigger> ().Sasiedzi = Sasiedzi;
				Camera.main.GetComponent<GooglePlayAchievmentController>().IceBombExplosionAdd(Sasiedzi.Length);
				Camera.main.GetComponent<GooglePlayAchievmentController>().SetLastMistake();
				GetComponent<Jevel_Script>().JavelState = JewelState.UnActive;
				GetComponent<Jevel_Script>().JevelChangeTime = 5.0f;
                GameObject LodBlock = Instantiate(Camera.main.GetComponent<Plane_Script>().FrozeenBlock, Eksplozja.transform.position, Eksplozja.transform.rotation) as GameObject;
                LodBlock.transform.parent = this.transform;
            }
		}
	}
}

/*
 * Runs a round: a countdown timer drained at a difficulty-scaled rate, a target colour in
 * BackgroundColorState that jewels are matched against, tap and crash sounds, and score
 * milestones. Each Update in play calls ScoreController, CheckColours, GameUpdate and ChangeColor,
 * then fills every Bar image with the remaining time. A milestone refills the timer, raises
 * difficulty, clears Junk-tagged objects and picks a different target colour. During that change
 * the jewels are locked and the timer is held for four seconds. GameOver runs once the timer
 * reaches zero, and ResetGamePlay restores the round values for a new game.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class Plane_Script : MonoBehaviour {


	/// <summary>
	/// Clip sets for taps and the crash. PlayTapClick and PlayInCorrectTapClick each pick one clip
	/// at random from their array per play.
	/// </summary>
	[System.Serializable]
    public class Buttons
    {
		public AudioClip[] IccorrectTap;
		public AudioClip[] Tap;
		public AudioClip Crash;
    };

    [HideInInspector]
    public int seria,n;
	Vector2 mousePosition;
    [HideInInspector]
	public Sprite SpriteRed,SpriteGreen,SpriteBlue,SpriteGray,SpriteOrange,SpriteYellow, SpriteRedTapped, SpriteGreenTapped, SpriteBlueTapped, SpriteGrayTapped, SpriteOrangeTapped, SpriteYellowTapped;
	public Sprite IceBomb,Bomb;
	public GameObject BombEffect,IceBombEffect;
	public Sprite[] Backgrounds;
	public GameObject Glut,FrozeenBlock,CookieShower;
	public SpriteRenderer ShowCoookie;
	bool ResetFlag;
	float ResetFlagTime;
	public AudioClip ShakeAudio;
	/// <summary>
	/// CrashPlayed keeps the crash sound to one play per round. GameOverScreen stops CheckColours
	/// from recolouring jewels after the round ends.
	/// </summary>
	bool CrashPlayed, GameOverScreen;
	public GameObject[] Graty;
	public GameObject TappEffect;
	public ColoursState BackgroundColorState;
    [HideInInspector]
	public 
		float GameTimer;

	[HideInInspector]
	public
		bool ColorFlag;
	float ColorFlagTime;
	public Buttons ButtonSet = new Buttons();
	public Image[] Bar;
	/// <summary>
	/// Score of the last milestone handled, so a milestone fires once rather than on every frame
	/// the score stays at it.
	/// </summary>
	int LastShake;
	/// <summary>
	/// Seconds left during which the timer does not drain. HideWaitAndShow sets it.
	/// </summary>
	float ProtectTime;
	int GratyIndex;
	// Czas zmiany koloru jewela
    public float MinimalChengeTime = 5;
    public float MaximalChangeTime = 7;
	//Czas gry
    public float GameTime = 10;
	/// <summary>
	/// Timer drain multiplier: 1 at round start, plus 0.25 per milestone, capped at 5 by
	/// AddDifficult.
	/// </summary>
	float GameTimeScale = 1.0f;

	public void ActualizeBackground (){
		GameObject g = GameObject.FindGameObjectWithTag ("Background");
		g.GetComponent<SpriteRenderer> ().sprite = Backgrounds [UnityEngine.Random.Range (0, Backgrounds.Length)];
	}

	void Start () {
		GameTimer = GameTime;
		CrashPlayed = false;
		ActualizeBackground ();
        // Truncating the random float picks one colour case; for example 3.7 becomes 3, which is
        // Orange.
        switch((int)UnityEngine.Random.Range(0.0f, 6.0f))
        {
            case 0: {
				BackgroundColorState = ColoursState.Blue;
            }
                break;

            case 1:
                {
					BackgroundColorState = ColoursState.Gray;
                }
                break;

            case 2:
                {
					BackgroundColorState = ColoursState.Green;
                }
                break;

            case 3:
                {
					BackgroundColorState = ColoursState.Orange;
                }
                break;

            case 4:
                {
					BackgroundColorState = ColoursState.Red;
                }
                break;

            case 5:
                {
					BackgroundColorState = ColoursState.Yellow;
                }
                break;
        }

        ChangeColor();
	}

    /// <summary>
    /// Shows the target colour as the untapped sprite of the current skin, so a skin change made by
    /// Jevel_Set appears on the next call.
    /// </summary>
    void ChangeColor()
    {
        switch (BackgroundColorState)
        {
            case ColoursState.Blue:
			ShowCoookie.sprite = SpriteBlue;
                break;
            case ColoursState.Red:
			ShowCoookie.sprite = SpriteRed;
				break;
            case ColoursState.Green:
			ShowCoookie.sprite = SpriteGreen;
				break;
            case ColoursState.Gray:
			ShowCoookie.sprite = SpriteGray;
				break;
            case ColoursState.Yellow:
			ShowCoookie.sprite = SpriteYellow;
				break;
            case ColoursState.Orange:
			ShowCoookie.sprite = SpriteOrange;
				break;

        }
    }

	void Update () {
        // Game logic runs only in play (Disable), so the menu screens freeze the timer and bar.
        if (GetComponent<GameScript>().MenuState == UIState.Disable)
        {
            ScoreController();
            CheckColours();
            GameUpdate();
            ActualizeBackGroundColor();
			// Fill is the remaining time fraction: 4 seconds left of a GameTime of 10 gives 0.4.
			foreach(Image slider in Bar)
            slider.fillAmount = GameTimer / GameTime;
        }
	}
	public void ActualizeBackGroundColor()
    {
        ChangeColor();
    }


	/// <summary>
	/// Resets the timer, difficulty, milestone tracking and the alien spawner, and picks a new
	/// random target colour. The next Update in play displays that colour.
	/// </summary>
	public void ResetGamePlay(){

		GameOverScreen = false;
		GameTimer = GameTime;
		GameTimeScale = 1.0f;
		CrashPlayed = false;
		LastShake = 0;
		GratyIndex = 0;
        seria = 0;
        ActualizeBackground();
        FindObjectOfType<AlienSpawner>().ResetSpawner();
        switch ((int)UnityEngine.Random.Range(0.0f, 6.0f))
        {
            case 0:
                {
                    BackgroundColorState = ColoursState.Blue;
                }
                break;

            case 1:
                {
                    BackgroundColorState = ColoursState.Gray;
                }
                break;

            case 2:
                {
                    BackgroundColorState = ColoursState.Green;
                }
                break;

            case 3:
                {
                    BackgroundColorState = ColoursState.Orange;
                }
                break;

            case 4:
                {
                    BackgroundColorState = ColoursState.Red;
                }
                break;

            case 5:
                {
                    BackgroundColorState = ColoursState.Yellow;
                }
                break;
        }
	}

	/// <summary>
	/// NextGlutSpawner divides its delay range by this value, so shots come faster as difficulty
	/// rises.
	/// </summary>
	public float GetDifficultScale(){
		return GameTimeScale;
	}

	public void ClearScene(){
		GameObject[] objects = GameObject.FindGameObjectsWithTag ("Junk");
		foreach (GameObject obj in objects) {
			Destroy(obj);
		}
	}



	/// <summary>
	/// Called each frame in play. ProtectTime counts down every frame, and the timer drains only
	/// once ProtectTime is at or below zero. At scale 1.5, a 0.02 second frame removes 0.03
	/// seconds.
	/// </summary>
	public void GameUpdate(){

		ColorFlagTime += Time.deltaTime;
		if (ProtectTime <= 0) {
			GameTimer -= Time.deltaTime * GameTimeScale;
		}
		ProtectTime -= Time.deltaTime;
		if(n == 1){

			ResetFlag = true;
		}	
		if (ResetFlag) {
			ResetFlagTime += Time.deltaTime;		
			if (ResetFlagTime > 0.05f) {
				ResetFlag = false;
				ResetFlagTime = 0;
				n = 0;
			}	
		}
		// Runs on every GameUpdate call while the timer stays at or below zero. CrashPlayed limits
		// the crash sound to one play.
		if (GameTimer <= 0) {
			GameOver();
		}
	}

	public void PlayTapClick(){
		gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonSet.Tap [UnityEngine.Random.Range (0, ButtonSet.Tap.Length)]);
	}

	public void PlayInCorrectTapClick(){

		gameObject.GetComponent<AudioSource> ().PlayOneShot (ButtonSet.IccorrectTap [UnityEngine.Random.Range (0, ButtonSet.IccorrectTap.Length)]);
	}

    /// <summary>
    /// Rerolls until the colour differs from the current one, so the target always changes. It then
    /// locks every jewel for four seconds through HideWaitAndShow.
    /// </summary>
    public void ChangeTappedColour()
    {
        ActualizeBackground();
		ColoursState state = BackgroundColorState;

        do
        {
            switch ((int)UnityEngine.Random.Range(0.0f, 6.0f))
            {
                case 0:
                    {
                        state = ColoursState.Blue;
                    }
                    break;

                case 1:
                    {
						state = ColoursState.Gray;
                    }
                    break;

                case 2:
                    {
						state = ColoursState.Green;
                    }
                    break;

                case 3:
                    {
						state = ColoursState.Orange;
                    }
                    break;

                case 4:
                    {
						state = ColoursState.Red;
                    }
                    break;

                case 5:
                    {
						state = ColoursState.Yellow;
                    }
                    break;
            }
        } while (state == BackgroundColorState);
		BackgroundColorState = state;
        Jevel_Script[] jevels = FindObjectsOfType(typeof(Jevel_Script)) as Jevel_Script[];
        StartCoroutine(HideWaitAndShow(4f,jevels));
    }

	/// <summary>
	/// FindGameObjectWithTag returns a single object, so only one Jewels-tagged object is destroyed
	/// per call.
	/// </summary>
	public void GameOver(){
		GameOverScreen = true;
		Camera.main.GetComponent<GameScript> ().OpenResult ();
		Destroy (GameObject.FindGameObjectWithTag ("Jewels"));
		if (!CrashPlayed) {
			CrashPlayed = true;
			gameObject.GetComponent<AudioSource>().PlayOneShot(ButtonSet.Crash);
		}

	}

	/// <summary>
	/// Clamps the timer to the range 0 through GameTime. With GameTime 10, 9 plus 3 gives 10, and 1
	/// minus 2 gives 0.
	/// </summary>
	public void AddTime (float a){
		GameTimer += a;
		if (GameTimer > GameTime) {

			GameTimer = GameTime;
		}
		if (GameTimer < 0) {
			GameTimer =0;
		}
	}

	/// <summary>
	/// Only the upper bound is enforced: 4.9 plus 0.25 becomes 5.
	/// </summary>
	public void AddDifficult (float a){
		GameTimeScale += a;
		if (GameTimeScale > 5.0f) {
			GameTimeScale = 5.0f;
		}
	}

    /// <summary>
    /// Makes sure a jewel can be matched. If no untapped jewel has the target colour and the round
    /// is still on, a randomly chosen jewel, tapped or not, takes that colour.
    /// </summary>
    public void CheckColours()
    {
		 
		Jevel_Script[] jevels = FindObjectsOfType(typeof(Jevel_Script)) as Jevel_Script[];

		foreach (Jevel_Script jevel in jevels) {
			if(jevel.JevellColour == BackgroundColorState && jevel.JavelState != JewelState.Tapped){
				ColorFlag = true;
			}
		}
		if (!ColorFlag && !GameOverScreen) {
			jevels [UnityEngine.Random.Range (0, jevels.Length)].JevellColour = BackgroundColorState; 
			
		}
		
		
	}
	//KONFIGURACJA!
	//Manipulacja scenami i rozgrywką w zależności od wyniku gracza
	public void ScoreController(){
		// Milestones fire at 50, 100 and 150 points, then at every multiple of 100 from 200. Each
		// one spawns a Graty prefab at (0.5, 0, 0), refills the timer, plays ShakeAudio, clears
		// Junk and changes the target colour. Difficulty rises by 0.25 at each milestone up to 800
		// points, ten steps in all, so the scale reaches 3.5.
		if(Camera.main.GetComponent<GameScript>().GetPoints() ==50 && Camera.main.GetComponent<GameScript>().GetPoints() != LastShake){
			if(GratyIndex <= Graty.Length)Instantiate(Graty[GratyIndex % Graty.Length],new Vector3(0.5f, 0.0f, 0),transform.rotation);
		
            // GratyIndex advances only at the 50-point milestone, so the later milestones reuse
            // one prefab index.
            GratyIndex ++;
			LastShake = Camera.main.GetComponent<GameScript>().GetPoints();
			GameTimer = GameTime;
			gameObject.GetComponent<AudioSource>().PlayOneShot(ShakeAudio);
			AddDifficult(0.25f);
			ClearScene();
			ChangeTappedColour();
		
		}
		if(Camera.main.GetComponent<GameScript>().GetPoints() == 100 && Camera.main.GetComponent<GameScript>().GetPoints() != LastShake){
			Instantiate(Graty[GratyIndex % Graty.Length],new Vector3(0.5f, 0.0f, 0),transform.rotation);
			LastShake = Camera.main.GetComponent<GameScript>().GetPoints();
			GameTimer = GameTime;
			gameObject.GetComponent<AudioSource>().PlayOneShot(ShakeAudio);
			AddDifficult(0.25f);
			ClearScene();
			ChangeTappedColour();
			
		}
		if(Camera.main.GetComponent<GameScript>().GetPoints() ==150 && Camera.main.GetComponent<GameScript>().GetPoints() != LastShake){
			Instantiate(Graty[GratyIndex % Graty.Length],new Vector3(0.5f, 0.0f, 0),transform.rotation);
			LastShake = Camera.main.GetComponent<GameScript>().GetPoints();
			GameTimer = GameTime;
			gameObject.GetComponent<AudioSource>().PlayOneShot(ShakeAudio);
			AddDifficult(0.25f);
			ClearScene();
			ChangeTappedColour();
			
		}
		//Powyżej 100 pkt co 100pkt zmniejszone działanie ścisku

		if(Camera.main.GetComponent<GameScript>().GetPoints() % 100 == 0 && Camera.main.GetComponent<GameScript>().GetPoints() != LastShake && Camera.main.GetComponent<GameScript>().GetPoints() >= 200){
			Instantiate(Graty[GratyIndex % Graty.Length],new Vector3(0.5f, 0.0f, 0),transform.rotation);
			LastShake = Camera.main.GetComponent<GameScript>().GetPoints();
			GameTimer = GameTime;
			gameObject.GetComponent<AudioSource>().PlayOneShot(ShakeAudio);
			if(Camera.main.GetComponent<GameScript>().GetPoints() <= 800)AddDifficult(0.25f);
			ClearScene();
			ChangeTappedColour();
		}
	}
    /// <summary>
    /// Holds the timer for a seconds through ProtectTime and marks each given jewel Tapped with a
    /// JevelChangeTime of 5. After waiting a seconds of scaled time, it sets each jewel back to
    /// Normal with a JevelChangeTime of 0.
    /// </summary>
    public IEnumerator HideWaitAndShow(float a,Jevel_Script[] jevels)
    {
        ProtectTime = a;
        foreach (Jevel_Script jevel in jevels)
        {
            jevel.JavelState = JewelState.Tapped;
            jevel.JevelChangeTime = 5.0f;
        }
        yield return new WaitForSeconds(a);
        foreach (Jevel_Script jevel in jevels)
        {
            jevel.JevelChangeTime = 0.0f;
            jevel.JavelState = JewelState.Normal;
        }
    }
}

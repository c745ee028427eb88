/*
 * Runs the menu and score flow. MenuState selects which panel GameObjects are active, and Update
 * reapplies that choice every frame through UIManager, so button handlers only change MenuState.
 * Score records, diamonds, tutorial flags, the selected world and unlocked worlds are kept in
 * PlayerPrefs. Awake applies the saved world's jewel set before Start loads the rest, and
 * purchases spend diamonds through DoTransaction.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each value has its own case in UIManager that decides which panels are visible.
/// </summary>
public enum UIState{
	Main,
	Disable,
	Result,
	Settings,
	Shop,
	Tutorial,
	ShopTutorial,
	UnlockTutorial,
	Credits
};
public class GameScript : MonoBehaviour {
		/// <summary>
		/// The number of diamonds granted by each AddGifts call.
		/// </summary>
		private const int BonusSize = 500;
		public int ShopTutorialActive;
		public int GameTutorialActive;
		public int UnlockTutorialActive;
		public UIState MenuState;
		/// <summary>
		/// Where BackFromSettings returns to; ShopClick overwrites it with the state the shop was
		/// opened from.
		/// </summary>
		private UIState ShopBackDestiny=UIState.Settings;
		/// <summary>
		/// One flag per entry of Jev_Sets, where 1 means unlocked.
		/// </summary>
		public int[] WorldsUnlocked;
		public int WorldIndex;
		public Text ScoreText;
		public GameObject GameUI;
		public GameObject Main;
		public GameObject Result;
		public GameObject Settings;
		public GameObject Shop;
		public GameObject Tutorial;
		public GameObject ShopTutorial;
		public GameObject UnlockTutorial;
		public GameObject Credits;
		public GameObject JevelSet;
		public Jevel_Set[] Jev_Sets;
		public int DiamondsPoint;
		public Text GameScoreText;
		public Text BestScoreText;
		public Text[] DiamondsTextMesh;
		public int Score;
		public int BestScore;
		public System.DateTime LastActualize;
		public int DeathTimer;
		public GameObject NewBestPrefab;
		public AudioClip ClickCorrect;
		public AudioClip ClickInCorrect;
		/// <summary>
		/// Totals diamonds from AddGifts; UIManager resets it to 0 in every state except Result.
		/// </summary>
		private int DiamBonus;
		public bool GiftBool=true;




	/// <summary>
	/// WorldsUnlocked is sized from Jev_Sets, so Jev_Sets needs at least one entry. Index 0 is
	/// forced to 1 and saved, so the first world is always available.
	/// </summary>
	void Start()
	{
		WorldIndex = PlayerPrefs.GetInt ("WorldIndex");
		DeathTimer = 0;
		UnlockTutorialActive = PlayerPrefs.GetInt ("UnlockTutorialActive");
		GameTutorialActive = PlayerPrefs.GetInt ("GameTutorialActive");
		ShopTutorialActive = PlayerPrefs.GetInt ("ShopTutorialActive");
		BestScore = PlayerPrefs.GetInt ("Best Score");
		DiamondsPoint=PlayerPrefs.GetInt("Diamonds");
		WorldsUnlocked = new int[Jev_Sets.Length];
		for (int i=0; WorldsUnlocked.Length>i; i++) {
			WorldsUnlocked[i]=PlayerPrefs.GetInt("WorldUnlockedArray "+i.ToString());		
		}
		WorldsUnlocked [0] = 1;
		PlayerPrefs.SetInt ("WorldUnlockedArray "+0.ToString(), WorldsUnlocked [0]);

	}
		
	/// <summary>
	/// Awake runs before Start, so the saved world's jewel set is applied first; a saved index
	/// outside Jev_Sets throws here.
	/// </summary>
	void Awake()
	{
		WorldIndex = PlayerPrefs.GetInt ("WorldIndex");
		Jev_Sets [WorldIndex].SetJevel ();
	}
	
	void PlayClickCorrectAudio()
	{
		GetComponent<AudioSource>().PlayOneShot(ClickCorrect);
	
	}
	void PlayClickInCorrectAudio()
	{
		GetComponent<AudioSource>().PlayOneShot(ClickInCorrect);
		
	}


	void Update()
	{

		UIManager ();
	}
public int GetScore()
{
		return Score;
	}

	/// <summary>
	/// The first start only shows the tutorial and marks it seen in PlayerPrefs; later starts begin
	/// a round. The GameTutorialActive field still holds the 0 loaded in Start, which lets
	/// UIManager's Tutorial case show the panel once.
	/// </summary>
	public void StartGameClick()
	{		if (PlayerPrefs.GetInt ("GameTutorialActive") == 0) {
			MenuState = UIState.Tutorial;
			PlayerPrefs.SetInt("GameTutorialActive",1);
				}
				else {
				MenuState= UIState.Disable;
				
				// The board is created only when no jewel exists, so repeated starts don't stack
				// boards.
				if(FindObjectOfType<Jevel_Script>()==null)
				{
				Instantiate(JevelSet);}
				Score=0;
				GetComponent<Plane_Script>().ResetGamePlay();
				PlayClickCorrectAudio();
						}

	} 
	
	public void CreditsClick()
	{
				MenuState = UIState.Credits;
				PlayClickCorrectAudio ();
	}
	
	
	public void ReStartGameClick()
	{
				MenuState= UIState.Disable;
				if(FindObjectOfType<Jevel_Script>()==null)
				Instantiate(JevelSet);
				Score=0;
				GetComponent<Plane_Script>().ResetGamePlay();
				PlayClickCorrectAudio ();

	}
	
	
	public void AEButtton()
	{
				PlayClickCorrectAudio();
				Application.OpenURL ("http://studio.example");
	}
	


	
	
	
	/// <summary>
	/// Shortens large scores with truncating integer division: 23456 becomes 23K and 1500000
	/// becomes 1M, and values from 1000000000 up are shown with B.
	/// </summary>
	private void ActualizeScoreText()
	{
		if (Score < 0) {
			GameScoreText.text="FUCK";		
				}
		else if(Score>=0&&Score<10000)
				
				{
			GameScoreText.text=Score.ToString();
		}
		else if(Score>=10000&&Score<1000000)
		{
			GameScoreText.text=(Score/1000).ToString()+"K";
			Debug.Log("Tysiac");
		}
		else if(Score>=1000000&&Score<1000000000)
		{
			Debug.Log("Milion");
			GameScoreText.text=(Score/1000000).ToString()+"M";
		}
		else
		{
			Debug.Log("Bilion");			
			GameScoreText.text=(Score/1000000000).ToString()+"B";
		}
		
	}
	/// <summary>
	/// Runs every frame. It refreshes every diamond label, then switches the panels on or off for
	/// the current state.
	/// </summary>
	public void UIManager()
	{
				for (int i=0; i<DiamondsTextMesh.Length; i++) {
						DiamondsTextMesh[i].text=DiamondsPoint.ToString();
				}
		 	switch(MenuState)
					{case UIState.Disable:
						ActualizeScoreText();
							
								Main.SetActive(false);
								Result.SetActive(false);
								Settings.SetActive(false);
								Shop.SetActive(false);
								Tutorial.SetActive(false);
								ShopTutorial.SetActive(false);
								GameUI.SetActive(true);
								Credits.SetActive(false);
								DiamBonus=0;
							break;
						case UIState.Main:
						
								Main.SetActive(true);
								Result.SetActive(false);
								Settings.SetActive(false);
								Shop.SetActive(false);
								Tutorial.SetActive(false);
								ShopTutorial.SetActive(false);
								GameUI.SetActive(false);
								Credits.SetActive(false);
								DiamBonus=0;
							break;
						case UIState.Result:
								Main.SetActive(false);
								Result.SetActive(true);
								Settings.SetActive(false);
								Shop.SetActive(false);
								Tutorial.SetActive(false);
								ShopTutorial.SetActive(false);
								GameUI.SetActive(false);
								// This runs every frame while in Result. Once a higher score is
								// copied into BestScore the check fails, so the new-best prefab,
								// save and leaderboard post happen once per record. BestScoreText
								// is set before that copy, so it shows the new best from the next
								// frame on.
								BestScoreText.text=BestScore.ToString();
								Credits.SetActive(false);
								ScoreText.text=Score.ToString();
								
								if(Score>BestScore)
						{
								BestScore=Score;
								Instantiate(NewBestPrefab);
							PlayerPrefs.SetInt("Best Score",Score);
							GetComponent<Google_Play_Games_Menu>().Post_PointsToLeaderBoard(BestScore,"LEADERBOARD_ID_PLACEHOLDER");
				}
							break;
						case UIState.Settings:
								Main.SetActive(false);
								Result.SetActive(false);
								Settings.SetActive(true);
								Shop.SetActive(false);
								Tutorial.SetActive(false);
								ShopTutorial.SetActive(false);
								UnlockTutorial.SetActive(false);
								GameUI.SetActive(false);
								Credits.SetActive(false);
								DiamBonus=0;
							break;
						case UIState.Shop:
								Main.SetActive(false);
								Result.SetActive(false);
								Settings.SetActive(false);
								Shop.SetActive(true);
								Tutorial.SetActive(false);
								ShopTutorial.SetActive(false);
								GameUI.SetActive(false);
								UnlockTutorial.SetActive(false);
								Credits.SetActive(false);
								DiamBonus=0;
							break;
						case UIState.Tutorial:
							// The panels are switched only while the field is 0, and the field
							// becomes 1 at once, so this is done on a single frame and later
							// frames in this state leave the panels as they are.
							if (GameTutorialActive==0) {
								GameTutorialActive=1;
								PlayerPrefs.SetInt("GameTutorialActive",GameTutorialActive);
								Main.SetActive(false);
								Result.SetActive(false);
								Settings.SetActive(false);
								Shop.SetActive(false);
								Tutorial.SetActive(true);
								GameUI.SetActive(false);
								ShopTutorial.SetActive(false);
								Credits.SetActive(false);
								UnlockTutorial.SetActive(false);
								DiamBonus=0;
						}
							break;
						case UIState.ShopTutorial:
								Main.SetActive(false);
								Result.SetActive(false);
								Settings.SetActive(false);
								Shop.SetActive(false);
								Tutorial.SetActive(false);
								GameUI.SetActive(false);
								ShopTutorial.SetActive(true);
								UnlockTutorial.SetActive(false);
								Credits.SetActive(false);
								ShopTutorialActive=1;
								DiamBonus=0;
							PlayerPrefs.SetInt("ShopTutorialActive",ShopTutorialActive);
							break;
						case UIState.UnlockTutorial:
								Main.SetActive(false);
								Result.SetActive(false);
								Settings.SetActive(false);
								Shop.SetActive(false);
								Tutorial.SetActive(false);
								GameUI.SetActive(false);
								ShopTutorial.SetActive(false);
								UnlockTutorial.SetActive(true);
								Credits.SetActive(false);
								UnlockTutorialActive=1;
								DiamBonus=0;
							PlayerPrefs.SetInt("UnlockTutorialActive",UnlockTutorialActive);
							break;
						case UIState.Credits:
								Main.SetActive(false);
								Result.SetActive(false);
								Settings.SetActive(false);
								Shop.SetActive(false);
								Tutorial.SetActive(false);
								GameUI.SetActive(false);
								ShopTutorial.SetActive(false);
								UnlockTutorial.SetActive(false);
								Credits.SetActive(true);
								UnlockTutorialActive=1;
								DiamBonus=0;
							PlayerPrefs.SetInt("UnlockTutorialActive",UnlockTutorialActive);
							break;

					}
	} 
	public void DisableUI()
	{
				MenuState = UIState.Disable;
	}
	/// <summary>
	/// Returns to the state saved by ShopClick, or to Settings if the shop was never opened. For
	/// example, going from Result to Shop and then back lands on Result.
	/// </summary>
	public void BackFromSettings()
	{
				MenuState = ShopBackDestiny;
				PlayClickCorrectAudio ();
	}
	public void ShopClick()
	{
				ShopBackDestiny = MenuState;
				this.MenuState = UIState.Shop;
				PlayClickCorrectAudio();
		 
	}
	public void SettingssClick()
	{
				MenuState = UIState.Settings;
				PlayClickCorrectAudio ();
			
	}
	/// <summary>
	/// Calls the AudioButton's switch first and reads the state afterwards. It then sets every
	/// AudioSource without a MusicPlayerScript to the given volume when the state is Off, and to 0
	/// otherwise.
	/// </summary>
	public void SetAudioLevel( float volume){

			AudioSource[] SpeakersEmitters = FindObjectsOfType<AudioSource>();
			AudioButton Obj = FindObjectOfType<AudioButton>();
			Obj.OnOffSwitch();
			foreach(AudioSource AudioFor in SpeakersEmitters)
			{	Debug.Log(AudioFor.gameObject.name+" : : "+(AudioFor.gameObject.GetComponent<MusicPlayerScript>()==null));
				if(AudioFor.gameObject.GetComponent<MusicPlayerScript>()==null)
				{
					if(AudioButton.State==AudioButtonState.Off)
						AudioFor.volume=volume;
					else
						AudioFor.volume=0.0f;
				}
			}
		PlayClickCorrectAudio();
	}
	/// <summary>
	/// Flips MusicAudioButton between Off and On, then sets both music players' sources from the
	/// new state: the given volume for Off, 0 for On.
	/// </summary>
	public void SetAudioMusicLevel( float volume){
		
		AudioSource[] SpeakersEmitters = FindObjectsOfType<AudioSource>();
		MusicAudioButton Obj = FindObjectOfType<MusicAudioButton>();
		Obj.OnOffSwitch();
		MusicController Controller = FindObjectOfType<MusicController>();
		if (MusicAudioButton.State == AudioButtonState.Off) {
						
						Controller.MenuMusicController.GetComponent<AudioSource> ().volume = volume;
						Controller.GameMusicController.GetComponent<AudioSource> ().volume = volume;
				} else {
						Controller.MenuMusicController.GetComponent<AudioSource> ().volume = 0.0f;
						Controller.GameMusicController.GetComponent<AudioSource> ().volume = 0.0f;
			}
		PlayClickCorrectAudio();
	}
	/// <summary>
	/// Removes the first object tagged Jewels, builds a new board from JevelSet and applies that
	/// world's jewels; the removal takes effect at the end of the frame.
	/// </summary>
	public void ActualizeWorld(int index)
	{


		Destroy(GameObject.FindWithTag ("Jewels"));
		Instantiate(JevelSet);
		Jev_Sets [index].SetJevel ();

		
	}
	/// <summary>
	/// A locked world is bought if DoTransaction succeeds, but it is not selected. Only a call on
	/// an unlocked world selects it, saves it and rebuilds the board, so buying and then switching
	/// takes two calls.
	/// </summary>
	public void UnlockWorld(int index)
	{
			if(WorldsUnlocked[index]==0)
			{
				if(DoTransaction(Jev_Sets[index].Price))
				{
			
				WorldsUnlocked[index]=1;
				PlayerPrefs.SetInt("WorldUnlockedArray "+index.ToString(), 1);}
			}
			else{
				WorldIndex=index;
				PlayerPrefs.SetInt("WorldIndex",index);
				ActualizeWorld(index);
				}

			}
	/// <summary>
	/// Also adds the round's Score to the saved diamonds. AddDiamonds adds the same amount, so each
	/// of these calls adds it again.
	/// </summary>
	public void OpenResult()
	{
		MenuState = UIState.Result;
		DiamondsPoint += Score;
		PlayerPrefs.SetInt("Diamonds", DiamondsPoint);
			}

	public void BackToMainClick()
	{
				MenuState = UIState.Main;
				PlayClickCorrectAudio();
				}
	public void AddDiamonds()
	{
		DiamondsPoint+=Score;
		PlayerPrefs.SetInt("Diamonds",DiamondsPoint);
	}
	public void AddGifts()
	{
		DiamondsPoint+=BonusSize;
		PlayerPrefs.SetInt("Diamonds",DiamondsPoint);
		DiamBonus += BonusSize;
		}
public void LikeButton()
	{
		Application.OpenURL ("https://www.facebook.com/ExamplePage/?ref=ts&fref=ts");
	}
	/// <summary>
	/// A negative n can push Score below zero; ActualizeScoreText has a separate branch for that.
	/// </summary>
	public void AddPoints(int n)
	{
		Score += n;
	}
	public int GetPoints(){
		return Score;
	}
	public void SetBarState()
	{}

	/// <summary>
	/// Spends Cost only if the balance covers it. With 500 diamonds, a cost of 300 leaves 200 and
	/// returns true, while a cost of 600 returns false and changes nothing.
	/// </summary>
	public bool DoTransaction(int Cost)
	{
		if (Cost <= DiamondsPoint) {
						DiamondsPoint -= Cost;
						PlayerPrefs.SetInt("Diamonds",DiamondsPoint);
			return true;			
				}
		return false;
	}


	}

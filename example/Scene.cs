// The game's scene, made of the project's own classes with the fields filled as the Unity editor
// would fill them, and the prefabs it instantiates. Sprites and clips are blank placeholders named
// for what they show.
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Order and spelling matter: each name is joined into the Jevel_Set field names (SpriteRed,
	/// SpriteRedTapped and so on) and into the sprite names (Set 1 Red, Set 1 Red tapped) in the
	/// loop that fills Jev_Sets.
	/// </summary>
	static readonly string[] Colours = { "Red", "Green", "Blue", "Gray", "Orange", "Yellow" };

	/// <summary>
	/// A new GameObject stands outside the scene, and a parent that is outside the scene keeps it
	/// there. So the AddComponent and SetActive calls below awaken nothing, and Awake waits until
	/// Engine.Load takes the roots at the end of Open.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}
	static Sprite Art(string name) { return new Sprite { name = name }; }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	/// <summary>
	/// show lists the renderer as sprite="name", so the sprite names given here are what the text
	/// output shows.
	/// </summary>
	static GameObject Drawn(string name, string sprite, GameObject parent = null, string tag = "Untagged")
	{
		var g = Make(name, parent, tag);
		g.AddComponent<SpriteRenderer>().sprite = Art(sprite);
		return g;
	}
	/// <summary>
	/// A prefab with no parent, tagged Junk, whose sprite has the object's own name and whose
	/// DestroyAfterTime gets the lifetime in seconds. It is never passed to Engine.Load, so only
	/// copies made by Instantiate awaken and update.
	/// </summary>
	static GameObject Effect(string name, float seconds)
	{
		var g = Drawn(name, name, null, "Junk");
		g.AddComponent<DestroyAfterTime>().WaitTime = seconds;
		return g;
	}
	static Text Label(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<Text>();
	}
	static Image Picture(string name, string sprite, GameObject parent)
	{
		var image = Make(name, parent).AddComponent<Image>();
		image.sprite = Art(sprite);
		return image;
	}
	/// <summary>
	/// Only the panel named Main starts active. Inactive panels and everything under them are left
	/// out of show and skipped by Awake at Engine.Load; their behaviours get Awake when
	/// SetActive(true) makes them active in the scene.
	/// </summary>
	static GameObject Panel(string name, GameObject canvas)
	{
		var g = Make(name, canvas);
		g.SetActive(name == "Main");
		return g;
	}

	/// <summary>Builds the scene, loads it and runs its first frame: the game opens.</summary>
	public static void Open()
	{
		// GameScript, Plane_Script and the other game components all sit on this one object,
		// tagged MainCamera so that Camera.main finds it.
		var camera = Make("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		// Shake is set as the default clip, not added with AddClip, so Play() gives true but
		// Play("Shake") gives false in the stub Animation.
		camera.AddComponent<Animation>().clip = new AnimationClip { name = "Shake", length = 0.5f };
		var game = camera.AddComponent<GameScript>();
		var plane = camera.AddComponent<Plane_Script>();
		camera.AddComponent<GooglePlayAchievmentController>();
		camera.AddComponent<Google_Play_Games_Menu>();
		camera.AddComponent<GameAudioController>();

		var background = Drawn("Background", "Background 1", null, "Background");
		plane.ShowCoookie = Drawn("ShowCookie", "ShowCookie").GetComponent<SpriteRenderer>();
		plane.CookieShower = Drawn("CookieShower", "Cookies");
		plane.Backgrounds = new[] { Art("Background 1"), Art("Background 2"), Art("Background 3") };
		plane.Bomb = Art("Bomb");
		plane.IceBomb = Art("IceBomb");
		plane.ShakeAudio = Clip("shake");
		plane.ButtonSet.Tap = new[] { Clip("tap 1"), Clip("tap 2") };
		plane.ButtonSet.IccorrectTap = new[] { Clip("wrong tap") };
		plane.ButtonSet.Crash = Clip("crash");
		plane.TappEffect = Effect("TapEffect", 0.5f);
		plane.Graty = new[] { Drawn("Graty", "Graty") };
		plane.Graty[0].AddComponent<DestroyAfterTime>().WaitTime = 2;

		var explosion = Effect("Explosion", 1);
		explosion.AddComponent<AudioSource>();
		explosion.AddComponent<Sound_Changer>().AudioClips = new[] { Clip("explosion 1"), Clip("explosion 2") };
		// BombEffect and IceBombEffect have no sprite, only a collider and a trigger that holds an
		// explosion prefab. Engine.Clone keeps that reference pointing at the prefab, because it
		// lies outside the copied tree.
		plane.BombEffect = Make("BombEffect", null, "Junk");
		plane.BombEffect.AddComponent<BoxCollider2D>();
		plane.BombEffect.AddComponent<BombTrigger>().InstEffect = explosion;
		plane.IceBombEffect = Make("IceBombEffect", null, "Junk");
		plane.IceBombEffect.AddComponent<BoxCollider2D>();
		plane.IceBombEffect.AddComponent<IceBombTrigger>().InstEffect = Effect("IceExplosion", 1);
		// Both blocks come from Block below; only the Ice block has IsIceBlock set.
		plane.FrozeenBlock = Block("Ice", "IceCrash");
		plane.FrozeenBlock.GetComponent<JevelBlocker>().IsIceBlock = true;
		plane.Glut = Block("Glut", "GlutCrash");

		// The board: Tile0 … Tile8, 3 × 3, row by row; Sasiedzi are left, right, above and below.
		var board = Make("Board", null, "Jewels");
		var tiles = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			tiles[i] = Make("Tile" + i, board);
			// Columns run left to right and rows top to bottom, 1.2 apart around the origin: Tile0
			// sits at (-1.2, 1.2), Tile4 at (0, 0) and Tile8 at (1.2, -1.2).
			tiles[i].transform.position = new Vector3((i % 3 - 1) * 1.2f, (1 - i / 3) * 1.2f, 0);
			tiles[i].AddComponent<SpriteRenderer>();
			tiles[i].AddComponent<BoxCollider2D>();
			// The clips are added by name only and clip stays unset, so Play("TapJewel") gives
			// true while Play() without a name gives false.
			var animation = tiles[i].AddComponent<Animation>();
			animation.AddClip(new AnimationClip { name = "RotayeJewel", length = 0.7f }, "RotayeJewel");
			animation.AddClip(new AnimationClip { name = "TapJewel", length = 0.3f }, "TapJewel");
			tiles[i].AddComponent<Jevel_Script>().GleamSpeed = 10;
		}
		// Tile4 gets Tile3, Tile5, Tile1 and Tile7 in that order. The corner Tile0 gets only Tile1
		// and Tile3, and the edge Tile1 gets Tile0, Tile2 and Tile4.
		for (int i = 0; i < 9; i++)
		{
			var near = new System.Collections.Generic.List<GameObject>();
			if (i % 3 > 0) near.Add(tiles[i - 1]);
			if (i % 3 < 2) near.Add(tiles[i + 1]);
			if (i > 2) near.Add(tiles[i - 3]);
			if (i < 6) near.Add(tiles[i + 3]);
			tiles[i].GetComponent<Jevel_Script>().Sasiedzi = near.ToArray();
		}
		// The board is not among the roots passed to Engine.Load, so it stays a prefab. tap and
		// show reach its tiles only in a copy made by Instantiate, whose root is named
		// Board(Clone) while the tiles keep the names Tile0 to Tile8.
		game.JevelSet = board;

		var sets = Make("CookieSets");
		game.Jev_Sets = new Jevel_Set[2];
		for (int i = 0; i < 2; i++)
		{
			string name = "Set " + (i + 1);
			// Set 1 costs 0 and Set 2 costs 300. Each set's CookieShower has no parent, so it
			// stays outside the scene too.
			var set = game.Jev_Sets[i] = Make(name, sets).AddComponent<Jevel_Set>();
			foreach (var colour in Colours)
			{
				// GetField gives null when Jevel_Set has no public field of that name, and
				// SetValue on null then throws, so every colour must match a field.
				typeof(Jevel_Set).GetField("Sprite" + colour).SetValue(set, Art(name + " " + colour));
				typeof(Jevel_Set).GetField("Sprite" + colour + "Tapped").SetValue(set, Art(name + " " + colour + " tapped"));
			}
			set.Background = Art(name + " Background");
			set.Cookie_Icon = Art(name + " Icon");
			set.Price = i * 300;
			set.Jev_Set_Name = name;
			set.Ciastek = Drawn(name + " CookieShower", name + " Cookies");
		}

		var spawner = Make("AlienSpawner");
		spawner.transform.position = new Vector3(4, 2.5f, 0);
		// Alien and GlutCannon both reference this one GlutBullet prefab. A clone of either still
		// points at it, since Engine.Clone remaps only references inside the copied tree.
		var bullet = Drawn("GlutBullet", "GlutBullet", null, "Junk");
		bullet.AddComponent<GlutBullet>().FlySpeed = 4;
		var alien = Drawn("Alien", "Alien", null, "Junk");
		alien.AddComponent<BoxCollider2D>();
		var evil = alien.AddComponent<EvilAlien>();
		evil.Bullet = bullet;
		evil.DeathBody = Effect("AlienBody", 2);
		var cannon = Drawn("GlutCannon", "GlutCannon", null, "Junk");
		cannon.AddComponent<NextGlutSpawner>().Bullet = bullet;
		cannon.AddComponent<DestroyAfterTime>().WaitTime = 20;
		// AlienSet holds two prefabs, the alien and the cannon; the cannon's DestroyAfterTime is
		// 20 seconds.
		spawner.AddComponent<AlienSpawner>().AlienSet = new[] { alien, cannon };

		// MenuMusic and GameMusic are children of this one root. Each has its own AudioSource and
		// two clips named after it, for example MenuMusic 1 and MenuMusic 2.
		var music = Make("MusicController");
		var musicController = music.AddComponent<MusicController>();
		musicController.MenuMusicController = Music("MenuMusic", music);
		musicController.GameMusicController = Music("GameMusic", music);

		var canvas = Make("Canvas");
		game.Main = Panel("Main", canvas);
		var best = Make("BestScore3D", game.Main);
		best.AddComponent<TextMesh>();
		best.AddComponent<MeshRenderer>();
		// PrefName values are PlayerPrefs keys. The stub PlayerPrefs reads them from the file that
		// Engine.Load reloads, and a missing key gives 0 or an empty string.
		best.AddComponent<PrefsTextReader3D>().PrefName = "Best Score";
		best.AddComponent<SortingLayer3DText>().SortingLayer = 5;
		var playerName = Label("PlayerName", game.Main);
		playerName.gameObject.AddComponent<PrefsTextReader>().PrefName = "PlayerName";

		game.GameUI = Panel("GameUI", canvas);
		game.GameScoreText = Label("GameScore", game.GameUI);
		plane.Bar = new[] { Picture("Bar", "Bar", game.GameUI) };
		Label("Score", game.GameUI).gameObject.AddComponent<ScoreReader>();
		var score3D = Make("Score3D", game.GameUI);
		score3D.AddComponent<TextMesh>();
		score3D.AddComponent<ScoreReader3DText>();
		var hint = Make("Hint", game.GameUI).AddComponent<OpenedTutorial>();
		hint.PrefsIndex = "GameHint";
		// HintDialog has no parent, so it is a prefab outside the scene, unlike the Hint object
		// that refers to it.
		hint.Tutorial = Drawn("HintDialog", "Hint");
		hint.Tutorial.AddComponent<OpenedTutorialDialogWindow>();

		game.Result = Panel("Result", canvas);
		game.ScoreText = Label("ScoreText", game.Result);
		game.BestScoreText = Label("BestScoreText", game.Result);
		game.NewBestPrefab = Drawn("NewBest", "NewBest");
		game.NewBestPrefab.AddComponent<BestScoreBehaviour>();

		game.Settings = Panel("Settings", canvas);
		var sound = Make("Sound", game.Settings).AddComponent<AudioButton>();
		sound.On = Picture("On", "Sound on", sound.gameObject).gameObject;
		sound.Off = Picture("Off", "Sound off", sound.gameObject).gameObject;
		var musicButton = Make("Music", game.Settings).AddComponent<MusicAudioButton>();
		musicButton.On = Picture("On", "Music on", musicButton.gameObject).gameObject;
		musicButton.Off = Picture("Off", "Music off", musicButton.gameObject).gameObject;

		game.Shop = Panel("Shop", canvas);
		var content = Make("Content", game.Shop).AddComponent<ShopContentMoveController>();
		// The two values are the negatives of the x positions, 0 and 6, that the two ShopButtons
		// get below.
		content.PositionArray = new[] { 0f, -6f };
		content.ArrowLeft = Picture("ArrowLeft", "Arrow left", game.Shop);
		content.ArrowRight = Picture("ArrowRight", "Arrow right", game.Shop);
		for (int i = 0; i < 2; i++)
		{
			var entry = Make("ShopButton" + (i + 1), content.gameObject).AddComponent<ShopButton>();
			entry.transform.position = new Vector3(6 * i, 0, 0);
			// UnlockVar takes 0 and 1, the same indices as Jev_Sets.
			entry.UnlockVar = i;
			entry.Name = Label("Name", entry.gameObject);
			entry.Price = Label("Price", entry.gameObject);
			entry.BuyIcon = Picture("BuyIcon", "Diamond", entry.gameObject).gameObject;
			entry.OpenIcon = Picture("OpenIcon", "Plus", entry.gameObject).gameObject.AddComponent<CookieSetOpenIcon>();
			entry.OpenIcon.Plusik = Art("Plus");
			entry.OpenIcon.Ptaszek = Art("Tick");
		}

		game.Tutorial = Panel("Tutorial", canvas);
		var pages = Make("Pages", game.Tutorial).AddComponent<TutorialsController>();
		pages.TutorialArray = new[] { Picture("Page1", "Tutorial 1", pages.gameObject).gameObject, Picture("Page2", "Tutorial 2", pages.gameObject).gameObject, Picture("Page3", "Tutorial 3", pages.gameObject).gameObject };
		game.ShopTutorial = Panel("ShopTutorial", canvas);
		game.UnlockTutorial = Panel("UnlockTutorial", canvas);
		game.Credits = Panel("Credits", canvas);
		// Both labels are named Diamonds. GameObject.Find("Diamonds") gives the first active one
		// in depth-first order, which is the one under Main while Main is active.
		game.DiamondsTextMesh = new[] { Label("Diamonds", game.Main), Label("Diamonds", game.Shop) };
		game.ClickCorrect = Clip("click");
		game.ClickInCorrect = Clip("wrong click");

		// Only these eight roots enter the scene; everything made above without a parent stays a
		// prefab. Load rereads PlayerPrefs, sets Time.timeScale to 1 and clears Social.Active
		// before awakening the roots. The Step then runs Start and the first Update of each
		// behaviour on an active object.
		Engine.Load(camera, background, plane.ShowCoookie.gameObject, plane.CookieShower, sets, spawner, music, canvas);
		Engine.Step();
	}

	/// <summary>
	/// A prefab with a collider and a JevelBlocker whose CrashEffect is a half-second effect named
	/// for the crash.
	/// </summary>
	static GameObject Block(string name, string crash)
	{
		var block = Drawn(name, name);
		block.AddComponent<BoxCollider2D>();
		block.AddComponent<JevelBlocker>().CrashEffect = Effect(crash, 0.5f);
		return block;
	}

	static GameObject Music(string name, GameObject parent)
	{
		var g = Make(name, parent);
		g.AddComponent<AudioSource>();
		g.AddComponent<MusicPlayerScript>().MusicArray = new[] { Clip(name + " 1"), Clip(name + " 2") };
		g.AddComponent<GameMusicController>();
		return g;
	}
}

using UnityEngine;

public enum MusicType{
	Menu,
	Game
};
/// <summary>
/// Activates either the menu or the game music object from GameScript.MenuState, switching only
/// when that state changes.
/// </summary>
public class MusicController : MonoBehaviour {


    public GameObject MenuMusicController;
    public GameObject GameMusicController;

    public MusicType MusicState;
    private MusicType TypeController;

    /// <summary>
    /// Static, so it is looked up once and shared by every instance.
    /// </summary>
    static private GameScript ApplicationController;
	// Use this for initialization
	void Start () {
        MusicState = MusicType.Menu;
        // TypeController starts at Game. A first frame outside play (Disable) switches to menu
        // music, while a first frame in play leaves both objects as placed.
        TypeController = MusicType.Game;
        if(ApplicationController == null)
        {
            ApplicationController = FindObjectOfType<GameScript>();
        }
	}
	
	// Update is called once per frame
	void Update () {
        // TypeSetter runs first so ObjectController acts on this frame's state.
        TypeSetter();
        ObjectController();
	}
    void ObjectController()
    {
        if(MusicState != TypeController)
        {
            switch (MusicState)
            {
                case MusicType.Menu:
                    {
                        MenuMusicController.SetActive(true);
                        GameMusicController.SetActive(false);
                    }
                    break;
                case MusicType.Game:
                    {
                        MenuMusicController.SetActive(false);
                        GameMusicController.SetActive(true);
                    }
                    break;

            }
            TypeController = MusicState;
        }
    }

    void TypeSetter()
    {
        if (ApplicationController.MenuState == UIState.Disable)
        {
            MusicState = MusicType.Game;
        }
        else
        {
            MusicState = MusicType.Menu;
        }
    }
}

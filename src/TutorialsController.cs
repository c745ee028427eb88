/*
 * Shows one page of TutorialArray at a time. TutorialClick advances the index and, on the last
 * page, starts the game through GameScript.StartGameClick.
 */
using UnityEngine;

public class TutorialsController : MonoBehaviour {


    public int TutorialIndex, ChangeController = -1;

    public GameObject[] TutorialArray;
	// Use this for initialization
	void Start () {
        TutorialIndex = 0;
        // -1 matches no index, so the first Update always applies visibility.
        ChangeController = -1;
        for(int i = 0;i < TutorialArray.Length;i ++){
            TutorialArray[i].SetActive(false);
        }
	}
	// Update is called once per frame
	void Update () {
        // Reapplies visibility only after the index changes, activating page TutorialIndex and
        // hiding the rest. With three pages, the third click starts the game.
        if(TutorialIndex != ChangeController){
            for (int i = 0; i < TutorialArray.Length; i++)
            {
                if (TutorialIndex == i)
                {
                    TutorialArray[i].SetActive(true);
                }
                else
                {
                    TutorialArray[i].SetActive(false);
                }
                ChangeController = TutorialIndex;
            }


        }
	}
    public void TutorialClick()
    {
        if (TutorialIndex < TutorialArray.Length - 1)
        {
            TutorialIndex++;
        }
        else
        {
            Camera.main.GetComponent<GameScript>().StartGameClick();
        }
    }
}

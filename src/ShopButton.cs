/*
 * Shows one shop entry for the skin at index UnlockVar of GameScript's Jev_Sets and
 * WorldsUnlocked. Each frame it sets OpenIcon to Ptaszek when that set is unlocked and is the
 * current WorldIndex, to Plusik when it is unlocked but not selected, and to Disable when it is
 * locked. A locked set also shows its price and BuyIcon, and the name is always shown.
 */
using UnityEngine;
using UnityEngine.UI;

public enum PlusikPtaszek
{
    Disable = 0,
    Ptaszek = 1,
    Plusik = 2,
    NotControlled = 3
};
public class ShopButton : MonoBehaviour {

    public GameObject BuyIcon;
    public Text Name, Price;
    public int UnlockVar;
    /// <summary>
    /// Shared by all buttons; the first Start to run finds it.
    /// </summary>
    public static GameScript GScript;
    public CookieSetOpenIcon OpenIcon;

	// Use this for initialization
	void Start () {
        if (GScript == null)
        {
            GScript = FindObjectOfType<GameScript>();
        }
	
	}
	

	// Update is called once per frame
	void Update () {
        if (GScript.WorldIndex == UnlockVar && GScript.WorldsUnlocked[UnlockVar] != 0)
        {
            OpenIcon.State = PlusikPtaszek.Ptaszek;
        }
        else if (GScript.WorldsUnlocked[UnlockVar] != 0)
        {
            OpenIcon.State = PlusikPtaszek.Plusik;
        }
        else
        {
            OpenIcon.State = PlusikPtaszek.Disable;
        }
        if (GScript.WorldsUnlocked[UnlockVar] != 0)
        {
            Price.gameObject.SetActive(false);
            BuyIcon.SetActive(false);
            
            Name.text = GScript.Jev_Sets[UnlockVar].Jev_Set_Name;
        }
        else
        {
            Price.gameObject.SetActive(true);
            BuyIcon.SetActive(true);
            Price.text = GScript.Jev_Sets[UnlockVar].Price.ToString();
            Name.text = GScript.Jev_Sets[UnlockVar].Jev_Set_Name;
        }
	}
}

/*
 * Plays an animation and opens the current level's object when something enters this trigger, then
 * changes the colliders on exit. The Animator stays off from Start until the first entry. The
 * level object is picked from the stored LevelNumber. Leaving sets the first two box colliders so
 * that neither acts as a trigger afterwards.
 */
using UnityEngine;

public class loa_scr : MonoBehaviour
{
    public GameObject[] levelnew;
    BoxCollider collider;
     BoxCollider[] colliders;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        collider = GetComponent<BoxCollider>();
    }

    void OnTriggerEnter(Collider collider)
	{
        // No tag is checked, so any collider entering turns the animation on and runs the level
        // lookup below.
        gameObject.GetComponent<Animator>().enabled = true;
        // Level N activates levelnew[N - 1], so level 7 opens levelnew[6]; levelnew needs at least
        // N entries, an unset key reads as 0, and values outside 1–20 activate nothing.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            levelnew[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            levelnew[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            levelnew[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            levelnew[3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            levelnew[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            levelnew[5].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            levelnew[6].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            levelnew[7].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            levelnew[8].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            levelnew[9].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            levelnew[10].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            levelnew[11].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            levelnew[12].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            levelnew[13].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            levelnew[14].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            levelnew[15].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            levelnew[16].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            levelnew[17].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            levelnew[18].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            levelnew[19].SetActive(true);
        }
    }
    
    void OnTriggerExit(Collider collider)
    {
        // Runs on every exit, again with no tag check.
        coliider12();
    }
    void coliider12()
	{
        // Relies on at least two BoxColliders on this object, in the order GetComponents returns
        // them.
        colliders = gameObject.GetComponents<BoxCollider>();
        // Both become solid; the second is then switched off, leaving the first as the physical
        // blocker.
        colliders[0].isTrigger = false;
        colliders[1].isTrigger = false;
        colliders[1].enabled = false;
    }
    void Update()
    {
        
    }
}

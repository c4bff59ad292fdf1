/*
 * Opens the object for the stored level the moment any collider enters this trigger. It performs
 * the same level lookup as loa_scr, without the animation or collider changes.
 */
using UnityEngine;

public class lvlrestri : MonoBehaviour
{
    public GameObject[] levelnew;
    // Start is called before the first frame update
    void Start()
    {
    }
	/// <summary>
	/// There is no tag or one-shot guard, so every entry by any collider activates the level object
	/// again; SetActive(true) on an already active object has no further effect.
	/// </summary>
	private void OnTriggerEnter(Collider collider)
	{
        // Level N maps to levelnew[N - 1], so level 12 activates levelnew[11]. PlayerPrefs.GetInt
        // returns 0 for a missing key, and 0 or anything past 20 matches no branch and activates
        // nothing.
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
            // Level 20 needs levelnew to hold at least 20 entries; a shorter array throws
            // IndexOutOfRangeException here.
            levelnew[19].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

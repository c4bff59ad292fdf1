/*
 * Swaps the player's vehicle for a preset one and opens a level object once a collider tagged
 * parkingtag has stayed in this trigger, for levels 8, 9, 13 and 19. The player object is
 * destroyed and the matching prado is shown at a fixed position and rotation. The dummy cars are
 * hidden or shown per level, and parking is hidden.
 */
using UnityEngine;

public class loader_script : MonoBehaviour
{
	public GameObject[] levels;
	public GameObject prado1, prado2, prado3, prado4, prado5, trailer, movelesstrailer,
		dummy_prado, dummy_prado1, dummy_prado2, dummy_prado3, dummy_prado4, dummy_prado5,
		endcan, parking;
	private float timeincr;

	// Start is called before the first frame update
	void Start()
	{

	}

	void OnTriggerStay(Collider other)
	{

		// Time adds up over every stay callback from any collider and is never reset, so two
		// colliders inside count twice as fast, and the 5-second threshold stays passed once
		// reached.
		timeincr += Time.deltaTime;
		if (timeincr > 5)
		{
			// Past the threshold, each further stay by a parkingtag collider at one of these
			// levels runs its branch again.
			if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt("LevelNumber") == 8)
			{
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				dummy_prado3.SetActive(false);
				prado3.SetActive(true);
				parking.SetActive(false);
				prado3.transform.position = new Vector3(510.2f, 6.98f, 317.5f);
				prado3.transform.localEulerAngles = new Vector3(0.2f, 87.78f, 359.59f);
				levels[7].SetActive(true);
			}
			else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt("LevelNumber") == 9)
			{
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				dummy_prado3.SetActive(false);
				prado3.SetActive(false);
				parking.SetActive(false);
				dummy_prado2.SetActive(false);
				dummy_prado1.SetActive(false);
				prado1.SetActive(true);
				prado1.transform.position = new Vector3(505.3f, 3.16f, 317.31f);
				prado1.transform.localEulerAngles = new Vector3(356f, 89.4f, 359.61f);
				levels[8].SetActive(true);
			}
			else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt("LevelNumber") == 13)
			{
				Destroy(GameObject.FindGameObjectWithTag("Player"));
				dummy_prado3.SetActive(false);
				prado3.SetActive(false);
				parking.SetActive(false);
				dummy_prado2.SetActive(false);
				dummy_prado1.SetActive(false);
				prado4.SetActive(true);
				prado4.transform.position = new Vector3(267.1f, 1.81f, 315.24f);
				prado4.transform.localEulerAngles = new Vector3(0, -90, 0);
				// Level 13 hides dummy_prado1–3 and then shows them again, so they end up visible.
				dummy_prado2.SetActive(true);
				dummy_prado1.SetActive(true);
				dummy_prado3.SetActive(true);
				levels[12].SetActive(true);
            }
            else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt("LevelNumber") == 19)
            {
                Destroy(GameObject.FindGameObjectWithTag("Player"));
                dummy_prado3.SetActive(false);
                prado3.SetActive(true);
                parking.SetActive(false);
                prado3.SetActive(true);
                prado3.transform.position = new Vector3(356.09f, 20.03f, 616.6f);
                prado3.transform.localEulerAngles = new Vector3(2.31f, 187.02f, 3.2f);
                dummy_prado2.SetActive(true);
                dummy_prado1.SetActive(true);
                levels[18].SetActive(true);
            }
        }
	}

	// Update is called once per frame
	void Update()
	{
	}
}

/*
 * Picks the instruction image's sprite once at Start from the stored "LevelNumber". Levels 1–3 and
 * 10–12 get the lap sprite, 4–6 the knock sprite and 7–9 the time sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelInstr : MonoBehaviour {

	public Image kltimage;
	public Sprite knock;
	public Sprite lap;
	public Sprite time;
	// Use this for initialization
	void Start () {
		print (" level Nu  "+PlayerPrefs.GetInt ("LevelNumber")  );
		// A missing key reads as 0 and matches no branch, so the image keeps its scene sprite.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1 || PlayerPrefs.GetInt ("LevelNumber") == 2 || PlayerPrefs.GetInt ("LevelNumber") == 3){
			kltimage.sprite = lap;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4 || PlayerPrefs.GetInt ("LevelNumber") == 5 || PlayerPrefs.GetInt ("LevelNumber") == 6){
			kltimage.sprite = knock;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7 || PlayerPrefs.GetInt ("LevelNumber") == 8 || PlayerPrefs.GetInt ("LevelNumber") == 9){
			kltimage.sprite = time;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10 || PlayerPrefs.GetInt ("LevelNumber") == 11 || PlayerPrefs.GetInt ("LevelNumber") == 12){
			kltimage.sprite = lap;
		}
	}
	
}

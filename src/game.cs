/*
 * Ends a level when this object's trigger meets a collider tagged parkingtag: the driving canvas
 * is hidden and the end canvas shows the completed layout, while EndCan holds the failed layout.
 */
using UnityEngine;

public class game : MonoBehaviour
{
    public Canvas RccCanvas;
    public Canvas EndCanvas;
    public GameObject tryBtn;
    public GameObject nextBtn;
    public GameObject imageFailed;
    public GameObject imageComplete;
    bool Ads;
    // Start is called before the first frame update
    void Start()
    {
        Ads = false;
    }
	private void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.tag=="parkingtag")
        {
            RccCanvas.enabled = false;
            WinCan();
        }
	}
    void EndCan()
	{
        EndCanvas.enabled = true;

        tryBtn.SetActive(true);
        nextBtn.SetActive(false);
        imageFailed.SetActive(true);
        imageComplete.SetActive(false);
        print("lossgame");
    }
    void WinCan()
    {
        EndCanvas.enabled = true;

        tryBtn.SetActive(false);
        nextBtn.SetActive(true);
        imageFailed.SetActive(false);
        imageComplete.SetActive(true);
        print("win");

        // A near-zero time scale all but freezes the scene behind the win screen without stopping
        // it.
        Time.timeScale = 0.0001f;
        // Caps the stored level at 20: 19 becomes 20, and 20 stays 20.
        if (PlayerPrefs.GetInt("LevelNumber") < 20)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}

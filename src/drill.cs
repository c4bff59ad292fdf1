/*
 * Maps the rock count that lvl2rockani exposes in q.numb1 onto a progress slider during level 2,
 * and once the count passes 88 fills it and hides sliderqq seven seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class drill : MonoBehaviour
{
    public Slider mainSlider;
    public lvl2rockani q;
    public bool a;
    public GameObject sliderqq;
    // Start is called before the first frame update
    void Start()
    {
        mainSlider.value = 0;
    }
    /// <summary>
    /// Invoked by name from Update; setting a shuts off the full-slider branch.
    /// </summary>
    void slideroff()
	{
        sliderqq.SetActive(false);
        a = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            // Bands are open at both ends, so counts of 1–10, exact multiples of ten and 85–88
            // match nothing and keep the last value; a count of 25 gives 0.3.
            if (q.numb1 == 0)
			{
                mainSlider.value = 0;
            }
            else if (q.numb1 > 10 && q.numb1 < 20)
            {
                mainSlider.value = 0.2f;
            }
            else if (q.numb1 > 20 && q.numb1 < 30)
            {
                mainSlider.value = 0.3f;
            }
            else if (q.numb1 > 30 && q.numb1 < 40)
            {
                mainSlider.value = 0.4f;
            }
            else if (q.numb1 > 40 && q.numb1 < 50)
            {
                mainSlider.value = 0.5f;
            }
            else if (q.numb1 > 50 && q.numb1 < 60)
            {
                mainSlider.value = 0.6f;
            }
            else if (q.numb1 > 60 && q.numb1 < 70)
            {
                mainSlider.value = 0.7f;
            }
            else if (q.numb1 > 70 && q.numb1 < 80)
            {
                mainSlider.value = 0.8f;
            }
            else if (q.numb1 > 80 && q.numb1 < 85)
            {
                mainSlider.value = 0.9f;
            }
            else if (q.numb1 > 88 && a == false)
            {
                // Until slideroff sets a, this branch runs each frame and queues another slideroff
                // call.
                mainSlider.value = 1;
                Invoke("slideroff", 7f);
            }
        }
    }
}

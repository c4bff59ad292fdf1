/*
 * Fills a UI slider at 0.2 per second while GamePoint.game.TimerBool is true, so 0 to 1 takes
 * about 5 s. It resets the slider to 0 when the flag is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class sliderscript : MonoBehaviour
{
    public Slider mainSlider;
    public static sliderscript Instance;
    // Start is called before the first frame update
    void Start()
    {
        Instance = this;
       mainSlider.value = 0;
    }
        void Update()
    {
       

         if (GamePoint.game.TimerBool)
        {
            if (mainSlider.value < 1)
            {
                mainSlider.value += Time.deltaTime *.2f;
            }
          
        }
        else if (!GamePoint.game.TimerBool)
        {
            mainSlider.value = 0;
        }
    }
}

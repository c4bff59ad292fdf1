using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainmenuslider : MonoBehaviour
{
    public Slider mainSlider;
    // Start is called before the first frame update
    void Start()
    {
        // Resets timeScale because the win screen leaves it near zero.
        Time.timeScale = 1;
        mainSlider.value = 0;
        
    }

    // Update is called once per frame
    void Update()
    {
        if (mainSlider.value < 1)
        {
            // At 0.2 per second the slider fills in about five seconds, matching the loading
            // delay.
            mainSlider.value += Time.deltaTime *0.2f;
        }
       
    }
}

using UnityEngine;
using UnityEngine.UI;

public class testsc : MonoBehaviour
{
    public Slider slider;
    private float pos;
    public float speed = 1;
    // Update is called once per frame
    void Update()
    {
        pos += speed * Time.deltaTime;
        // PingPong bounces between 0 and maxValue; with speed 1 and max 1 one sweep takes 1 s.
        slider.value = Mathf.PingPong(pos, slider.maxValue);
    }
}

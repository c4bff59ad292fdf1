using UnityEngine;

public class rollerscrpt : MonoBehaviour
{
    Transform player;

    // Start is called before the first frame update
    void Start()
    {
                  
        player = GameObject.FindWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        // The animator runs only while ROLLER is faster than 2; at exactly 2 the last state stays.
        if (GameObject.Find("ROLLER").GetComponent<RCC_CarControllerV3>().speed > 2)
        {
            gameObject.GetComponent<Animator>().enabled = true;
        }
        else if (GameObject.Find("ROLLER").GetComponent<RCC_CarControllerV3>().speed < 2)
        {

            gameObject.GetComponent<Animator>().enabled = false;

        }
    }
}

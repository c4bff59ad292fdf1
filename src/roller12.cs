using UnityEngine;

public class roller12 : MonoBehaviour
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
        {
            // The animator runs only while rcm is faster than 2; at exactly 2 it keeps its current
            // state.
            if (GameObject.Find("rcm").GetComponent<RCC_CarControllerV3>().speed > 2)
            {
                gameObject.GetComponent<Animator>().enabled = true;
            }
            else if (GameObject.Find("rcm").GetComponent<RCC_CarControllerV3>().speed < 2)
            {

                gameObject.GetComponent<Animator>().enabled = false;

            }
        }
    }
}

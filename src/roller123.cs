using UnityEngine;

public class roller123 : MonoBehaviour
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
        
            // The animator runs only while Road is faster than 2; at exactly 2 it keeps its
            // current state.
            if (GameObject.Find("Road").GetComponent<RCC_CarControllerV3>().speed > 2)
            {
                gameObject.GetComponent<Animator>().enabled = true;
            }
            else if (GameObject.Find("Road").GetComponent<RCC_CarControllerV3>().speed < 2)
            {

                gameObject.GetComponent<Animator>().enabled = false;

            }
        
    }
}

using UnityEngine;

public class rock : MonoBehaviour
{
    public bool Animate;
    // Start is called before the first frame update
    void Start()
    {
        // The animator stays off from Start until Animate is set, and this class never turns it
        // off again.
        gameObject.GetComponent<Animator>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(Animate)
        {
            gameObject.GetComponent<Animator>().enabled = true;
        }

      }
}

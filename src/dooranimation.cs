using UnityEngine;

public class dooranimation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The Animator stays off until a trigger is entered, so the door rests in its scene pose
        // instead of playing on load.
        gameObject.GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// Any collider entering the trigger starts the door animation; nothing turns it off again.
    /// </summary>
    void OnTriggerEnter(Collider collider)
	{
        gameObject.GetComponent<Animator>().enabled = true;
        
    }

    void OnTriggerExit(Collider collider)
    {
        
    }

    void Update()
    {
        
    }
}

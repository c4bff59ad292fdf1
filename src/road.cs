using UnityEngine;

public class road : MonoBehaviour
{
    public GameObject road1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Every Player entry schedules another activation after 0.8 s; activating road1 again changes
    /// nothing.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Invoke("roo1234", 0.8f);

        }

    }

    void roo1234()
    {
        road1.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

using UnityEngine;

public class road1 : MonoBehaviour
{
    public GameObject road2;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    /// <summary>
    /// Activates road2 at once when the Player enters; nothing here turns it off.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            road2.SetActive(true);
        }

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

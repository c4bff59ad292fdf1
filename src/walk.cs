using UnityEngine;

public class walk : MonoBehaviour
{
    Transform parking;
    // Start is called before the first frame update
    void Start()
    {
        // A parkingtag object must exist at Start, or parking stays null and Update fails.
        parking = GameObject.FindWithTag("parkingtag").transform;
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(parking.position);
    }

    private void OnTriggerEnter(Collider other)
    {
        print("win          " + other.gameObject.name);
        if (other.gameObject.tag=="parkingtag")
        {
            // Hiding the object already stops its trigger; the collider is also disabled.
            gameObject.SetActive(false);
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
}

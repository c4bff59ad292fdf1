using UnityEngine;

public class roadnew : MonoBehaviour
{
    public GameObject Road_mat;
    public GameObject animationfall;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="Player")
        {
            // The road and fall animation appear 0.5 s after the Player enters, and each entry
            // schedules another call.
            Invoke("road", 0.5f);
            Debug.Log("collidinggggggg");
        }
    }
    private void OnTriggerExit(Collider collider)
    {
        

    }

    void road()
    {

        Road_mat.SetActive(true);
        animationfall.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

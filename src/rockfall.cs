using UnityEngine;

public class rockfall : MonoBehaviour
{
    public GameObject Rocklvl1;
    public GameObject gate;

    // Start is called before the first frame update
    void Start()
    {
        
        Rocklvl1.SetActive(false);
    }

    private void OnTriggerEnter(Collider other)
    {

        // On the Player's entry the rock appears, and this trigger and the gate are hidden, so it
        // fires once.
        if (other.gameObject.tag=="Player")
        {
            Rocklvl1.SetActive(true);
            gameObject.SetActive(false);
            gate.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

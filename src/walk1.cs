using UnityEngine;
using UnityEngine.UI;

public class walk1 : MonoBehaviour
{
    Transform player;
    public GameObject rcccam;
    public Canvas rccanvas;
    void Start()
    {

        player = GameObject.FindWithTag("Player").transform;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Freezes all position and rotation of machine for 8 s after the Player last enters.
            GameObject.Find("machine").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;

            CancelInvoke();
            Invoke("unfreez", 8f);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    void unfreez()
    {
        // Clears every constraint, including any machine had before the freeze.
        GameObject.Find("machine").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }
}

using UnityEngine;

public class m15Direction : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves 75 units per second forward and lets gravity act on the Rigidbody; it is destroyed
        // five seconds after the first frame.
        transform.Translate(Vector3.forward * 75f * Time.deltaTime);
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        Destroy(gameObject, 5f);

    }
}

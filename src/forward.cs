using UnityEngine;

public class forward : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves 30 units per second along its own forward axis, independent of frame rate.
        transform.Translate(Vector3.forward * Time.deltaTime * 30f);
        // The two-second destroy is queued again every frame, so the object lasts until the first
        // queued call fires.
        Destroy(gameObject, 2);
    }
}

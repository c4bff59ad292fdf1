using UnityEngine;

public class roaddown : MonoBehaviour
{
    public Transform wheat;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="Player")
        {
            // Each Player entry lowers wheat another 4 units, so repeated entries keep sinking it.
            wheat.transform.position = new Vector3(wheat.position.x, wheat.position.y - 4, wheat.position.z);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

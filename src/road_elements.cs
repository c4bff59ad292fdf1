/*
 * When an object tagged "lvl4b" enters this trigger, road runs 0.5 seconds later: it swaps the
 * cube for the road, starts rockani, switches cameras, hides the RCC canvas and pins the truck.
 * Five seconds after that, win calls EndCanWin.
 */
using UnityEngine;


	public class road_elements : MonoBehaviour {
	
	public GameObject Road_mat;
	public GameObject cube;
	BoxCollider[] colliders;
	public GameObject rockani;
	public GameObject cam;
	public GameObject camoof;
	public GameObject rcccanvas;
	public GameObject truck;
	public GamePoint a;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.tag == "lvl4b")
        {
        	Invoke("road",0.5f);
        	Debug.Log("collidinggggggg");
        }
	}
	void OnTriggerExit(Collider collider)
  {
  }
	void road()
	{
            cube.SetActive(false);
            Road_mat.SetActive(true);
            rockani.SetActive(true);
           cam.SetActive(true);
           camoof.SetActive(false);
           rcccanvas.SetActive(false);
          // Assigning FreezePosition replaces any earlier constraints, so the truck's position is
          // locked while its rotation is left free.
          truck.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezePosition;
           Invoke("win",5);
	}
void win()
{
	a.EndCanWin();
}
	// Update is called once per frame
	void Update () {
		
	}
}

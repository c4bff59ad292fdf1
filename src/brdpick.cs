using UnityEngine;

public class brdpick : MonoBehaviour {

	public GameObject brdgepane1;
	public GameObject brdgepanel2;

	// Use this for initialization
	void Start ()
	{
		
	}
	/// <summary>
	/// Touching the second panel trigger swaps the panel objects, resets the machine through
	/// brdgcons.Instance and turns forward driving back on.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "panelpick2") {
			brdgepane1.SetActive (true);
			brdgepanel2.SetActive (false);
			brdgcons.Instance.panelpicked ();
			brdgcons.Instance.jackup ();
			brdgcons.Instance.pfor.SetActive (true);

		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}

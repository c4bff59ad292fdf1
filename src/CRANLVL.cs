using UnityEngine;

public class CRANLVL : MonoBehaviour {

	public GamePoint CanPoint;

	void Start () {
	
	}

	void OnTriggerExit(Collider other){
		// Each exit of a machine-tagged object ends the level again.
		if(other.gameObject.tag == "machine"){
			CanPoint.EndCan ();
		}
	}


	// Update is called once per frame
	void Update () {
	}
}

/*
 * Rotates X about its local x axis from the value of the Slider on this object, checked every
 * frame. The angle goes from 0 degrees at the bottom of the slider to -155 degrees at the top.
 */
using UnityEngine;
using UnityEngine.UI;

public class cran4 : MonoBehaviour {
	private Slider bar;            
	public GameObject X; 


	// Use this for initialization
	void Start ()
	{
		// Start puts the slider at 0, so the first frame resets X to no rotation.
		bar = gameObject.GetComponent<Slider> ();
		bar.value = 0;
		print (bar);





	}
	
	// Update is called once per frame
	void Update ()
	{
		// The first branch needs an exact 0. Values strictly between 0 and 0.05, or above 1, match
		// no band and leave X where it was.
		if (bar.value == 0) {
			print (bar);
			X.transform.localEulerAngles = new Vector3 (0, 0, 0);
		}
		else if (bar.value >= 0.05f && bar.value < 0.1f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-9, 0, 0);
		}
		else if (bar.value >= 0.1f && bar.value < 0.15f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-18, 0, 0);
		}
		else if (bar.value >= 0.15f && bar.value < 0.2f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-27, 0, 0);
		}
		else if (bar.value >= 0.2f && bar.value < 0.25f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-36, 0, 0);
		}
		else if (bar.value >= 0.25f && bar.value < 0.3f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-45, 0, 0);
		}
		else if (bar.value >= 0.3f && bar.value < 0.35f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-54, 0, 0);
		}
		else if (bar.value >= 0.35f && bar.value < 0.4f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-63, 0, 0);
		}
		else if (bar.value >= 0.4f && bar.value < 0.45f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-69, 0, 0);
		}
		else if (bar.value >= 0.45f && bar.value < 0.5f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-80, 0, 0);
		}
		else if (bar.value >= 0.5f && bar.value < 0.6f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-92, 0, 0);
		}
		else if (bar.value >= 0.6f && bar.value < 0.65f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-100, 0, 0);
		}
		else if (bar.value >= 0.65f && bar.value < 0.7f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-110, 0, 0);
		}
		else if (bar.value >= 0.7f && bar.value < 0.8f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-120, 0, 0);
		}
		else if (bar.value >= 0.8f && bar.value < 0.9f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-130, 0, 0);
		}
		else if (bar.value >= 0.9f && bar.value < 0.95f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-140, 0, 0);
		}
		else if (bar.value >= 0.95f && bar.value <= 1f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-155, 0, 0);
		}
	}
}

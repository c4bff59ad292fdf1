/*
 * Turns X about its local x axis in fixed steps chosen from the value of the Slider on this
 * object. The slider is polled every frame and logged each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class cran2 : MonoBehaviour {
	private Slider bar;            
	public GameObject X; 


	// Use this for initialization
	void Start ()
	{
		// Start sets the value to 0, so the first Update puts X at 10 degrees.
		bar = gameObject.GetComponent<Slider> ();
		bar.value = 0;
		print (bar);





	}
	
	// Update is called once per frame
	void Update ()
	{
	// Bands run from 10 degrees at value 0 down to -43 at 0.95–1, mostly three degrees apart.
	// Values strictly between 0 and 0.05, or above 1, match no branch and leave the angle as it
	// was. Example: 0.33 falls in the 0.3–0.35 band and sets -8.
	if (bar.value == 0) {
			print (bar);
			// Unity stores Euler angles in normalized form, so a negative angle set here reads
			// back as its positive equivalent, for example -8 as 352.
			X.transform.localEulerAngles = new Vector3 (10f,0f,0);
		}
else if (bar.value >= 0.05f && bar.value < 0.1f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (7f, 0f, 0);
		}
	else if (bar.value >= 0.1f && bar.value < 0.15f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (4f, 0f, 0);
		}
		else if (bar.value >= 0.15f && bar.value < 0.2f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (1f, 0f, 0);
		}
		else if (bar.value >= 0.2f && bar.value < 0.25f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-2f, 0f, 0);
		}
		else if (bar.value >= 0.25f && bar.value < 0.3f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-5f, 0f, 0);
		}
		else if (bar.value >= 0.3f && bar.value < 0.35f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-8f, 0f, 0);
		}
		else if (bar.value >= 0.35f && bar.value < 0.4f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-11f, 0f, 0);
		}
		else if (bar.value >= 0.4f && bar.value < 0.45f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-14f, 0f, 0);
		}
		else if (bar.value >= 0.45f && bar.value < 0.5f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-17f, 0f, 0);
		}
		else if (bar.value >= 0.5f && bar.value < 0.6f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-21f, 0f, 0);
		}
		else if (bar.value >= 0.6f && bar.value < 0.65f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-24f, 0f, 0);
		}
		else if (bar.value >= 0.65f && bar.value < 0.7f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-27f, 0f, 0);
		}
		else if (bar.value >= 0.7f && bar.value < 0.8f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-31f, 0f, 0);
		}
		else if (bar.value >= 0.8f && bar.value < 0.9f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-35f, 0f, 0);
		}
		else if (bar.value >= 0.9f && bar.value < 0.95f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-39f, 0f, 0);
		}
		else if (bar.value >= 0.95f && bar.value <= 1f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-43f, 0f, 0);
		}
	}
}

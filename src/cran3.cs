/*
 * Sets X's rotation from the Slider on this object every frame. The x angle steps with the slider
 * value, while y and z stay fixed at -1260 degrees, which after full turns equals 180.
 */
using UnityEngine;
using UnityEngine.UI;

public class cran3 : MonoBehaviour {
	private Slider bar;            
	public GameObject X; 


	// Use this for initialization
	void Start ()
	{
		// Start resets the slider to 0, so the first frame uses the lowest band and sets -210 on
		// x.
		bar = gameObject.GetComponent<Slider> ();
		bar.value = 0;
		print (bar);





	}
	
	// Update is called once per frame
	void Update ()
	{

		// This first band catches every value under 0.05, including negative values, so unlike the
		// later bands it has no lower bound.
		if (bar.value < 0.05f) {
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-210f, -1260, -1260f);
		}
		else if (bar.value >= 0.05f && bar.value < 0.1f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-204, -1260, -1260f);
		}
		else if (bar.value >= 0.1f && bar.value < 0.15f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-198f, -1260, -1260f);
		}
		else if (bar.value >= 0.15f && bar.value < 0.2f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-192f, -1260, -1260f);
		}
		else if (bar.value >= 0.2f && bar.value < 0.25f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-186f, -1260, -1260F);
		}
		else if (bar.value >= 0.25f && bar.value < 0.3f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-180f, -1260, -1260f);
		}
		else if (bar.value >= 0.3f && bar.value < 0.35f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-174f, -1260, -1260f);
		}
		else if (bar.value >= 0.35f && bar.value < 0.4f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-168f, -1260, -1260f);
		}
		else if (bar.value >= 0.4f && bar.value < 0.45f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-162f, -1260, -1260f);
		}
		else if (bar.value >= 0.45f && bar.value < 0.5f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-156f, -1260, -1260f);
		}
		else if (bar.value >= 0.5f && bar.value < 0.6f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-150f, -1260, -1260f);
		}
		else if (bar.value >= 0.6f && bar.value < 0.65f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-144f, -1260, -1260f);
		}
		else if (bar.value >= 0.65f && bar.value < 0.7f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-138f, -1260, -1260f);
		}
		else if (bar.value >= 0.7f && bar.value < 0.8f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-130f, -1260, -1260f);
		}
		else if (bar.value >= 0.8f && bar.value < 0.9f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-122f, -1260, -1260f);
		}
		else if (bar.value >= 0.9f && bar.value < 0.95f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-116f, -1260, -1260f);
		}
		else if (bar.value >= 0.95f && bar.value <= 1f){
			print (bar);
			X.transform.localEulerAngles = new Vector3 (-108f, -1260, -1260f);
		}
	}
}

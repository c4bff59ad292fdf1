/*
 * Drives a three-axis machine together with its cameras and helper objects. UI buttons call paired
 * press and release methods that set or clear six motion flags. Each frame, Update moves Z up or
 * down, Y forward or back, and X forward or back while a flag is set and a position limit allows
 * it, looping one sound per axis. Trigger contacts with tagged objects and the panel methods
 * switch which cameras, control panels and helper objects are active. The static Instance lets
 * other scripts, such as brdpick, reach this component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class brdgcons : MonoBehaviour {

	public GameObject X;
	public GameObject Y;

	public bool forw;
	public bool back;

	public bool forw1;
	public bool back12;

	public GameObject Z;
	public Animator animator;

	public bool up;
	public bool down;

	public Animator jack;


	public GameObject mainfor;
	public GameObject jackfor;
	public GameObject jackcube;
	public GameObject jackcube2;

	public GameObject jeck1;
	public GameObject jeck12;
	public GameObject jeckcube2;
	public GameObject jeck13;

	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;



	public GameObject cubecontol;
	public GameObject brdgcube;

	public GameObject panelpickcube;
	public GameObject brdgepanel;
	public GameObject brdgepanel2;

	/// <summary>
	/// Holds the last brdgcons whose Awake ran, so with several in a scene only the latest one is
	/// reachable.
	/// </summary>
	public static brdgcons Instance;

	public GameObject cubepanels;
	public GameObject brgefirstcube;

	public GameObject pfor;
	public GameObject pback;

	public GameObject jackf;
	public GameObject jackb;




	public GameObject blockup;
	public GameObject blockdown;

	public AudioSource v1;
	public AudioSource v2;
	public AudioSource v3;
 
	// Use this for initialization
	void Start ()
	{
		forw = false;
		back = false;
		mainfor.SetActive (true);
		pfor.SetActive (true);
	}
	/// <summary>
	/// Setting Instance in Awake makes it available before other scripts in the loaded scene run
	/// their Start.
	/// </summary>
	void Awake ()
	{
		Instance = this;
	}


	public void forward ()
	{
		forw = true;
	}

	/// <summary>
	/// Release methods stop the axis sound. If the opposite flag for the same axis is still set,
	/// Update plays the sound again on the next frame.
	/// </summary>
	public void forwardfalse ()
	{
		forw = false;
		v2.Stop ();
	}

	public void back1 ()
	{
		back = true;
	}

	public void backfalse ()
	{
		back = false; 
		v2.Stop ();
	}

	public void forward1 ()
	{
		forw1 = true;
	}

	public void forwardfalse1 ()
	{
		forw1 = false;
		v3.Stop ();

	}

	public void back2 ()
	{
		back12 = true;
	}

	public void backfalse2 ()
	{
		back12 = false; 
		v3.Stop ();
	}

	public void up1()
	{
		up = true;
	}

	public void upfalse()
	{
		up = false; 
		v1.Stop ();
	}

	public void down1()
	{
		down = true;
	}

	public void downfalse()
	{
		down = false;
		v1.Stop ();
	}


	public void jackup()
	{
		jack.SetBool ("jack", false);
	}
	/// <summary>
	/// Each branch deactivates the touched object, so a trigger runs its branch only once until
	/// something reactivates it. forwardfalse and backfalse also halt Y's motion and its sound.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		
		if (other.gameObject.tag == "jack") {
			other.gameObject.SetActive (false);
			jack.SetBool ("jack", true);
			jackfor.SetActive (true);
			jackf.SetActive (true);
			mainfor.SetActive (false);
			forwardfalse ();
			backfalse ();
			jackcube.SetActive (true);
			print ("jack");
			cam1.SetActive (false);
			cam2.SetActive (true);
		} else if (other.gameObject.tag == "jack1") 

		{
			jack.SetBool ("jack", true);
			other.gameObject.SetActive (false);
			jackfor.SetActive (true);
			mainfor.SetActive (false);
			forwardfalse ();
			backfalse ();
			jeck1.SetActive (true);
			// Places jeck1 at a fixed local position; panel later moves it to a different fixed
			// spot.
			jeck1.transform.localPosition = new Vector3 (0.396f, 0.349f, 3.37f);
			jeck12.SetActive (false);
			print ("jack");
			cam1.SetActive (false);
			cam2.SetActive (true);
			jackcube2.SetActive (true);
		} 
		
		else if (other.gameObject.tag == "lastjeck") 
		{
			jack.SetBool ("jack", true);
			other.gameObject.SetActive (false);
			forwardfalse ();
			backfalse ();

			cam1.SetActive (false);
			cam3.SetActive (true);
			cubecontol.SetActive (true);
			brdgcube.SetActive (true);
			mainfor.SetActive (false);
			pfor.SetActive (false);
			blockup.SetActive (true);
			pback.SetActive (true);
		} 
		else if (other.gameObject.tag == "panelpick") {

			mainfor.SetActive (false);
			other.gameObject.SetActive (false);
			cubecontol.SetActive (true);
			cam3.SetActive (true);
			cam1.SetActive (false);
			forwardfalse ();
			backfalse ();
			pback.SetActive (false);




		}
	}

	public void scndjack()
	{
		jackfor.SetActive (false);
		forw1 = false;
		v3.Stop ();
		back12 = false;
		jackcube.SetActive(false);
		jackcube2.SetActive(false);
		// Invoke calls cams by name after two seconds, so renaming cams stops the camera from
		// returning to cam1.
		Invoke ("cams", 2f);
	}

	public void cams()
	{
		cam1.SetActive (true);
		cam2.SetActive (false);
	}

	public void panel(){
		jeck1.SetActive (true);
		jeck1.transform.localPosition = new Vector3 (0.4f, 0.35f, 0.7f);
		mainfor.SetActive (true);
		cubecontol.SetActive (false);
		cam3.SetActive (false);
		cam1.SetActive (true);
		jeck13.SetActive (false);
		jackscrpt.Instance.jeckof ();
		down = false; 
		v1.Stop ();
		up = false;

		// Returns Z to a local height of -0.86, which lies inside the range where Update allows
		// vertical motion.
		Z.transform.localPosition = new Vector3 (1.2f, -0.86f, 0.64f);
		panelpickcube.SetActive (true);
		brdgepanel.SetActive (true);

	}
	public void panelpicked(){
		// StartCoroutine returns at the coroutine's first yield, so the steps below run at once;
		// wait1 only waits two seconds and changes nothing.
		StartCoroutine ("wait1");
		up = false;
		down = false;
		v1.Stop ();
		Z.transform.localPosition = new Vector3 (1.2f, -0.86f, 0.64f);
		mainfor.SetActive (true);
		cubecontol.SetActive (false);
		cam3.SetActive (false);
		cam1.SetActive (true);
		cubepanels.transform.localPosition = new Vector3 (-3.49f,49.01f,0.01f);

		brdgcube.SetActive (false);
		brgefirstcube.SetActive (true);

	}
	IEnumerator wait1()
	{
		yield return new WaitForSeconds (2f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (up == true) {

			// The limit is checked before the move, so Z can pass it by one frame's step. For
			// example, at -0.821 and 60 frames per second, 0.5 × 1/60 ≈ 0.0083 lifts Z to about
			// -0.813, and the check then stops further rises.
			if (Z.transform.localPosition.y <= -0.82f) {
				Z.transform.Translate (Vector3.up * Time.deltaTime * .5f);
				if (v1.isPlaying == false) {
					v1.Play ();

				}
					
			}
		}
		if (down == true) {

			if (Z.transform.localPosition.y > -1.5f) {
				Z.transform.Translate (Vector3.down * Time.deltaTime * .5f);
				if (v1.isPlaying == false) {
					v1.Play ();
				}
					
			}

		}

		// Y moves at 2 units per second while its local y stays within -27 to 63; Translate moves
		// along Y's own axes by default.
		if (forw == true) {
			if (Y.transform.localPosition.y <= 63) {
				Y.transform.Translate (Vector3.forward * Time.deltaTime * 2f);
				if (v2.isPlaying == false) {
					v2.Play ();
				}

			}
		}
		if (back == true) {
			if (Y.transform.localPosition.y > -27f) {
				Y.transform.Translate (Vector3.back * Time.deltaTime * 2f);

				if (v2.isPlaying == false) {
					v2.Play ();

				}
					

			}
		}
		// X moves at 2 units per second while its local z stays between 2 and 11.84, and it can
		// overshoot by one step in the same way Z does.
		if (forw1 == true) {
			if (X.transform.localPosition.z <= 11.84f) {
				X.transform.Translate (Vector3.forward * Time.deltaTime *2f);
				if (v3.isPlaying == false) {
					v3.Play ();

				}
					
			}
		}
		if (back12 == true) {
			if (X.transform.localPosition.z > 2f) {
				X.transform.Translate (Vector3.back * Time.deltaTime * 2f);
				if (v3.isPlaying == false) {
					v3.Play ();

				}
					

			}
		}
	}
}

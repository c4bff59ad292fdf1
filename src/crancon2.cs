/*
 * Turns X about its local up axis at 10 degrees per second while a right or left button is held,
 * looping one sound. Releasing either button clears its flag and stops the sound.
 */
using UnityEngine;

public class crancon2 : MonoBehaviour {

	public GameObject X;
	public bool right;
	public bool left;

	public AudioSource v1;
	public static crancon2 Instance;

	void Start ()
	{
		right = false;
		left = false;
		
	}

	void Awake ()
	{
		Instance = this;
	}


	public void right1 ()
	{
		right = true;
	}

	public void left1 ()
	{
		left = true;
	}
	public void rightfalse ()
	{
		right = false;
		v1.Stop ();
	}
	public void leftfalse ()
	{
		left = false;
		v1.Stop ();
	}

	void awake()
	{
		
	}
	void Update ()
	{
		if (right) {
			X.transform.Rotate (Vector3.up * Time.deltaTime * 10);
			if (v1.isPlaying == false) {
				v1.Play ();
			}
		}

		// Vector3.down is the opposite axis, so with both flags set the turns cancel while the
		// sound keeps playing.
		if (left) {
			X.transform.Rotate (Vector3.down * Time.deltaTime * 10);
			if (v1.isPlaying == false) {
				v1.Play ();
			}
		}
		
	}
}

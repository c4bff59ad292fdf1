/*
 * Drives a crane from press-and-release calls: each public method sets or clears one motion flag,
 * and Update applies every set flag each frame to the lift bar's height scale, the reach arm's
 * position or the turntable's rotation, starting the matching sound if it is not already playing.
 * Only the clearing methods stop a sound. Instance exposes the last component to run Awake.
 */
using UnityEngine;



public class CRANCON : MonoBehaviour {

	public GameObject TurnTable,ReachArm,LiftBar;
	public bool right,left,forw,back;
	public static CRANCON Instance;
	public Animator animator;
	public bool up,down;
	public AudioSource TurnSound,LiftSound,MoveSound;

	void Start () {
	
		// Only the four horizontal flags are reset here; up and down keep whatever value they had.
		right= false;
		left=false;
		forw=false;
		back=false;
	}

	void Awake(){
		Instance = this;


	}

	public void right1 (){
		right=true;

	}
	public void left1 (){
		left=true;

	}
	public void rightfalse (){
		right=false;
		TurnSound.Stop ();
	}
	public void leftfalse (){
		left=false;
		TurnSound.Stop ();
	}
	public void forward (){
		forw=true;

	}
	public void forwardfalse (){
		forw=false;
		MoveSound.Stop ();
	}	
	public void back1 (){
		back=true;
	}
	public void backfalse (){
		back=false;
		MoveSound.Stop ();
	}
	public void StartLift (){
		up = true;
	}
	public void upfalse(){
		up = false;
		LiftSound.Stop ();
	}
	public void down1(){
		down = true;
	}
	public void downfalse(){
		down = false;
		LiftSound.Stop ();
	}

	void awake(){
	
	}
	
	// Update is called once per frame
	void Update () {
		// The lift hands its flags on to the tower animator.
		updownsc.up = up;
		updownsc.down = down;
		// Lift speed is 0.01 scale per frame, so it depends on frame rate; the check comes before
		// the step, so the scale can end just above 2.193, and lowering stops once at or below
		// 0.347.
		if(up)
			if (LiftBar.transform.localScale.y <= 2.193f) {
			LiftBar.transform.localScale += new Vector3 (0f, 0.01f, 0f);
				if (!LiftSound.isPlaying) {
				LiftSound.Play ();
			}
		}
		if(down)
			if ( LiftBar.transform.localScale.y > 0.347f) {
			LiftBar.transform.localScale -= new Vector3 (0f, 0.01f, 0f);
				if (!LiftSound.isPlaying) {
				LiftSound.Play ();
			}
		}
		// The arm moves 2 units per second and is limited between local z 1.44 and 13.8; hitting a
		// limit does not stop MoveSound.
		if (forw)
			if (ReachArm.transform.localPosition.z <= 13.8f) {
			ReachArm.transform.Translate (Vector3.forward * Time.deltaTime * 2f);
				if (!MoveSound.isPlaying) {
				MoveSound.Play ();
			}
		}
		if(back)
			if (ReachArm.transform.localPosition.z > 1.44f) {
			ReachArm.transform.Translate (Vector3.back * Time.deltaTime * 2f);
				if (!MoveSound.isPlaying) {
				MoveSound.Play ();
			}
		}
		// Turning has no limit, at 10 degrees per second; with both flags set the two rotations
		// cancel out.
		if (right) {
			TurnTable.transform.Rotate (Vector3.up * Time.deltaTime * 10f);
			if (!TurnSound.isPlaying) {
				TurnSound.Play ();
			}
		}
		if (left) {
			TurnTable.transform.Rotate (Vector3.down * Time.deltaTime * 10f);
			if (!TurnSound.isPlaying) {
				TurnSound.Play ();
			}
		}
	}
}

using UnityEngine;

public class movs : MonoBehaviour
{
    Animator animator;
    public AudioSource v1;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();

    }
    public void walk()
	{
        // The "move" bool is set to false while walking and true while idle, so the Animator must
        // expect that mapping.
        animator.SetBool("move", false);
        // The check keeps the sound from restarting every call while it is already playing.
        if (!v1.isPlaying)
        {
            v1.Play();
        }
	}
    public void idle()
    {
        animator.SetBool("move", true);
        v1.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

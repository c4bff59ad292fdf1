/*
 * Plays a tower animation from the static up and down flags. up sets "tower" false and down sets
 * it true, and each one enables the Animator. If both are set, down wins because it runs last.
 * fall disables the Animator whenever either flag is false.
 */
using UnityEngine;

public class updownsc : MonoBehaviour
{
    Animator animator;
    public static bool up;
    public static bool down;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }
    void fall()
    {
        if(!up)
        {
            animator.enabled = false;
        }
        if (!down)
        {
            animator.enabled = false;
        }
        
    }
    // Update is called once per frame
    void Update()
    {
        if(up)
        {
            animator.enabled = true;
            animator.SetBool("tower", false);
            Debug.Log("up is true");
        }
        if (down)
        {
            animator.enabled = true;
            animator.SetBool("tower", true);
            Debug.Log("down is true");
        }
            
    }
}

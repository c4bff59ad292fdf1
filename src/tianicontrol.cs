/*
 * Drives an Animator's "tire" and "back" bools from the brdgcons flags forw and back on every
 * frame. The Animator runs only while this object stays in a trigger tagged solid. Because Update
 * rewrites both bools each frame, values set through the public forwar and backwar methods last
 * only until the next Update.
 */
using UnityEngine;

public class tianicontrol : MonoBehaviour
{
    Animator animator;
    public brdgcons BridgeControls;
    
    void Start()
    {
        animator = GetComponent<Animator>();
    }
    public void forwar()
    {
        animator.SetBool("tire", true);
    }
    public void forwarfals()
    {
        animator.SetBool("tire", false);
    }
    public void backwar()
    {
        animator.SetBool("back", true);
    }

    public void backwafals()
    {
        animator.SetBool("back", false);
    }

    /// <summary>
    /// Leaving any solid trigger disables the Animator until the next OnTriggerStay with a solid
    /// object enables it again.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "solid")
        {
            animator.enabled = false;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "solid")
        {
            animator.enabled = true;
        }
    }
  

    // Update is called once per frame
    void Update()
    {
        if(BridgeControls.forw )
        {
            animator.SetBool("tire", true);
        }
        if (BridgeControls.forw==false)
        {
            animator.SetBool("tire", false);
        }
        if (BridgeControls.back)
        {
            animator.SetBool("back", true);
        }
        if (BridgeControls.back ==false)
        {
            animator.SetBool("back", false);
        }
    }
}

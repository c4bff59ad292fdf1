/*
 * Caches the Animator attached to this GameObject when the component starts.
 */
using UnityEngine;

public class btnaniccontrol : MonoBehaviour
{
    private Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }
}

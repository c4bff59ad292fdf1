using UnityEngine;

public class doorop : MonoBehaviour
{
    public GameObject doorbtn;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// Opening runs the animation once, hides its button and turns off the BoxCollider, so the
    /// trigger cannot fire again.
    /// </summary>
    public void open()
	{
        gameObject.GetComponent<Animator>().enabled = true;
        doorbtn.SetActive(false);
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

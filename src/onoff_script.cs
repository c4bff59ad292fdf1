using UnityEngine;
using UnityEngine.SceneManagement;

public class onoff_script : MonoBehaviour
{
    bool hidden;
    Renderer rendering;
    // Start is called before the first frame update
    void Start()
    {
        // rendering is still unset here, so this branch never runs.
        if (rendering != null)
        {
            rendering.enabled = true;
        }
        rendering = this.gameObject.GetComponent<Renderer>();
        // The renderer toggles every half second, so it is visible for 0.5 s out of each second.
        InvokeRepeating("showGogo", 0, 0.5f);
    }
    void showGogo()
    {
        if (hidden == false)
        {
            rendering.enabled = false;
            hidden = true;
        }
        else
        {
            rendering.enabled = true;
            hidden = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

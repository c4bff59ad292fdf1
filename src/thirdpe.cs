/*
 * Toggles on-foot UI and scene objects for entering a vehicle and handling bombs. Trigger enter
 * and exit show and hide btn for objects tagged car or truck, and BombButton or BombBlastButton
 * for their own tags. StartRide swaps the on-foot objects for the vehicle rig and the level
 * camera. bombplant runs a timed sequence: the bomb appears after 1.5 s and the on-foot objects
 * return after 3 s. bombblast hides them, sets the public blast flag and hides both bomb buttons.
 */
using UnityEngine;

public class thirdpe : MonoBehaviour
{
    public GameObject VehicleRig;
    public GameObject mobile;
    public GameObject third;
    public GameObject btn;
    public GameObject cube;
    public GameObject FirstCamera;
    public GameObject BombButton;
    public GameObject BombBlastButton;
    public GameObject SecondCamera;
    public GameObject cam2;
    public GameObject thir1;
    public GameObject thir2;
    public GameObject cube1;
    public GameObject cube2;
    public bool blast;
    public GameObject cube5;
    public GameObject LevelOneCamera;
    public GameObject bomb;
    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "car")
        {
            btn.SetActive(false);
        }


        if (other.gameObject.tag == "bomb")
        {
            BombButton.SetActive(false);
        }
        if (other.gameObject.tag == "bombblast")
        {
            BombBlastButton.SetActive(false);
        }
        // car and truck share btn, so leaving either one hides it even while the other is still
        // inside.
        if (other.gameObject.tag=="truck")
        {
            btn.SetActive(false);
        }

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "car")
        {
            btn.SetActive(true);
        }

        if (other.gameObject.tag == "truck")
        {
            btn.SetActive(true);
        }
        if (other.gameObject.tag == "bomb")
        {
            BombButton.SetActive(true);
        }
        if (other.gameObject.tag == "bombblast")
        {
            BombBlastButton.SetActive(true);
        }
    }

    public void StartRide()
    {
        mobile.SetActive(false);
        btn.SetActive(false);
        third.SetActive(false);
        VehicleRig.SetActive(true);
        LevelOneCamera.SetActive(true);
        cube.SetActive(false);
    }

    public void bombplant()
    {
        thir1.SetActive(true);
        thir2.SetActive(false);
        mobile.SetActive(false);
        cube1.SetActive(false);
        cube2.SetActive(true);
        // Invoke names its target by string, so renaming bombb or bombplantback breaks these timed
        // calls without any compile error.
        Invoke("bombb", 1.5f);
        BombButton.SetActive(false);
        BombBlastButton.SetActive(false);
        Invoke("bombplantback", 3f);

    }

    public void bombb()
    {
        bomb.SetActive(true);
    }
    /// <summary>
    /// Restores thir1, thir2 and mobile to their state before bombplant. cube1 and cube2 stay as
    /// bombplant left them.
    /// </summary>
    public void bombplantback()
    {
        thir1.SetActive(false);
        thir2.SetActive(true);
        mobile.SetActive(true);
    }
    public void bombblast()
    {
        thir1.SetActive(false);
        thir2.SetActive(false);
        mobile.SetActive(false);
        blast = true;
        BombButton.SetActive(false);
        BombBlastButton.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

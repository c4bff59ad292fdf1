/*
 * Tracks a crane load touching the unload zone and steps through an unload sequence. OnTriggerStay
 * sets col for the block tag and BlockTwoTouching for the block1 tag, and exit clears them. Each
 * Update in which both flags are true advances the static UnloadStep once. That step shows the
 * next blocks entry, swaps cubesafter markers and hides the carried block. Steps 1 and 3 also stop
 * every CRANCON movement, hide the crane controls, set winnn and call win after 3 s.
 */
using UnityEngine;

public class unloadblocks : MonoBehaviour
{
    public GameObject[] blocks;
    public GameObject[] blocks1;
    public GameObject[] cubesafter;
    public GameObject[] cubesbefore;
   
    public GameObject camera1;
    public GameObject camera2;
    public bool col;
    public bool BlockTwoTouching;
    public bool FunMode;
    public static bool winnn;
    public GamePoint GameEnd;

    void Start()
    {
        cubesafter[0].SetActive(true);
        UnloadStep = 0;
   }
    
    void Awake()
    {
    }

     /// <summary>
     /// Static, so it is shared by all instances and carried across scene loads, which is why Start
     /// resets it.
     /// </summary>
     public static int UnloadStep = 0;

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "block")
        {
            col = true;
            Debug.Log("block");
        }
        if (other.gameObject.tag == "block1")
        {
            BlockTwoTouching = true;
            Debug.Log("block1");
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "block")
        {
            col = false;
        }
        if (other.gameObject.tag == "block1")
        {
            BlockTwoTouching = false;
        }
    }
    void camer()
    {
        camera1.SetActive(false);
        camera2.SetActive(true);
    }
    void win()
    {
        GameEnd.EndCanWin();
        // Stores 0 under "SoundOnOff" when the win fires.
        PlayerPrefs.SetInt("SoundOnOff",0);
        Debug.Log("winnnnnn");
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(UnloadStep);
        // Both flags are cleared after a step, but OnTriggerStay sets them again on the next
        // physics step while both objects still touch. Holding the load in place therefore keeps
        // advancing UnloadStep.
        if (col && BlockTwoTouching)
        {
            if (UnloadStep==0)
            {
                blocks[0].SetActive(true);
                cubesafter[0].SetActive(false);
                cubesafter[1].SetActive(true);
                cubesbefore[1].SetActive(true);
            }

            if (UnloadStep == 1)
            {
                blocks[1].SetActive(true);
                cubesafter[1].SetActive(false);

                CRANCON.Instance.rightfalse();
                CRANCON.Instance.leftfalse();
                CRANCON.Instance.forwardfalse();
                CRANCON.Instance.backfalse();
                CRANCON.Instance.upfalse();
                CRANCON.Instance.downfalse();


                Invoke("win", 3f);
                winnn = true;
                manage.manageobject.cranecontrrol.SetActive(false);

            }

            if (UnloadStep == 2)
            {

                blocks[2].SetActive(true);
                cubesafter[2].SetActive(false);

            }

            if (UnloadStep == 3)
            {
                blocks[3].SetActive(true);
                cubesafter[3].SetActive(false);

                CRANCON.Instance.rightfalse();
                CRANCON.Instance.leftfalse();
                CRANCON.Instance.forwardfalse();
                CRANCON.Instance.backfalse();
                CRANCON.Instance.upfalse();
                CRANCON.Instance.downfalse();

                Invoke("win", 3f);
                winnn = true;
                manage.manageobject.cranecontrrol.SetActive(false);
            }
            // The camera switch runs 1 s later for every step except 1. Steps 4 and beyond do only
            // this, the counter update and the flag clearing.
            if (UnloadStep!=1)
            {
                Invoke("camer", 1f);
            }
           
            UnloadStep++;
            col = false;
            BlockTwoTouching = false;
            // Hides the carried block after every step.
            blocks1[0].SetActive(false);
        }

    }
}

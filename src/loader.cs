/*
 * Handles three player trigger entries, each of which needs a fresh crane1 signal from the first
 * GamePoint. Each entry shows the next rock and hides the clay. The three Ready flags work as a
 * step counter for the first, second and third rock. After the third rock, load replaces the crane
 * setup with the machine and its camera.
 */
using UnityEngine;

public class loader : MonoBehaviour {
    public GameObject rock1;
    public GameObject rock2;
    public GameObject rock3;
    public GamePoint FirstGamePoint;
    public GamePoint SecondGamePoint;
    public GameObject clay;
    public bool SecondRockReady;
    public bool ThirdRockReady;
    public GameObject machine;
    public GameObject machinecam;
    public GameObject crancontrol;
    public GameObject machinebefore;
    public GameObject rcccanvas;
    public GameObject SideCamera;
    public bool FirstRockReady = true;

    private void Start()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (this.FirstGamePoint.crane1 && this.FirstRockReady)
            {
                this.rock1.SetActive(true);
                this.clay.SetActive(false);
                // Clearing crane1 uses up the signal, so the later checks in this same call fail
                // and the next rock has to wait for a new signal.
                this.FirstGamePoint.crane1 = false;
                this.FirstRockReady = false;
                this.ThirdRockReady = false;
                this.SecondRockReady = true;
            }
            if (this.FirstGamePoint.crane1 && this.SecondRockReady)
            {
                this.rock2.SetActive(true);
                this.clay.SetActive(false);
                this.FirstGamePoint.crane1 = false;
                this.ThirdRockReady = true;
                this.FirstRockReady = false;
                this.SecondRockReady = false;
            }
            if (this.FirstGamePoint.crane1 && this.ThirdRockReady)
            {
                this.rock3.SetActive(true);
                this.clay.SetActive(false);
                this.FirstGamePoint.crane1 = false;
                this.load();
            }
        }
    }

    /// <summary>
    /// Switches the scene from the crane stage to the machine stage; crancon2.Instance must be
    /// assigned by the time this runs.
    /// </summary>
    private void load()
    {
        this.machine.SetActive(true);
        this.machinecam.SetActive(true);
        this.crancontrol.SetActive(false);
        this.rcccanvas.SetActive(true);
        this.machinebefore.SetActive(false);
        this.SideCamera.SetActive(false);
        crancon2.Instance.rightfalse();
        crancon2.Instance.leftfalse();
    }

    private void Update()
    {
    }
}

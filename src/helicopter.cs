using UnityEngine;

public class helicopter : MonoBehaviour
{
    public GameObject CapsulePivot;
    public GameObject player;
    public float HeliSpeedAccMission;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Orbits the pivot on the world up axis at HeliSpeedAccMission degrees per second.
        transform.RotateAround(CapsulePivot.transform.position, Vector3.up, HeliSpeedAccMission * Time.deltaTime);
    }
}

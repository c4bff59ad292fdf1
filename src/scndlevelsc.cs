using UnityEngine;

public class scndlevelsc : MonoBehaviour
{
    public GamePoint GameController;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag=="blocks")
        {
            // EndCan runs 4 s after a blocks collider leaves; every exit schedules another call.
            Invoke("end", 4f);

        }
    }
    void end()
    {
        GameController.EndCan();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

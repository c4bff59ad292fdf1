using UnityEngine;
using UnityEngine.SceneManagement;

public class loadingscene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A new five-second Invoke is queued every frame, so the scene load starts five seconds
        // after the first frame.
        Invoke("success", 5);
    }
    void success()
	{
        // Loads build index 1, which must be the scene that follows this one.
        SceneManager.LoadScene(1);
    }
}

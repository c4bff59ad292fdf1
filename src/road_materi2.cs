using UnityEngine;

/// <summary>
/// Swaps the first material slot on body to black 0.5 s after the Player enters.
/// </summary>
public class road_materi2 : MonoBehaviour
{
    Material[] Mat;
    public Material black;
    public Material white;
    public GameObject body;
    // Start is called before the first frame update
    void Start()
    {
        Mat = body.GetComponent<Renderer>().materials;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag== "Player")
        {
            Invoke("Material_coal",0.5f);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Renderer.materials returns a copy, so only assigning the array back makes the change show.
    /// </summary>
    public void Material_coal()
    {
        Mat[0] = black;
        body.GetComponent<Renderer>().materials = Mat;
    }
}

using UnityEngine;

/// <summary>
/// When the Player enters, it starts the fall animation and after 1 s turns the first material
/// black.
/// </summary>
public class road_materi : MonoBehaviour
{
    Material[] Mat;
    public Material black;
    public Material white;
    public GameObject body;
    public GameObject Animation_fall;

    // Start is called before the first frame update
    void Start()
    {
        // The materials getter returns a copy, so the array must be assigned back in
        // Material_coal.
        Mat = body.GetComponent<Renderer>().materials;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Animation_fall.SetActive(true);
            Invoke("Material_coal", 1.0f);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Material_coal()
    {
        // Only slot 0 changes; an empty materials array throws here.
        Mat[0] = black;
        body.GetComponent<Renderer>().materials = Mat;
    }
}

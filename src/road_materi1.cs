using UnityEngine;

/// <summary>
/// Same as road_materi, without the fall animation.
/// </summary>
public class road_materi1 : MonoBehaviour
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
        if (other.gameObject.tag == "Player")
        {
            Invoke("Material_coal", 1.0f);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Material_coal()
    {
        // The change is only seen once the array is assigned back to the renderer.
        Mat[0] = black;
        body.GetComponent<Renderer>().materials = Mat;
    }
}

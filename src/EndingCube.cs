using UnityEngine;

/// <summary>
/// Holds canvas references only; it has no behaviour of its own.
/// </summary>
public class EndingCube : MonoBehaviour
{
    public Canvas RccCanvas;
    public Canvas EndCanvas;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

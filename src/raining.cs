using UnityEngine;

/// <summary>
/// Switches rain and its splash particles on and off together.
/// </summary>
public class raining : MonoBehaviour
{
    
    public ParticleSystem rain1;
    public ParticleSystem bounce1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void rain()
    {
        // Uses the old enableEmission flag; bounce1 follows rain1, so the two stay in step only if
        // they start that way.
        if (rain1.enableEmission == true)
        {
            rain1.enableEmission = false;
            bounce1.enableEmission = false;
        }
        else if(rain1.enableEmission == false)
        {
            rain1.enableEmission = true;
            bounce1.enableEmission = true;
        }
    }
}

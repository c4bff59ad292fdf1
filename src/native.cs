using UnityEngine;

public class native : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// These public hooks have empty bodies, so calling them has no effect.
    /// </summary>
    public void native1()
	{
    }
    public void native2()
    {
    }
    public void native3()
    {
    }

}

using UnityEngine;

public class lvl2rockani : MonoBehaviour
{
    public GameObject rock;
    public GameObject particles;
    public rock a;
    public bool q;
    /// <summary>
    /// The static numb is shared by every rock; Start sets it back to 0 for a new scene.
    /// numb1 copies it each frame for drill to read.
    /// </summary>
    public static int numb;
    public int numb1;
    // Start is called before the first frame update
    void Start()
    {
        numb = 0;
    }
	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag=="Player")
		{

		}
	}
	public void mc()
	{
         this.rock.SetActive(false);
    }
    public void mc1()
    {
        particles.SetActive(true);
    }
    private void OnTriggerEnter(Collider other)
	{
        // The flag q makes each rock count only once. Particles appear after one second and the
        // rock hides after two.
        if (other.gameObject.tag =="Player" && q == false)
		{
            a.Animate = true;
            Invoke("mc", 2);
            Invoke("mc1", 1);
            q = true;
            numb =numb+1;
            Debug.Log(numb);
        }
    }

    // Update is called once per frame
    void Update()
    {
        numb1 = numb;
    }
}

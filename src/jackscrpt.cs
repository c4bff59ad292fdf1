using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jackscrpt : MonoBehaviour
{
	public brdgcons a;
	Animator animator;
	public GameObject jeck1, jeck12, jeck13;
	public GameObject jeckcube,jeckcube2;
	Animation Take;
	public static jackscrpt Instance;

	// Start is called before the first frame update
	void Start()
    {
        animator = GetComponent<Animator>();
		Take = GetComponent<Animation>();
	}
	void Awake()
	{
		// Awake sets the static Instance before any Start runs, so other scripts can reach the last
		// loaded instance.
		Instance = this;
	}

	public void Anim()
	{
		// A speed of -1 plays the "Take 001" clip backwards, from its end.
		Take["Take 001"].speed = -1;
		Take["Take 001"].time = Take["Take 001"].length;
		Take.Play();
		print("control");
	}

	public void jeckof()
	{
		animator.SetBool("jeckoff", true);
	}
	void OnTriggerEnter(Collider other)
	{
		// The tag "jack" raises the first jack; win swaps in the jeck12 model two seconds later.
		if (other.gameObject.tag=="jack")
		{
			animator.SetBool("jeckani", true);
			a.scndjack();
			Invoke("win", 2f);
		}
		// The tag "jack2" swaps models at once and hides the touching object, so it can trigger
		// only once.
		if (other.gameObject.tag == "jack2")
		{
			Invoke("main", 2f);
			jeck13.SetActive(true);
			jeck1.SetActive(false);
			jeckcube2.SetActive(true);
			a.scndjack();
			other.gameObject.SetActive(false);
		}
		
	}
	void main()
	{
		a.mainfor.SetActive(true);
	}

	IEnumerator wait1()
	{
		yield return new WaitForSeconds(1);

	}
	void win()
	{
		a.mainfor.SetActive(true);
		jeck12.SetActive(true);
		jeck1.SetActive(false);
		jeckcube.SetActive(true);

	}

	// Update is called once per frame
	void Update()
    {
        
    }


}

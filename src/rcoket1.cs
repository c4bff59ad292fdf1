using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Same firing cycle as rcoket, but at a different fixed world position.
/// </summary>
public class rcoket1 : MonoBehaviour
{

    public Transform MissileBarrel;
    bool fireRate;
    int fireTime;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Func");
    }

    // Update is called once per frame
    public void Update()
    {

    }
     public void Awake()
    {
        MissileBarrel.gameObject.SetActive(true);
    }
    /// <summary>
    /// Each pass waits 2 seconds, spawns one missile, then starts itself again. Copies are never
    /// destroyed here.
    /// </summary>
    private IEnumerator Func()
    {
        yield return new WaitForSeconds(2f);
        Instantiate(MissileBarrel, new Vector3(437.40f, 20.4f, 48.4f), Quaternion.identity);



        StartCoroutine("Func");
    }
}

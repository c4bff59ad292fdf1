using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fires a copy of the missile every 2 seconds for as long as this object is active, at a fixed
/// world position.
/// </summary>
public class rcoket : MonoBehaviour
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
        // Activates the prefab reference in Awake, so every copy it spawns starts active.
        MissileBarrel.gameObject.SetActive(true);
    }
    private IEnumerator Func()
    {
        yield return new WaitForSeconds(2f);
        Instantiate(MissileBarrel, new Vector3(-10.7f, 27.1f, 480.4f), Quaternion.identity);



        // Restarts itself instead of looping; stopping the coroutine by name ends the cycle.
        StartCoroutine("Func");
    }
}

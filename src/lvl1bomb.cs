/*
 * One second after the object starts, a name-based Invoke shows the first bomb and hides the
 * second.
 */
using UnityEngine;

public class lvl1bomb : MonoBehaviour {
    public GameObject bombb1;
    public GameObject bombb2;

    private void Start()
    {
        base.Invoke("ppplant", 1f);
    }

    private void ppplant()
    {
        this.bombb1.SetActive(true);
        this.bombb2.SetActive(false);
    }

    private void Update()
    {
    }
}

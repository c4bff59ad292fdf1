/*
 * Counts trash-tagged colliders inside this trigger and shows the count in a Text every frame. A
 * win is declared when the count falls back to 0 on an exit. win is static, so Start resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class trash_clear_script : MonoBehaviour
{
    public static bool win = false;
    int count;
    public GamePoint win2;
    public GameObject trashpanel;
    public Text trash;
    // Start is called before the first frame update
    void Start()
    {
        win = false;

        trashpanel.SetActive(true);
        trash.enabled = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "trash")
        {
            count++;
            Debug.Log(count);
        }
    }
    private void OnTriggerExit(Collider other)
    {


        if (other.gameObject.tag=="trash")
        {
            count--;
            Debug.Log(count);
            win3();
        }


    }
    private void win3()
    {

        // This check runs only on exit, so an area that never held trash never wins. One item
        // entering and then leaving goes from 1 to 0 and wins.
        if (count == 0)
        {
            win = true;
            win2.EndCanWin();
        }

    }

    // Update is called once per frame
    void Update()
    {
        trash.text = count.ToString();
    }
}

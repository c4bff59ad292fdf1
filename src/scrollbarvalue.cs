/*
 * Sets a UI Scrollbar's position from the integer saved under the "lockNumb" PlayerPrefs key,
 * mapping bands of three values to fixed positions. Start runs locks at once and then every half
 * second, and unlock cancels it after one second. locks therefore runs at 0 s and 0.5 s, and also
 * at 1 s if that repeat fires before the cancel.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrollbarvalue : MonoBehaviour
{
    Scrollbar bar;


    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("locks", 0, 0.5f);
        Invoke("unlock", 1f);
    }

    void unlock()
    {
        // With no arguments, CancelInvoke stops every pending invoke on this behaviour, including
        // the repeating locks call.
        CancelInvoke();
    }

    void locks()
    {
        // Writes back the value it just read. A missing key reads as 0 and is then stored as 0.
        PlayerPrefs.SetInt("lockNumb", PlayerPrefs.GetInt("lockNumb"));
        print("lock     ........." + PlayerPrefs.GetInt("lockNumb"));
        bar = gameObject.GetComponent<Scrollbar>();
        // Three levels per band: 0–3 give 0, 4–6 give .142, 13–14 give .56, 15–17 give .715, 18–20
        // give .85699, and 21 or more gives 1.
        if (PlayerPrefs.GetInt("lockNumb") <=3)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            // Negative stored values also fall into this branch and give 0.
            bar.value = 0;
        }
        else if (PlayerPrefs.GetInt("lockNumb") > 3 && PlayerPrefs.GetInt("lockNumb") <= 6) 
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = .142f;
        }
        else if (PlayerPrefs.GetInt("lockNumb") > 6 && PlayerPrefs.GetInt("lockNumb") <= 9)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            // Values 7–9 give .279.
            bar.value = .279f;
        }
        else if (PlayerPrefs.GetInt("lockNumb") > 9 && PlayerPrefs.GetInt("lockNumb") <= 12)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            // Values 10–12 give .417.
            bar.value = .417f;
        }
        else if (PlayerPrefs.GetInt("lockNumb") > 12 && PlayerPrefs.GetInt("lockNumb") < 15) 
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = .56f;
        }
        else if (PlayerPrefs.GetInt("lockNumb") >= 15 && PlayerPrefs.GetInt("lockNumb") < 18)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = .715f;
        }
        else if (PlayerPrefs.GetInt("lockNumb") >= 18 && PlayerPrefs.GetInt("lockNumb") < 21) 
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = .85699f;
        }

        else if (PlayerPrefs.GetInt("lockNumb") >= 21)
        {
            bar = gameObject.GetComponent<Scrollbar>();
            bar.value = 1;
        }


    }
    void Update()
    {

    }
}

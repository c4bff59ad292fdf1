/*
 * Grows panelim's fill by 0.05 per frame while poi is enabled, taking twenty frames from 0 to 1,
 * and empties it whenever poi is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class imgflng2 : MonoBehaviour
{
    public Image panelim;
    public Canvas poi;
    public static imgflng2 Instance;
    public static bool adp;

    void Awake()
    {
        panelim.fillAmount = 0;
        Instance = this;
        adp = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (poi.enabled == true)
        {
            if (panelim.fillAmount < 1)
            {
                panelim.fillAmount = panelim.fillAmount + 0.05f;
            }
        }
        else { panelim.fillAmount = 0; }
    }
}

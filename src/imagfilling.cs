/*
 * Fills a UI image from empty to full in about 1.1 seconds and exposes the most recently awakened
 * instance through a static field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class imagfilling : MonoBehaviour {
    public Image panelim;
    public static imagfilling img;
	
	private void Start()
    {
        this.panelim.fillAmount = 0f;
    }

    private void Awake()
    {
        img = this;
    }

    private void Update()
    {
        if (this.panelim.fillAmount < 1f)
        {
            // Scaling by deltaTime keeps the rate at 0.9 per second whatever the frame rate.
            this.panelim.fillAmount += Time.deltaTime * 0.9f;
        }
    }
}

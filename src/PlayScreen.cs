/*
 * Drives the title scene: start, level, loading, quit and settings panels, store links and the
 * sound toggle. Start picks the first panel, opening the level list when PauseSetting.levelbool
 * was set by NextButton, and clears that flag; otherwise only the start canvas is shown. Sound
 * here is just the SoundOnOff pref and its icons, which also decide whether a click plays. The
 * listener volume is set to full on entry and left unchanged by ToggleSound. Update re-shows the
 * level panel while winq is set and opens the quit dialog on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;

public class PlayScreen : MonoBehaviour
{
    public Canvas StartCanvas;
    public Canvas LevelCanvas;
    public Canvas QuitCanvas;
    public Canvas LoadingCanvas;
    public Canvas TruckCanvas;
    static int SoundOnOff = 0;
    public AudioSource button;
    public GameObject soundon;
    public GameObject soundoff;
    public GameObject SettingPanel, startcanvas, lvlcanvas;
    /// <summary>
    /// Cleared in Start; while true, Update activates lvlcanvas again on every frame.
    /// </summary>
    public static bool winq;

    private void Awake()
    {
    }

    private void Start()
    {
        // AudioListener.volume is global and survives scene loads, and pausing in the game scene
        // sets it to 0, so it is reset here.
        if (AudioListener.volume != 1)
        {
            AudioListener.volume = 1;
        }

        winq = false;
        SoundOnOff = 0;
        // Writing the read value back stores the key, as 0 if it was absent.
        PlayerPrefs.SetInt("SoundOnOff", PlayerPrefs.GetInt("SoundOnOff"));
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }

        if (PauseSetting.levelbool)
        {
            // Enables LevelCanvas and activates lvlcanvas; the flag is cleared so a later load of
            // this scene shows the start screen again.
            this.LevelCanvas.enabled = true;
            lvlcanvas.SetActive(true);
            PauseSetting.levelbool = false;
        }
        else
        {
            // The default entry leaves only the start canvas enabled.
            this.LoadingCanvas.enabled = false;
            this.StartCanvas.enabled = true;
            this.LevelCanvas.enabled = false;
            this.QuitCanvas.enabled = false;
        }



    }

    void Update()
    {
        if (winq == true)
        {
            lvlcanvas.SetActive(true);
        }
        
         
        // A held Escape repeats this each frame; only the quit dialog is left enabled.
        if (Input.GetKey(KeyCode.Escape))
        {
            this.LoadingCanvas.enabled = false;
            this.StartCanvas.enabled = false;
            this.LevelCanvas.enabled = false;
            this.QuitCanvas.enabled = true;
        }

    }

    public void YesBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        Application.Quit();

    }

    public void NoBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        this.QuitCanvas.enabled = false;
        // Re-enables the start and level canvases together, not just whichever one was open before
        // Escape.
        this.StartCanvas.enabled = true;
        this.LevelCanvas.enabled = true;
    }

    public void play()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        this.StartCanvas.enabled = false;
        // Hides the start screen both as a Canvas component and as the startcanvas object.
        startcanvas.SetActive(false);
    }

    public void TruckbackBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        this.StartCanvas.enabled = true;
    }

    public void levelbackBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        this.LevelCanvas.enabled = false;
    }
    public void Rate()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        // Opens a store page through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bridgebuilder");
    }

    public void MoreGames()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }
    public void seting()
    {
        SettingPanel.SetActive(true);
    }
    public void setingback()
    {
        SettingPanel.SetActive(false);
    }

    /// <summary>
    /// Only the pref and the icons change here; the click plays only when sound is turned back on,
    /// and values other than 0 and 1 change nothing.
    /// </summary>
    public void ToggleSound()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
            PlayerPrefs.SetInt("SoundOnOff", 1);
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            this.button.Play();
            soundon.SetActive(true);
            soundoff.SetActive(false);
            PlayerPrefs.SetInt("SoundOnOff", 0);
        }

    }

}

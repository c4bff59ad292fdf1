/*
 * Runs the in-game pause, settings and quit dialogs, and the ad calls tied to them. Sound state
 * lives in the SoundOnOff pref (0 means on, 1 means off, and a missing key reads as 0). Start,
 * Update, ToggleSound and each button read that pref to set the listener volume, the on/off icons
 * and the click sound. Pausing happens in stages: pause mutes and shows its canvas, pausead shows
 * ads 0.6 s later, and FreezeTime nearly stops time 0.5 s after that. Resume, Restart, NextButton,
 * MainMenu, YesBtn and NoBtn set time back to normal speed.
 */
using admob;
using Heyzap;
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class PauseSetting : MonoBehaviour
{
    public Canvas RCCCanvas;
    public Canvas pauseCanvas;
    public Canvas QuitCanvas;
    public AudioSource button;
    /// <summary>
    /// Set only when MainMenu shows an interstitial; nothing shown here reads or clears it.
    /// </summary>
    public static bool AdmobSplash;
    public GameObject settin;
    public GameObject soundon;
    public GameObject soundoff;
    /// <summary>
    /// Carries a request across the scene load: NextButton sets it, and PlayScreen.Start opens the
    /// level list and sets it back to false.
    /// </summary>
    public static bool levelbool = false;

    private void Update()
    {
        Debug.Log(Time.timeScale);
        if (Input.GetKey(KeyCode.Escape))
        {
            // Near zero rather than zero, so scaled time crawls instead of halting; GetKey is true
            // on every frame the key is held, so this repeats while it is down.
            Time.timeScale = 0.0000001f;
            this.QuitCanvas.enabled = true;
        }

        // This runs every frame, so a volume set elsewhere lasts only until the next Update. The
        // open pause menu keeps the silence that pause set.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0 && !this.pauseCanvas.enabled)
        {
            AudioListener.volume = 1;
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            // Only the exact value 1 mutes here; any value other than 0 or 1 leaves the volume as
            // it was.
            AudioListener.volume = 0;
        }
        
    }

    private void Start()
    {
        // Brings the icons and listener volume in line with the saved setting when the scene
        // starts; any other stored value changes neither.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
            AudioListener.volume = 1;
            
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
            AudioListener.volume = 0;
        }
    }

    public void setting()
    {

        // activeInHierarchy is false while a parent is inactive, so in that case this branch is
        // skipped and the panel is activated.
        if (settin.activeInHierarchy)
        {
            settin.SetActive(false);

        }
        else if (!settin.activeInHierarchy)
        {
            settin.SetActive(true);

        }
    }

    public void settingback()
    {
        settin.SetActive(false);
        // Closing settings also restores full speed, whether or not time had been slowed.
        Time.timeScale = 1;
    }

    public void ToggleSound()
    {
        Debug.Log("sounddddddddd");
        // Flips the pref between 0 and 1 and applies the volume at once; the click plays only in
        // the branch that turns sound back on.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            Debug.Log("soundoff");
            soundon.SetActive(false);
            soundoff.SetActive(true);
            PlayerPrefs.SetInt("SoundOnOff", 1);
            AudioListener.volume = 0;
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            button.Play();
            soundon.SetActive(true);
            soundoff.SetActive(false);
            Debug.Log("soundonnn");
            PlayerPrefs.SetInt("SoundOnOff", 0);
            AudioListener.volume = 1;
        }


    }

    public void pause()
    {
        // Invoke counts scaled time, which still runs at its pre-pause speed here, so the ad call
        // follows about 0.6 s later.
        this.Invoke("pausead", 0.6f);
        // Muted at once whatever the pref says; Resume and the scene-leaving buttons set it back
        // to 1.
        AudioListener.volume = 0;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        this.pauseCanvas.enabled = true;
    }

    public void pausead()
    {
        // Ads run only while ADSUNLOCK reads 0, which includes a missing key. A medium rectangle
        // goes to the top left, then at most one full-screen ad: Unity Ads if ready, otherwise the
        // Heyzap interstitial if available.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "defaultBanner");
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if(HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.fetch();
                HZInterstitialAd.show();
            }
        }
        // Time is frozen only after the ads are requested, about 1.1 s of scaled time after pause
        // was pressed.
        this.Invoke("FreezeTime", 0.5f);
    }

    public void FreezeTime()
    {
        Debug.Log("pauseadd");
        Time.timeScale = 0.000001f;
    }

    /// <summary>
    /// Reloads the current scene at normal speed and full volume, then stores SoundOnOff as 0.
    /// </summary>
    public void Restart()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        AudioListener.volume = 1;
        Time.timeScale = 1f;
        StartCoroutine(Example());
        Application.LoadLevel(Application.loadedLevel);
        PlayerPrefs.SetInt("SoundOnOff", 0);
        
        // Removes the pause rectangle and shows a small top-right banner under the same id, the
        // same swap Resume does.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
    }

    public void Resume()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        AudioListener.volume = 1;
        Time.timeScale = 1f;
        // Re-enables RCCCanvas and hides the pause menu, undoing what pause showed.
        this.RCCCanvas.enabled = true;
        this.pauseCanvas.enabled = false;

        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
    }

    public void NextButton()
    {
        Time.timeScale = 1;
        StartCoroutine(Example());
        Application.LoadLevel("PlayScreen1");
        // Read by PlayScreen.Start after the load to open the level list instead of the start
        // screen.
        levelbool = true;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
            AudioListener.volume = 1;
        }
        PlayerPrefs.SetInt("DestroyBackground", 1);
        PlayerPrefs.SetInt("SoundOnOff", 0);
    }

    public void MainMenu()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
            AudioListener.volume = 1;
        }
        Time.timeScale = 1;
        StartCoroutine(Example());
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("Loading");
        PlayerPrefs.SetInt("SoundOnOff", 0);

        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            // Shows a ready interstitial and queues the next one right away; when none is ready,
            // the StartApp splash is shown instead.
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
                Admob.Instance().loadInterstitial();
                AdmobSplash = true;
            }
            else
            {
                StartApp.StartAppWrapper.init();
                StartApp.StartAppWrapper.showSplash();
            }
        }
    }

    public void YesBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        Time.timeScale = 1;
        StartCoroutine(Example());
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("PlayScreen1");
        AudioListener.volume = 1;
    }

    public void NoBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            this.button.Play();
        }
        // Undoes the Escape slowdown and sets full volume, then closes the quit dialog.
        StartCoroutine(Example());
         AudioListener.volume = 1;
        Time.timeScale = 1;
        this.QuitCanvas.enabled = false;
    }

    /// <summary>
    /// Waits 2 s of scaled time and does nothing else; StartCoroutine returns at once, so callers
    /// carry on without waiting for it.
    /// </summary>
    private IEnumerator Example()
    {
        yield return new WaitForSeconds(2f);
    }
}

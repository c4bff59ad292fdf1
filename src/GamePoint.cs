/*
 * Runs one level of a vehicle game from the player vehicle's side. It manages a per-level
 * countdown with three stars, a hit count, trigger zones that must be held while stopped, and the
 * fail and win end screens with their ads. Start picks the clock length from the LevelNumber
 * preference, and Update counts it down, removes stars and calls EndCan when time runs out.
 * Collisions and zones change shared fields such as live, TimerBool, timeincr and win, and a
 * completed hold leads through EndCanWin to saved stars, the next LevelNumber and WinCan. A
 * rewarded ad, seen through UnityAdsRewardedButton.rewar in Update, runs reward12 to close the end
 * screen and restart the clock.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using StartApp;
using Heyzap;
using UnityEngine.Advertisements;

public class GamePoint : MonoBehaviour 
{
	public GameObject[] dumarmyman;
	public Canvas EndCanvas;
	public GameObject[] lvlcube;
	/// <summary>
	/// Hits this vehicle can still take. Start and reward12 set it to 3 and each Object-tagged
	/// collision takes one, so the fourth hit makes it -1 and ends the run.
	/// </summary>
	private int live;
	/// <summary>
	/// Stars earned, 1 to 3, worked out from the time left in EndCanWin and written to the level's
	/// star preference.
	/// </summary>
	private int StarNumber;
	/// <summary>
	/// Shown and hidden by showGogo, which flips its enabled flag.
	/// </summary>
	Renderer rendering;
	public Text timing;
	/// <summary>
	/// Seconds left on the level clock. Start sets it per level and Update lowers it while q.tim is
	/// true; Update does not clamp it at zero.
	/// </summary>
	private float timer;
	private int minutes;
	private int seconds;
	/// <summary>
	/// State for showGogo: true after it has hidden the renderer.
	/// </summary>
	bool hidden;
	/// <summary>
	/// True while the vehicle is held stopped in a hold zone. While it is set, Update adds frame
	/// time to timeincr; when it is cleared, timeincr goes back to 0.
	/// </summary>
	public bool TimerBool;
	/// <summary>
	/// Seconds spent so far in the current hold. OnTriggerStay compares it with 5 s, or with 4.5 s
	/// for EndBox.
	/// </summary>
	private float timeincr;
	public GameObject tryBtn;
	public GameObject nextBtn;
	public GameObject imageFailed;
	public GameObject imageComplete;
	public AudioSource damage;
	public AudioSource good;
	public AudioSource congrats;
	public AudioSource lose;
	public Image ImageSld;
	public Text TextSld;
	public Image star1;
	public Image star2;
	public Image star3;
	public GameObject partic;
	public GameObject  badMoveTxt;
	public GameObject badmv;
	public GameObject rock1;
	public GameObject rock2;
	public GameObject rock3;
	public GameObject rock4;
	public GameObject rock5;
	public GameObject rock6;

	public GameObject rock11;
	public GameObject rock22;
	public GameObject rock33;
	public GameObject rock44;
	public GameObject rock55;
	public GameObject rock66;

	public GameObject rockmini1;
	public GameObject rockmini2;
	public GameObject rockmini3;
	public GameObject rockmini4;
	public GameObject rockmini5;
	public GameObject rockmini6;

	public GameObject rockmini11;
	public GameObject rockmini22;
	public GameObject rockmini33;
	public GameObject rockmini44;
	public GameObject rockmini55;
	public GameObject rockmini66;

	public AudioSource rockfall;
	public AudioSource mainaudio;
	public GameObject arrow;
	public GameObject cranebtn;
	public GameObject cranepanel;
	public GameObject rccbtnoff;
	public GameObject clay;
	public GameObject clay1;
	public GameObject clay3;
	public GameObject clay4;
	/// <summary>
	/// Set by cranebtn123. The sand triggers in OnTriggerEnter show their clay object and set
	/// crane1 only when this is true.
	/// </summary>
	public bool crane;
	public bool crane1;
	public GameObject crandumm;
	public GameObject newrock1;
	public GameObject newrock2;
	public GameObject newrock3;
	public GameObject newrock4;
	public GameObject water;
	/// <summary>
	/// Update counts the clock down only while q.tim is true.
	/// </summary>
	public manage q;
	public GameObject paint;
	public GameObject parked;
	public GameObject rcccann;
	public GameObject parkingloading;
	public GameObject[] ridbtn;
    public GameObject rcccanv;
	public GameObject mobile;
	public GameObject third;
	public GameObject cam;
	public GameObject rcccam;
	public GameObject lvl1cube;
	public bombblast we;
	/// <summary>
	/// Set once a hold zone is completed, so the stage switch or EndCanWin is scheduled only once.
	/// Nothing in this class clears it.
	/// </summary>
	public bool win;
	public GameObject doorbtn;
	private BoxCollider collider;
	private BoxCollider[] colliders;

	public GameObject machine;
	public GameObject machinecam;
	public GameObject roller;
	public GameObject rollercam;
	public GameObject tractor;
	public GameObject tractorcam;
	public GameObject[] lvl18cubes;
	public GameObject dummy18lvl1;
	public GameObject dummy18lvl2;
	public GameObject[] dvlvl18;
	public sliderscript sli;

	public GameObject towerkrn1;
	public GameObject krncam;
	public GameObject dummytruck;
	public GameObject orignaltruck;
	public GameObject cubelvl1;
	public GameObject truckcam;
	public GameObject cranecontrol;

	/// <summary>
	/// Holds the instance whose Awake ran last, so other scripts can reach it.
	/// </summary>
	public static GamePoint game;

	/// <summary>
	/// Position and rotation of the last reward-tagged zone entered. reward12 puts the active
	/// machine there, and an x of exactly 0 counts as no saved point.
	/// </summary>
	[HideInInspector] public Vector3 trailVectorPosition;
	[HideInInspector] public Vector3 trailVectorrotation;
	/// <summary>
	/// Makes the jump from level 12 to 13 in EndCanWin happen at most once for this component.
	/// </summary>
	public bool lvl12;
	/// <summary>
	/// Set after the first interstitial try on the fail or win screen; only Start clears it.
	/// </summary>
	bool Ads = false;
	void Awake(){
		game = this;
	}

	void Start()
	{
		//admob banner
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_RIGHT, 0,"defaultBanner");
		}

		collider = GetComponent<BoxCollider>();

		Debug.Log(timeincr);
		Debug.Log(TimerBool);
		Invoke("canvason",2f);
		print("leeeeeeee"+PlayerPrefs.GetInt("LevelNumber"));
		// Each run starts with three lives; see the hit handling in OnCollisionEnter.
		live = 3;
        // Clock length by level: 300 s (05:00) in most levels and 480 s (08:00) in levels 5, 10,
        // 15 and 20. Levels 4, 9, 14 and 19 also turn on newrock1. A level number outside 1 to 26
        // matches no branch and leaves timer at 0.
        if (PlayerPrefs.GetInt("LevelNumber")==1){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==2){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==3){
			timer = 300f;

		}
		else if (PlayerPrefs.GetInt("LevelNumber")==4){
			timer = 300f;
			newrock1.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==5){
			timer = 480f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==6){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==7){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==8){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==9){
			timer = 300f;
			newrock1.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==10){
			timer = 480f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==11){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==12){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==13){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==14){
			timer = 300f;
			newrock1.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==15){
			timer = 480f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==16){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==17){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==18){
			timer = 300f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==19){
			timer = 300f;
			newrock1.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("LevelNumber")==20){
			timer = 480f;
		}
		else if (PlayerPrefs.GetInt("LevelNumber") == 21) {
			timer = 300f;
		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 22) {
			timer = 300f;
		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 23) {
			timer = 300f;
		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 24) {
			timer = 300f;
		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 25) {
			timer = 300f;
		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 26) {
			timer = 300f;
		} 

		badMoveTxt.SetActive(false);

		Ads = false;
	}

	void canvason(){
	}

	void Update() 
    {
		// A rewarded ad raises this static flag. It is handled once here and cleared, so reward12
		// does not run again on the next frame.
		if (UnityAdsRewardedButton.rewar) {
			reward12 ();
			UnityAdsRewardedButton.rewar = false;

		}
		Debug.Log (trailVectorPosition);
		Debug.Log (trailVectorrotation);
		// Keeps unloadblocks.UnloadStep within 0 to 3 by wrapping any larger value back to 0.
		if (unloadblocks.UnloadStep > 3) {
			unloadblocks.UnloadStep = 0;
		}

		if(q.tim)
		{
			timer -= Time.deltaTime;
		}
		// Clock text as mm:ss. For example, 125.7 s gives minutes 2 and seconds 5, shown as 02:05.
		minutes=(int) (timer / 60f);
		seconds=(int) (timer % 60f);
		timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");

		// timeincr measures how long TimerBool has stayed true. Any frame with it false sets
		// timeincr back to 0, so leaving a zone starts the next hold from zero.
		if(TimerBool == true)
		{
			timeincr += Time.deltaTime;
			parkingloading.SetActive(true);
            
		}

		if(TimerBool == false)
		{
			timeincr = 0;
		}

		// Only levels 1 to 20 have a branch here, all with the same limits: below 30 s the third
		// star goes, below 15 s the second, and at exactly 0 the first. At 20 s left, only star3
		// is hidden. Levels 21 to 26 count down without losing stars or ending here.
		if(PlayerPrefs.GetInt("LevelNumber")==1){
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			// Once timer reaches zero this branch repeats every frame while the countdown keeps
			// going; EndCan sets the fail screen up only the first time.
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		
		else if(PlayerPrefs.GetInt("LevelNumber")==2){
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==3){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}

		else if(PlayerPrefs.GetInt("LevelNumber")==4){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==5){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==6){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==7){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==8){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==9){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==10){
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==11){
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==12){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==13){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==14){
		
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==15){
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==16){
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==17){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==18){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==19){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}
		else if(PlayerPrefs.GetInt("LevelNumber")==20){
			
			if(timer < 30f)
			{
				star3.enabled=false;
			}
			if(timer < 15f)
			{
				star2.enabled=false;
			}
			if(timer == 0)
			{
				star1.enabled=false;
			}
			if(timer <= 0f)
			{
				EndCan();
			}
		}

	}
	
	void OnCollisionEnter(Collision other)
	{
		// Each hit by an Object-tagged body costs one life. Once live is below 0, every further
		// hit schedules EndCan again, and the guard in EndCan turns these into a single fail
		// screen.
		if(other.gameObject.tag == "Object")
		{

			if(PlayerPrefs.GetInt("SoundOnOff")==0){
            }

            live--;	
            if(live < 0)
			{
				Invoke("EndCan",2f);
			}
		}
		else if  (other.gameObject.tag == "gameend")
		{
			// A gameend body ends the run after 1 s, however many lives are left.
			Invoke ("EndCan",1f);
		}
	}

	/// <summary>
	/// Hides the bad-move warning that OnTriggerEnter shows for 2 s when the vehicle enters EndBox
	/// too fast.
	/// </summary>
	void badmov(){
		

		badMoveTxt.SetActive(false);
		badmv.SetActive(false);
	}
	/// <summary>
	/// Shows the fail screen: it mutes all audio, stores SoundOnOff as 1, swaps in the retry button
	/// and failed image, and asks endcanadd for ads 1 s later. WinCan also enables EndCanvas, so a
	/// call after a win returns at the guard and keeps the win layout.
	/// </summary>
	public void EndCan()
	{
		// The clock calls this every frame once it is out, so the fail screen is set up once.
		if(EndCanvas.enabled){
			return;
		}
		AudioListener.volume=0;
		PlayerPrefs.SetInt("SoundOnOff",1);
		EndCanvas.enabled = true;
		tryBtn.SetActive(true);
		nextBtn.SetActive(false);
		imageFailed.SetActive(true);
		imageComplete.SetActive(false);
		Invoke ("endcanadd",1f);
	}
	/// <summary>
	/// Unless ads are unlocked, shows a medium rectangle banner at top left. On the first try only,
	/// it shows one interstitial from the first network that reports one ready, in the order
	/// Heyzap, Unity Ads, AdMob.
	/// </summary>
	void endcanadd(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0,"defaultBanner");
			if(Ads == false){
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.fetch ();
					Heyzap.HZInterstitialAd.show ();

				} else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
					UnityEngine.Advertisements.Advertisement.Show ();

				} else if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();
					// After an AdMob interstitial is shown, another is requested for later.
					admob.Admob.Instance ().loadInterstitial ();


				} 
					// Set even when no network had an ad ready, so there is no retry.
					Ads = true;
				

			} 
		}
	}
	/// <summary>
	/// Win layout of the same end canvas: the next button and complete image replace retry and
	/// failed, and rcccann is hidden. Ads follow 1 s later through winad.
	/// </summary>
	public void WinCan()
	{	
		AudioListener.volume=0;
		PlayerPrefs.SetInt("SoundOnOff",1);
		EndCanvas.enabled = true;
		tryBtn.SetActive(false);
		nextBtn.SetActive(true);
		imageFailed.SetActive(false);
		imageComplete.SetActive(true);
		rcccann.SetActive(false);
		Invoke ("winad",1f);
	}
	/// <summary>
	/// Works like endcanadd but tries Unity Ads, then AdMob, and falls back to StartApp, which is
	/// loaded and shown in the same step when neither is ready.
	/// </summary>
	void winad(){
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0,"defaultBanner");
			if(Ads == false){
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
					UnityEngine.Advertisements.Advertisement.Show ();

				} else if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();
					admob.Admob.Instance ().loadInterstitial ();

				} else {
					StartAppWrapper.loadAd ();
					StartAppWrapper.showAd ();
				}
				Ads = true;
			} 
		}
	}


	/// <summary>
	/// Scores a completed level: stars from the time left are saved, then with lives left the level
	/// number moves on and the win screen opens; otherwise the fail screen follows after 2 s. Stars
	/// are written before lives are checked, so a run with live below 0 still saves them.
	/// </summary>
	public void EndCanWin()
	{
		print ("sfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsd");
		// The stars left on screen: 30 s or more gives 3, 15 s or more gives 2, and less gives 1.
		if(timer >= 30)
		{
			StarNumber = 3;
		}
		if(timer >= 15 && timer < 30)
		{
			StarNumber = 2;	
		}
		if(timer < 15){
			StarNumber = 1;
		}


        // Star key per level: levels 1 to 11 write L1Star to L11Star, and level 11 also fills
        // L12Star while spcllvl is 0. From level 12 to 22 the key runs one ahead (level 12 writes
        // L13Star). Level 23 also writes L23Star, and 24 to 26 use their own number.
        if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			PlayerPrefs.SetInt ("L1Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			PlayerPrefs.SetInt ("L2Star", StarNumber);
			print ("L2Star   " + PlayerPrefs.GetInt ("L2Star"));
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			PlayerPrefs.SetInt ("L3Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			PlayerPrefs.SetInt ("L4Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			PlayerPrefs.SetInt ("L5Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			PlayerPrefs.SetInt ("L6Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			PlayerPrefs.SetInt ("L7Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			PlayerPrefs.SetInt ("L8Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			PlayerPrefs.SetInt ("L9Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			PlayerPrefs.SetInt ("L10Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			PlayerPrefs.SetInt ("L11Star", StarNumber);
			if (PlayerPrefs.GetInt ("spcllvl") == 0) {
				PlayerPrefs.SetInt ("L12Star", StarNumber);
		
			}
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			PlayerPrefs.SetInt ("L13Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			PlayerPrefs.SetInt ("L14Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			PlayerPrefs.SetInt ("L15Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			PlayerPrefs.SetInt ("L16Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			PlayerPrefs.SetInt ("L17Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
			PlayerPrefs.SetInt ("L18Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			PlayerPrefs.SetInt ("L19Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
			PlayerPrefs.SetInt ("L20Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			PlayerPrefs.SetInt ("L21Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 21) {
			PlayerPrefs.SetInt ("L22Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 22) {
			PlayerPrefs.SetInt ("L23Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 23) {
			PlayerPrefs.SetInt ("L23Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 24) {
			PlayerPrefs.SetInt ("L24Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 25) {
			PlayerPrefs.SetInt ("L25Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 26) {
			PlayerPrefs.SetInt ("L26Star", StarNumber);
		} 

		if(live>=0){
			Debug.Log (PlayerPrefs.GetInt ("LevelNumber"));
			Debug.Log (PlayerPrefs.GetInt ("spcllvl"));

			// Levels below 22 advance by one, and reaching 11 resets spcllvl to 0. For example, a
			// win on level 10 stores L10Star, moves LevelNumber to 11 and clears spcllvl.
			if (PlayerPrefs.GetInt ("LevelNumber") < 22) {
				PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") + 1);
				if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
					PlayerPrefs.SetInt ("spcllvl", 0);
				}
			}
			// With spcllvl still 0, arriving at 12 is turned into 13, so a win on level 11 goes on
			// to level 13.
			if (PlayerPrefs.GetInt ("LevelNumber") == 12 && PlayerPrefs.GetInt ("spcllvl") == 0 && !lvl12) {
				PlayerPrefs.SetInt ("LevelNumber", 13);
				Debug.Log ("zzzzzzzzzzzzzzzzz");
				lvl12 = true;
			}
			// Level 22 ends the sequence: PlayScreen1 is loaded 2 s after the win screen opens.
			if (PlayerPrefs.GetInt ("LevelNumber") == 22) {
				Invoke ("lastLevel", 2f);
			
			}
				WinCan();
			
			
		}

		else if(live<0){
			Invoke("EndCan",2f);
		}
		// Stops the hold, so Update resets timeincr.
		TimerBool = false;

	}
	/// <summary>
	/// Polls the static trash_clear_script.win flag. When it is set, this runs EndCanWin and clears
	/// the flag, so the win is handled once.
	/// </summary>
	void trashclear(){
		if (trash_clear_script.win) {
			Invoke ("EndCanWin", 0f);
			Debug.Log (trash_clear_script.win);
			trash_clear_script.win = false;
		}
	}


	/// <summary>
	/// Hands the level from the driven truck to the tower crane. The truck, its camera, the canvas
	/// and the ride button go away, and a dummy truck plus the crane with its camera and controls
	/// appear. TimerBool is cleared, and camerasc.Instance.cameracall runs last.
	/// </summary>
	public void levell1()
	{
		rcccanv.SetActive(false);
		rcccam.SetActive(false);
		parkingloading.SetActive(false);
		ridbtn[0].SetActive(false);
		TimerBool = false;
		towerkrn1.SetActive(true);
		krncam.SetActive(true);
		dummytruck.SetActive(true);
		cubelvl1.SetActive(false);
		truckcam.SetActive(false);
		orignaltruck.SetActive(false);
		cranecontrol.SetActive(true);
		camerasc.Instance.cameracall();
	}
	/// <summary>
	/// Toggles the renderer on each call, using hidden to know which way to flip.
	/// </summary>
	void showGogo()
	{
		if(hidden == false)
		{
			rendering.enabled = false;
			hidden = true;
		}
		else
		{
			rendering.enabled = true ;
			hidden = false;
		}
	}

	void tioff()
	{
	}


	/// <summary>
	/// Leaving an lvl1 or EndBox zone stops the hold: TimerBool is cleared, the slider goes back to
	/// 0 and parkingloading is hidden.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		// This check sits outside the else-if chain below, so an lvl1 exit is also tested against
		// the other tags.
		if (other.gameObject.tag == "lvl1") 
		{
			TimerBool = false;

			sliderscript.Instance.mainSlider.value = 0.0f;
			parkingloading.SetActive(false);
			Invoke ("tioff", 0.5f);
		}

		if(other.gameObject.tag=="EndBox")
		{
			TimerBool = false;
			sliderscript.Instance.mainSlider.value = 0.0f;
			parkingloading.SetActive(false);
			Invoke ("tioff", 0.5f);
		}
		else if (other.gameObject.tag == "door") {
			doorbtn.SetActive (false);
		
		}
		else if (other.gameObject.tag == "tunnel" && PlayerPrefs.GetInt ("LevelNumber") == 4 ) {
			colliders = gameObject.GetComponents<BoxCollider>();

		}
	}
void OnTriggerEnter(Collider other)
	{
		 // Only the first matching tag in this chain is handled on entry.
		 if(other.gameObject.tag=="gameend")
		{
			Invoke ("EndCan", 1f);
		}


		else if (other.gameObject.tag == "tunnel") {

			if (PlayerPrefs.GetInt ("LevelNumber") == 4 ) {
				colliders = gameObject.GetComponents<BoxCollider>();

			}
		}

		 else if (other.gameObject.tag == "door") {
			doorbtn.SetActive (true);




		}
		 else if(other.gameObject.tag == "aim")
		{
			other.gameObject.SetActive (false);
		}
		else if(other.gameObject.tag == "aim1")
		{
			other.gameObject.SetActive (false);
		}
		else if(other.gameObject.tag == "aim2")
		{
			other.gameObject.SetActive (false);
		}
		else if(other.gameObject.tag == "water")
		{
			water.SetActive (true);
		}
		else if(other.gameObject.tag == "wateroff")
		{
			water.SetActive (false);
		}
		else if(other.gameObject.tag == "paint")
		{
			paint.SetActive (true);
		}
		else if(other.gameObject.tag == "paintoff")
		{
			paint.SetActive (false);
		}
		else if(other.gameObject.tag == "sand")
		{
			// Sand zones only count after cranebtn123 has set crane.
			if(crane == true)
			{
				clay.SetActive (true);
				crane1 = true;
			}
		}
		else if(other.gameObject.tag == "sand1")
		{
			if(crane == true)
			{
				clay1.SetActive (true);
				crane1 = true;
			}
		}
		else if(other.gameObject.tag == "sand2")
		{
			if(crane == true)
			{
				clay3.SetActive (true);
				crane1 = true;
			}
		}
		else if(other.gameObject.tag == "sand3")
		{
			if(crane == true)
			{
				clay4.SetActive (true);
				crane1 = true;
			}
		}
		else if(other.gameObject.tag == "offrock")
		{
			// Hides both groups of six rocks at once.
			Debug.Log("offrock");
			rock1.SetActive (false);
			rock2.SetActive (false);
			rock3.SetActive (false);
			rock4.SetActive (false);
			rock5.SetActive (false);
			rock6.SetActive (false);

			rock11.SetActive (false);
			rock22.SetActive (false);
			rock33.SetActive (false);
			rock44.SetActive (false);
			rock55.SetActive (false);
			rock66.SetActive (false);
		}
		else if(other.gameObject.tag == "rockfalse1")
		{
			rockmini1.SetActive (false);
			rockmini2.SetActive (false);
			rockmini3.SetActive (false);
			rockmini4.SetActive (false);
			rockmini5.SetActive (false);
			rockmini6.SetActive (false);
		}
		else if(other.gameObject.tag == "rockfalse2")
		{
			rockmini11.SetActive (false);
			rockmini22.SetActive (false);
			rockmini33.SetActive (false);
			rockmini44.SetActive (false);
			rockmini55.SetActive (false);
			rockmini66.SetActive (false);
		}
		else if(other.gameObject.tag == "soundplay")
		{
			// Swaps the main track for the rockfall sound; soundstop swaps back.
			rockfall.Play ();
			mainaudio.Stop ();
		}
		else if(other.gameObject.tag == "soundstop")
		{
			rockfall.Stop ();
			mainaudio.Play ();
		}
		else if(other.gameObject.tag == "arrowoff")
		{
			arrow.SetActive (false);
		}
		else if (other.gameObject.tag == "EndBox") {
			
					// Entering EndBox at speed above 1 shows the bad-move warning for 2 s. The win
					// itself comes from OnTriggerStay once the vehicle has stopped.
					if (gameObject.GetComponent<RCC_CarControllerV3> ().speed > 1f) {

						badMoveTxt.SetActive (true);
						Invoke ("badmov", 2f);
					}
		}
		else if(other.gameObject.tag=="reward"){
			// Saves this zone as the point reward12 moves the active machine back to.
			trailVectorPosition = other.gameObject.transform.position;
			trailVectorrotation = other.gameObject.transform.eulerAngles;
			Debug.Log (trailVectorPosition);

		}

    }

  
	/// <summary>
	/// Unity calls this each physics step while a collider stays inside a zone. Each hold zone sets
	/// TimerBool while speed is below 1, and speeding up again does not clear it. Time therefore
	/// keeps adding up until the vehicle leaves the zone or the hold completes.
	/// </summary>
	void OnTriggerStay(Collider other)
	{

		
		if(other.gameObject.tag == "lvl1")
		{
			
			if(gameObject.GetComponent<RCC_CarControllerV3>().speed < 1)
			{
				TimerBool = true;
				// After more than 5 s the ride button appears. TimerBool stays set here, so
				// timeincr keeps growing until OnTriggerExit.
				if(timeincr > 5f)
				{
					ridbtn[0].SetActive(true);
				}
			}
		}

		else if (other.gameObject.tag == "18lvl1") {
			// First stage of a three-zone chain. After 5 s the roller and its camera replace the
			// machine, the marker moves from lvl18cubes[0] to [1], and the zone and this vehicle
			// are switched off. On level 21 the dvlvl18 markers move on as well.
			if (gameObject.GetComponent<RCC_CarControllerV3> ().speed < 1) {
				
				TimerBool = true; 
				parkingloading.SetActive(true);
				if(timeincr > 5f)
				{
					if (!win) {
						roller.SetActive (true);
						rollercam.SetActive (true);
						parkingloading.SetActive(false);
						lvl18cubes[0].SetActive(false);
						lvl18cubes[1].SetActive(true);
						machine.SetActive (false);
						machinecam.SetActive (false);
						other.gameObject.SetActive (false);
						// This object is switched off here, but the rest of this method still runs
						// to the end in this call.
						gameObject.SetActive (false);
						if (PlayerPrefs.GetInt ("LevelNumber") == 21) {
							dvlvl18 [0].SetActive (false);
							dvlvl18 [1].SetActive (true);
						}

					}
					// win is set even when the block above was skipped, and the hold is ended so
					// the switch is not retried.
					win = true;

					TimerBool = false;
					sli.mainSlider.value = 0.0f;
					parkingloading.SetActive(false);
				}
			}
		
		}
		else if (other.gameObject.tag == "18lvl2") {
			// Second stage: the tractor and its camera replace the roller, and the marker moves
			// from lvl18cubes[1] to [2]. Unlike the first stage, it does not switch this object
			// off.
			if (gameObject.GetComponent<RCC_CarControllerV3> ().speed < 1) {
				
				TimerBool = true; 
				parkingloading.SetActive(true);
				if(timeincr > 5f)
				{
					if (!win) {
						tractor.SetActive (true);
						tractorcam.SetActive (true);
						parkingloading.SetActive(false);
						lvl18cubes[1].SetActive(false);
						lvl18cubes[2].SetActive(true);
						roller.SetActive (false);
						rollercam.SetActive (false);
						if (PlayerPrefs.GetInt ("LevelNumber") == 21) {
							dvlvl18 [1].SetActive (false);
							dvlvl18 [2].SetActive (true);
						}

					}
					win = true;

					TimerBool = false;
					sli.mainSlider.value = 0.0f;
					parkingloading.SetActive(false);
				}
			}

		}
		else if (other.gameObject.tag == "18lvl3") {
			// Last stage: after 5 s the level is scored through EndCanWin 1 s later.
			if (gameObject.GetComponent<RCC_CarControllerV3> ().speed < 1) {
				
				TimerBool = true; 
				parkingloading.SetActive(true);
				if(timeincr > 5f)
				{
					if (!win) {


						Invoke ("EndCanWin", 1f);

					}
					win = true;

					TimerBool = false;
				}
			}

		}
		else if (other.gameObject.tag == "EndBox") {
			// Final parking: 4.5 s stopped inside schedules EndCanWin after 0.2 s, and win limits
			// it to one call.
			if (gameObject.GetComponent<RCC_CarControllerV3> ().speed < 1f) {
				TimerBool = true;
				if (timeincr > 4.5f) {
					if (!win) {


						Invoke ("EndCanWin", 0.2f);

					}
					win = true;

					TimerBool = false;
				}
			}
		}
		else if(other.gameObject.tag == "crane")
		{
			// Reaching a crane zone removes the zone and shows cranebtn.
			Debug.Log ("WinCan");
			other.gameObject.SetActive(false);
			cranebtn.SetActive(true);
		}


    }
	 /// <summary>
	 /// Switches from driving to the crane. It hides this vehicle, rccbtnoff and cranebtn, shows
	 /// crandumm and cranepanel, and sets crane so the sand zones start showing clay.
	 /// </summary>
	 public void cranebtn123()
	{
		gameObject.SetActive(false);
		crandumm.SetActive (true);
		crane = true;
		cranebtn.SetActive (false);
		cranepanel.SetActive (true);
		rccbtnoff.SetActive(false);
	}
		
	/// <summary>
	/// Loads PlayScreen1; EndCanWin schedules this when LevelNumber reaches 22.
	/// </summary>
	void lastLevel(){
		Application.LoadLevel ("PlayScreen1");		
	}
	/// <summary>
	/// Revives the run after a rewarded ad. It unpauses time, hides the end canvas, and moves the
	/// active machine, roller or tractor back to the saved reward point where one applies. It then
	/// restarts this object, turns sound back on and resets the clock, lives and stars.
	/// </summary>
	public void reward12(){
		Time.timeScale = 1;
		EndCanvas.enabled = false;
		// The saved point is used only on levels 4, 8, 14, 19 and 21, and on level 11 when spcllvl
		// is 11. An x of exactly 0 means no reward zone was entered.
		if (PlayerPrefs.GetInt ("LevelNumber") == 4 || PlayerPrefs.GetInt ("LevelNumber") == 8 ||PlayerPrefs.GetInt ("LevelNumber") == 14 || PlayerPrefs.GetInt ("LevelNumber") == 19 || PlayerPrefs.GetInt ("LevelNumber") == 21) {
			if (trailVectorPosition.x != 0) {
				if (machine.activeInHierarchy) {
					machine.transform.position = trailVectorPosition;
					machine.transform.eulerAngles = trailVectorrotation;
				}
				if (roller.activeInHierarchy) {
					roller.transform.position = trailVectorPosition;
					roller.transform.eulerAngles = trailVectorrotation;
				}
				if (tractor.activeInHierarchy) {
					tractor.transform.position = trailVectorPosition;
					tractor.transform.eulerAngles = trailVectorrotation;
				}
			}
		} 
		if (PlayerPrefs.GetInt ("LevelNumber") == 11 && PlayerPrefs.GetInt ("spcllvl") == 11 && trailVectorPosition.x != 0) {
			if (machine.activeInHierarchy) {
				machine.transform.position = trailVectorPosition;
				machine.transform.eulerAngles = trailVectorrotation;
			}
			if (roller.activeInHierarchy) {
				roller.transform.position = trailVectorPosition;
				roller.transform.eulerAngles = trailVectorrotation;
			}
			if (tractor.activeInHierarchy) {
				tractor.transform.position = trailVectorPosition;
				tractor.transform.eulerAngles = trailVectorrotation;
			}
		}

		// Switching the object off and on fires OnDisable and then OnEnable on its components.
		gameObject.SetActive(false);
        gameObject.SetActive(true);
        PlayerPrefs.SetInt("SoundOnOff",0);
		AudioListener.volume=1;
		// The clock restarts at 300 s on every level, including those that began with 480 s. Ads
		// stays set, so the next end screen tries no interstitial.
		timer = 300f;
		live = 3;
        
		star1.enabled=true;
		star2.enabled=true;
		star3.enabled=true;
    }
}

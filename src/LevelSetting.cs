/*
 * Drives the level-select screen. Start unlocks level buttons up to the highest level reached.
 * Each LevelN method stores that level's LevelNumber and TrackNumber in PlayerPrefs and fills an
 * info panel, and race loads the "Game" scene, where CarGet and LevelInstr read those values back.
 * Levels come in four groups of three, each group using tracks 1, 2 and 3 in turn, so the track is
 * ((level − 1) mod 3) + 1. Button sounds play only while "SoundOnOff" is 0.
 */
using System.Collections;using System.Collections.Generic;using UnityEngine;using UnityEngine.UI;public class LevelSetting : MonoBehaviour {

	private int LevelNumber;
	private int lockNumb;
	private int levelNumberDesert;
	private int lockNumbDesert;
	/// <summary>
	/// btn and loc share an index: Start makes btn[i] clickable and hides loc[i] together.
	/// </summary>
	public GameObject [] btn;
	public GameObject [] loc;
	//Sound
	public AudioSource button;
	public AudioSource RaceButton;
	//Loading
	public Canvas loading;
	/// <summary>
	/// The info panel, shown by every LevelN method and hidden by back; the image, sprite and text
	/// fields below fill its contents.
	/// </summary>
	public GameObject instr;
	public Image mode;
	public Sprite clasmode;
	public Sprite knockmode;
	public Sprite timemode;
	public Sprite onemode;
	public Image lap;
	public Sprite laps;
	public Sprite knocks;
	public Sprite time;
	public Text lapknocktime;
	public Text racernum;
	public Text carname;
	public Image maps;
	public Sprite map1;
	public Sprite map2;
	public Sprite map3;
	public Text Descr;
	//level selection 

	void  Start (){
		// "lockNumb" only grows here: if the last chosen level is higher, it becomes the new lock
		// count, so choosing a lower level never re-locks buttons.
		if (PlayerPrefs.GetInt("lockNumb") < PlayerPrefs.GetInt("LevelNumber")){
			PlayerPrefs.SetInt("lockNumb",PlayerPrefs.GetInt("LevelNumber"));
		}
		print ("lock level "+ PlayerPrefs.GetInt("LevelNumber"));
		print ("lock "+ PlayerPrefs.GetInt("lockNumb"));
		
		// Unlocks lockNumb − 1 buttons; with lockNumb 4 the loop runs for i = 0, 1 and 2. With
		// lockNumb 0 or 1 nothing unlocks. Both arrays need at least lockNumb − 1 entries, or the
		// indexing throws.
		for (int i=0; i<PlayerPrefs.GetInt("lockNumb")-1; i++){
			
			btn[i].GetComponent<Button>().interactable = true;
			loc[i].SetActive(false);
			
		}
		// Cleared on every visit to this screen; CheckKnock sets it to 1 just before loading its
		// next scene.
		PlayerPrefs.SetInt("winning",0);


		
		
		
		
	}
	
	void  Update (){
		// Polled every frame, so a car chosen elsewhere shows here without any refresh call; a
		// value outside 0 to 4 leaves the last name shown.
		if (PlayerPrefs.GetInt ("BusNumber") == 0) {
			carname.text = "Mercedes";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 1) {
			carname.text = "Shubert";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 2) {
			carname.text = "Jafeerson";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 3) {
			carname.text = "Lassiter";
		} else if (PlayerPrefs.GetInt ("BusNumber") == 4) {
			carname.text = "SmithCoupe";
		}
	}
	//level 1
	public void  Level1 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		
		
		// Both values are only stored here and take effect after race loads the game scene; level
		// 1 maps to track 1.
		PlayerPrefs.SetInt("LevelNumber",1);
		PlayerPrefs.SetInt("TrackNumber",1);
		instr.SetActive (true);
		mode.sprite = clasmode;
		lap.sprite=laps;
		// These panel figures are display text only and are not written to PlayerPrefs.
		lapknocktime.text="1";
		racernum.text="6";
		maps.sprite =map1;
		Descr.text="Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6."; 
		
	}
	//level2
	public void  Level2 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",2);
		PlayerPrefs.SetInt("TrackNumber",2);
		instr.SetActive (true);
		mode.sprite = clasmode;
		lap.sprite=laps;
		lapknocktime.text="1";
		racernum.text="6";
		maps.sprite =map2;
		Descr.text="Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
		
	}
	//level3
	public void  Level3 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",3);
		PlayerPrefs.SetInt("TrackNumber",3);
		instr.SetActive (true);
		mode.sprite = clasmode;
		lap.sprite=laps;
		lapknocktime.text="1";
		racernum.text="6";
		maps.sprite =map3;
		Descr.text="Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
		
	}
	//level4
	public void  Level4 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		
		
		// Levels 4 to 6 form the elimination group; in the game scene CarGet turns on its knockout
		// object for exactly these levels.
		PlayerPrefs.SetInt("LevelNumber",4);
		PlayerPrefs.SetInt("TrackNumber",1);
		instr.SetActive (true);
		mode.sprite = knockmode;
		lap.sprite=knocks;
		lapknocktime.text="5";
		racernum.text="6";
		maps.sprite =map1;
		Descr.text="In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
		
	}
	//level5
	public void  Level5 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",5);
		PlayerPrefs.SetInt("TrackNumber",2);
		instr.SetActive (true);
		mode.sprite = knockmode;
		lap.sprite=knocks;
		lapknocktime.text="5";
		racernum.text="6";
		maps.sprite = map2;
		Descr.text="In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
		
	}
	//level6
	public void  Level6 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",6);
		PlayerPrefs.SetInt("TrackNumber",3);
		instr.SetActive (true);
		mode.sprite = knockmode;
		lap.sprite=knocks;
		lapknocktime.text="5";
		racernum.text="6";
		maps.sprite =map3;
		Descr.text="In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
		
	}
	//level7
	public void  Level7 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		// Levels 7 to 9 form the timed group; CarGet hides the end lines for them and LevelInstr
		// shows the time sprite.
		PlayerPrefs.SetInt("LevelNumber",7);
		PlayerPrefs.SetInt("TrackNumber",1);
		instr.SetActive (true);
		mode.sprite = timemode;
		lap.sprite=time;
		lapknocktime.text="01:30";
		racernum.text="6";
		maps.sprite = map1;
		Descr.text="In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
		
	}
	//level8
	public void  Level8 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",8);
		PlayerPrefs.SetInt("TrackNumber",2);
		instr.SetActive (true);
		mode.sprite = timemode;
		lap.sprite=time;
		lapknocktime.text="01:30";
		racernum.text="6";
		maps.sprite =map2;
		Descr.text="In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
		
	}
	//level9
	public void  Level9 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",9);
		PlayerPrefs.SetInt("TrackNumber",3);
		instr.SetActive (true);
		mode.sprite = timemode;
		lap.sprite=time;
		lapknocktime.text="01:30";
		racernum.text="6";
		maps.sprite =map3;
		Descr.text="In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
		
	}
	//level10
	public void  Level10 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		// Levels 10 to 12 reuse the lap sprite; in the game scene CarGet keeps only one rival
		// active for them.
		PlayerPrefs.SetInt("LevelNumber",10);
		PlayerPrefs.SetInt("TrackNumber",1);
		instr.SetActive (true);
		mode.sprite = onemode;
		lap.sprite=laps;
		lapknocktime.text="1";
		racernum.text="6";
		maps.sprite = map1;
		Descr.text="One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
		
	}
	//level11
	public void  Level11 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",11);
		PlayerPrefs.SetInt("TrackNumber",2);
		instr.SetActive (true);
		mode.sprite = onemode;
		lap.sprite=laps;
		lapknocktime.text="1";
		racernum.text="6";
		maps.sprite = map2;
		Descr.text="One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
		
	}
	//level12
	public void  Level12 (){
		
		
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
			button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber",12);
		PlayerPrefs.SetInt("TrackNumber",3);
		instr.SetActive (true);
		mode.sprite = onemode;
		lap.sprite=laps;
		lapknocktime.text="1";
		racernum.text="6";
		maps.sprite =map3;
		Descr.text="One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
		
	}
	//levelselectioncomplete
	public void race () {
		if(PlayerPrefs.GetInt("SoundOnOff")==0) {
			
			RaceButton.Play();
		}
		
		
		// The loading canvas is enabled before the scene change is requested, so it is already on
		// when loading begins.
		loading.enabled = true;
		Application.LoadLevel("Game");
		
	}
	
	/// <summary>
	/// Only hides the panel; LevelNumber and TrackNumber keep the last chosen level until another
	/// LevelN call.
	/// </summary>
	public void back () {
		if(PlayerPrefs.GetInt("SoundOnOff")==0) {
			
			button.Play();
		}
		instr.SetActive (false);
		
	}




}

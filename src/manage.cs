/*
 * Sets up one playable scene for the level number saved in PlayerPrefs under "LevelNumber". Awake
 * first clears the spcllvl flag through start(), then switches on that level's root, instruction
 * panel, vehicles, camera and props, and moves some of them to level-specific poses. The public
 * methods camstnl, instremove and stop are not called inside this class. camstnl and instremove
 * turn on the controls for the level (crane, bridge, vehicle input or the touch joystick), and
 * instremove also resumes time after stop has nearly frozen it. Every check reads the level number
 * from PlayerPrefs again, so all methods act on whatever value is saved at the time of the call.
 */
using UnityEngine;
using UnityEngine.UI;

public class manage : MonoBehaviour
{
	
	/// <summary>
	/// Awake indexes up to 25, so this array needs at least 26 entries. Several levels share a
	/// root: levels[0] serves levels 1, 6, 16 and 11 with spcllvl 0, and levels[4] serves levels 5,
	/// 10, 15 and 20.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// Awake uses indices 0–14 and instremove hides indices 0 through 19, so at least 20 entries
	/// are needed. Levels 11–20 reuse the panels of levels 1–10; for example, level 12 shows
	/// instructions[1] and level 20 shows instructions[9].
	/// </summary>
	public GameObject[] instructions;
	public GameObject prado1;
	public GameObject prado2;
	public GameObject prado3;
	public GameObject prado4;
	public GameObject prado5;
	public GameObject prado6;
	public GameObject prado7;
	public GameObject rcc1;
	public GameObject rcc2;
	public GameObject rcc3;
	public GameObject rcc4;
	public GameObject rcc5;
	public GameObject rcc6;
	public GameObject rcc7;
	public GameObject rcc8;
	public GameObject tractor;
	public GameObject tractorbul;
	public GameObject tratctorwater;
	public GameObject rcc;
	/// <summary>
	/// Awake sets this to false and instremove sets it to true; nothing in this class reads it.
	/// </summary>
	public bool tim;
	public GameObject dummycrane;
	public GameObject dummyveichels;
	public GameObject dummyveichels2;	
	public GameObject car;
	public GameObject thirperson;
	public GameObject mobilestick;
	public GameObject drill;
	public GameObject slider;
	public GameObject tuunel1;
	public GameObject tuunel2;
	public Image mobile;
	/// <summary>
	/// Awake activates index 1, 6, 7, 8 or 9 depending on the level, and instremove enables the
	/// Animator on indices 0–9. The array therefore needs ten entries, each carrying an Animator,
	/// or GetComponent returns null and the enable call throws.
	/// </summary>
	public GameObject[] anicam;
	public GameObject lvl18dummy;
	public GameObject lvl18dummy2;
	public GameObject towercrane;
	public GameObject secondlevlblocks;
	public GameObject truckcube1;
	public GameObject cranecontrrol;
	public GameObject cranecontrrol2;
	public Canvas rccmain;
	public GameObject brdgebtns;

	/// <summary>
	/// Set in Awake, so it refers to the instance that woke last; a second copy of this component
	/// would overwrite it.
	/// </summary>
	public static manage manageobject;
	public GameObject lvl5;
	public GameObject gate;
	public GameObject lvl1gameobject;
	public GameObject dummytrucklvl1;
	public GameObject LVL13GAMEOBJECT;
	public GameObject lvl21rock;
	public GameObject adpanel;
	
	/// <summary>
	/// Lower-case name, so Unity never calls this as a Start message; Awake calls it before the
	/// level blocks, so levels 7 and 17 still turn rcc1 on.
	/// </summary>
	void start()
	{
		rcc1.SetActive(false);
		
		if (PlayerPrefs.GetInt("LevelNumber") < 11)
		{
			PlayerPrefs.SetInt("spcllvl", 0);
		}
		
		if (PlayerPrefs.GetInt("LevelNumber") > 11)
		{
			PlayerPrefs.SetInt("spcllvl", 0);
		}
	}
	/// <summary>
	/// The call to start() must stay ahead of the level blocks, because the level-11 branch reads
	/// the spcllvl value that start() may reset.
	/// </summary>
	void Awake()
	{
		manageobject = this;
		start();
		// rcc begins every level switched off; within this class, only camstnl and instremove
		// switch it back on.
		rcc.SetActive(false);
		tim = false;
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved LevelNumber none of the
		// blocks below match. Each block compares against a different number from 1 to 26, so at
		// most one of them runs.
		if (PlayerPrefs.GetInt("LevelNumber") == 1)
		{
			instructions[0].SetActive(true);
			levels[0].SetActive(true);
			prado1.SetActive(true);
			thirperson.SetActive(true);
			mobilestick.SetActive(true);

			// Only levels 1, 4, 6, 9, 16 and level 11 with spcllvl 0 write this shared RCC
			// setting. Every other level keeps whatever value it already holds.
			RCC_Settings.Instance.behaviorType=RCC_Settings.BehaviorType.Racing;
			towercrane.SetActive(true);
			truckcube1.SetActive(true);
			dummyveichels.SetActive(true);

			adpanel.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 2)
		{
			instructions[1].SetActive(true);
			levels[1].SetActive(true);
			prado1.SetActive(true);
			// Levels 2 and 7 share this spawn pose; levels 12 and 17 place the same vehicle at a
			// different one.
			prado1.transform.localPosition = new Vector3(-68f, 4.69f, -402f);
			prado1.transform.localEulerAngles = new Vector3(0, -91, 0);
			adpanel.SetActive(false);
			anicam[9].SetActive(true);
			secondlevlblocks.SetActive(true);
			towercrane.SetActive(true);
			dummyveichels.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 3)
		{
			instructions[2].SetActive(true);
			levels[2].SetActive(true);

			towercrane.transform.localPosition = new Vector3(-382.30f, 2.96f, -400.70f);
			towercrane.SetActive(true);
			anicam[8].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 4)
		{
			instructions[3].SetActive(true);
			
			
			levels[3].SetActive(true);
			RCC_Settings.Instance.behaviorType=RCC_Settings.BehaviorType.Racing;
			prado3.SetActive(true);
			dummyveichels.SetActive(true);
			anicam[7].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 5)
		{
			instructions[4].SetActive(true);
			levels[4].SetActive(true);
			prado2.SetActive(true);
			anicam[6].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 6)
		{
			instructions[5].SetActive(true);
			// Level 6 repeats level 1's setup object for object on the same root; only the
			// instruction panel differs.
			levels[0].SetActive(true);
			prado1.SetActive(true);
			adpanel.SetActive(false);
			thirperson.SetActive(true);
			mobilestick.SetActive(true);
			RCC_Settings.Instance.behaviorType=RCC_Settings.BehaviorType.Racing;
			towercrane.SetActive(true);
			truckcube1.SetActive(true);
			dummyveichels.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 7)
		{
			instructions[6].SetActive(true);
			// Level 7 repeats level 2's layout on root levels[6] and additionally switches on
			// rcc1.
			levels[6].SetActive(true);
			prado1.SetActive(true);
			prado1.transform.localPosition = new Vector3(-68f, 4.69f, -402f);
			prado1.transform.localEulerAngles = new Vector3(0, -91, 0);
			adpanel.SetActive(false);
			rcc1.SetActive(true);
			secondlevlblocks.SetActive(true);
			towercrane.SetActive(true);
			anicam[9].SetActive(true);
			dummyveichels.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 8)
		{
			instructions[7].SetActive(true);
			levels[7].SetActive(true);
			
			// Levels 3 and 8 set only the crane's position. Levels 13 and 18 set its rotation as
			// well, and levels 11 and 16 set a third pose.
			towercrane.transform.localPosition = new Vector3(-442.46f, 2.96f, -337.07f);
			towercrane.SetActive(true);
			anicam[8].SetActive(true);
			// Level 8 activates two roots: its own, and levels[9], which level 10 also turns on.
			levels[9].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 9)
		{
			levels[8].SetActive(true);
			instructions[8].SetActive(true);

			levels[8].SetActive(true);
			prado3.SetActive(true);

			anicam[1].SetActive(true);
			dummyveichels2.SetActive(true);
			dummyveichels.SetActive(true);
			RCC_Settings.Instance.behaviorType=RCC_Settings.BehaviorType.Racing;
			dummyveichels.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 10)
		{
			instructions[9].SetActive(true);
			levels[4].SetActive(true);
			levels[9].SetActive(true);
			prado2.SetActive(true);
			anicam[6].SetActive(true);
			// Levels 10, 15 and 20 each move lvl5 to a pose of their own, while level 5 leaves it
			// where the scene placed it.
			lvl5.transform.localPosition=new Vector3(144.9f, 0.08f, 433f);
			lvl5.transform.localEulerAngles=new Vector3(270.24f,73.16f,240.45f);


		}
		if (PlayerPrefs.GetInt("LevelNumber") == 11)
		{

			// Level 11 has two variants chosen by spcllvl. A value of 11 gives the prado4, rcc4
			// and rock layout of levels 21 and 24, but on root levels[20] and at another spawn
			// pose. A value of 0 matches level 16 except for the instruction panel. Any other
			// value activates nothing in this block.
			if (PlayerPrefs.GetInt("spcllvl") == 11)
			{
				levels[20].SetActive(true);
				prado4.SetActive(true);
				instructions[12].SetActive(true);
				prado4.transform.localPosition = new Vector3(-362.70f, 3.44f, -411.1f);
				prado4.transform.localEulerAngles = new Vector3(0, 323.62f, 0);
				rcc4.SetActive(true);
	            lvl21rock.SetActive(true);
			
			}
			if (PlayerPrefs.GetInt("spcllvl") == 0)
			{
				instructions[0].SetActive(true);
				levels[0].SetActive(true);
				prado1.SetActive(true);
				adpanel.SetActive(false);
				thirperson.SetActive(true);
				mobilestick.SetActive(true);
				RCC_Settings.Instance.behaviorType=RCC_Settings.BehaviorType.Racing;
				towercrane.SetActive(true);
				truckcube1.SetActive(true);
				// Level 11 with spcllvl 0 and levels 12 through 20 all move the gate to this same
				// pose; levels 1–10 and 21–26 leave it at its scene position.
				gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
				gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
				lvl1gameobject.transform.localPosition=new Vector3(171f, 9.49f, 489.63f);
				lvl1gameobject.transform.localEulerAngles=new Vector3(-0.036f, 270.14f, 0.5f);
				prado1.transform.localPosition = new Vector3(-454.70f, 4.71f, -18.9f);
				prado1.transform.localEulerAngles = new Vector3(0, 87.54f, 0);
				adpanel.SetActive(false);
				towercrane.transform.localPosition = new Vector3(-400.60f, 2.96f, -12.899f);
				towercrane.transform.localEulerAngles = new Vector3(0, 181.73f, 0);
				dummytrucklvl1.transform.localPosition=new Vector3(-392.32f, 4.630f, -27.07f);
				dummytrucklvl1.transform.localEulerAngles=new Vector3(0, 92.03f, 0);

				dummyveichels2.SetActive(true);
			}
			
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 12)
		{
			instructions[1].SetActive(true);
			levels[11].SetActive(true);
			prado1.SetActive(true);
			prado1.transform.localPosition = new Vector3(-406.21f, 4.69f, -33.07f);
			prado1.transform.localEulerAngles = new Vector3(0, 97.611f, 0);
			adpanel.SetActive(false);
			anicam[9].SetActive(true);
			secondlevlblocks.SetActive(true);
			towercrane.SetActive(true);
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			dummyveichels2.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 13)
		{
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			instructions[2].SetActive(true);
			levels[12].SetActive(true);

			towercrane.transform.localPosition = new Vector3(-134.97f, 2.96f, -202.80f);
			towercrane.transform.localEulerAngles = new Vector3(0, -176.6f, 0);
			towercrane.SetActive(true);
			anicam[8].SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("LevelNumber") == 14)
		{
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			instructions[3].SetActive(true);
			
			
			levels[13].SetActive(true);
			prado3.SetActive(true);
			prado3.transform.localPosition = new Vector3(-453.550f, 3.71f, -76.65f);
			prado3.transform.localEulerAngles = new Vector3(0, -343.08f, 0);
			// Levels 14 and 19 pose prado4 without activating it, so it stays in whatever active
			// state the scene gave it.
			prado4.transform.localPosition = new Vector3(-439.7f, 3.46f, -72.26f);
			prado4.transform.localEulerAngles = new Vector3(0, 85.28f, 0);
			dummyveichels2.SetActive(true);
			anicam[7].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 15)
		{
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			instructions[4].SetActive(true);
			levels[4].SetActive(true);
			prado2.SetActive(true);
			anicam[6].SetActive(true);
			lvl5.transform.localPosition=new Vector3(477.71f, 0.30f, 505.54f);
			lvl5.transform.localEulerAngles=new Vector3(-89.74f,-179.99f,-58.07f);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 16)
		{
			instructions[5].SetActive(true);
			levels[0].SetActive(true);
			prado1.SetActive(true);
			adpanel.SetActive(false);
			thirperson.SetActive(true);
			mobilestick.SetActive(true);
			RCC_Settings.Instance.behaviorType=RCC_Settings.BehaviorType.Racing;
			towercrane.SetActive(true);
			truckcube1.SetActive(true);
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			lvl1gameobject.transform.localPosition=new Vector3(171f, 9.49f, 489.63f);
			lvl1gameobject.transform.localEulerAngles=new Vector3(-0.036f, 270.14f, 0.5f);
			prado1.transform.localPosition = new Vector3(-454.70f, 4.71f, -18.9f);
			prado1.transform.localEulerAngles = new Vector3(0, 87.54f, 0);
			adpanel.SetActive(false);
			towercrane.transform.localPosition = new Vector3(-400.60f, 2.96f, -12.899f);
			towercrane.transform.localEulerAngles = new Vector3(0, 181.73f, 0);
			dummytrucklvl1.transform.localPosition=new Vector3(-392.32f, 4.630f, -27.07f);
			dummytrucklvl1.transform.localEulerAngles=new Vector3(0, 92.03f, 0);

			dummyveichels2.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 17)
		{
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			instructions[6].SetActive(true);
			levels[16].SetActive(true);
			prado1.SetActive(true);
			prado1.transform.localPosition = new Vector3(-406.21f, 4.69f, -33.07f);
			prado1.transform.localEulerAngles = new Vector3(0, 97.611f, 0);
			adpanel.SetActive(false);
			rcc1.SetActive(true);
			secondlevlblocks.SetActive(true);
			towercrane.SetActive(true);
			anicam[9].SetActive(true);
			dummyveichels2.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			instructions[7].SetActive(true);
			// Level 18 turns on three pieces: levels[12], shared with level 13; levels[17], which
			// levels 19 and 20 also activate; and LVL13GAMEOBJECT at a new pose.
			levels[12].SetActive(true);
			levels[17].SetActive(true);
		

			towercrane.transform.localPosition = new Vector3(-241.29f, 2.96f, -165.86f);
			towercrane.transform.localEulerAngles = new Vector3(0, 0, 0);
			towercrane.SetActive(true);
			anicam[8].SetActive(true);
			LVL13GAMEOBJECT.SetActive(true);
			LVL13GAMEOBJECT.transform.localPosition=new Vector3(895.1f, 42.040f, 1216.1f);
			LVL13GAMEOBJECT.transform.localEulerAngles=new Vector3(0, 349.61f, 0);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 19)
		{
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			instructions[8].SetActive(true);
			
			levels[18].SetActive(true);
			prado3.SetActive(true);
			prado3.transform.localPosition = new Vector3(-453.550f, 3.71f, -76.65f);
			prado3.transform.localEulerAngles = new Vector3(0, -343.08f, 0);
			prado4.transform.localPosition = new Vector3(-439.7f, 3.46f, -72.26f);
			prado4.transform.localEulerAngles = new Vector3(0, 85.28f, 0);
			dummyveichels2.SetActive(true);
			anicam[7].SetActive(true);
			levels[17].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 20)
		{
			gate.transform.localPosition=new Vector3(1544.4f,41.20f, -362.3f);
			gate.transform.localEulerAngles=new Vector3(0, 118.3f, 0);
			instructions[9].SetActive(true);
			levels[4].SetActive(true);
			prado2.SetActive(true);
			anicam[6].SetActive(true);
			lvl5.transform.localPosition=new Vector3(340.18f, 0.70f, 616.37f);
			lvl5.transform.localEulerAngles=new Vector3(270.24f,180.009f,126.63f);
			levels[17].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 21)
		{

		// Level 21 also places prado6 and prado7 at one shared spot without activating them. Level
		// 24 uses the same root and prado4 pose but skips those two.
		levels[23].SetActive(true);
		prado4.SetActive(true);
		instructions[12].SetActive(true);
		prado4.transform.localPosition = new Vector3(-113.9f, 3.46f, -231.4f);
		prado4.transform.localEulerAngles = new Vector3(0, 302.6f, 0);
		rcc4.SetActive(true);
	    lvl21rock.SetActive(true);
		prado6.transform.localPosition = new Vector3(-101.4f, 4.29f, -233.3f);
		prado6.transform.localEulerAngles = new Vector3(0, 300.60f, -1.0f);
		prado7.transform.localPosition = new Vector3(-101.4f, 4.29f, -233.3f);
		prado7.transform.localEulerAngles = new Vector3(0, 300.60f, -1.0f);
		
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 22)
		{

			// Levels 22 and 25 pair prado7 with rcc7 and instructions[13], and levels 23 and 26
			// pair prado6 with rcc6 and instructions[14]. Only levels 25 and 26 move their
			// vehicle, to the spot level 21 gives it.
			levels[21].SetActive(true);
			instructions[13].SetActive(true);
			rcc7.SetActive(true);
			prado7.SetActive(true);
			
				
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 23)
		{
			levels[22].SetActive(true);
			prado6.SetActive(true);
			instructions[14].SetActive(true);
			rcc6.SetActive(true);
		}
			if (PlayerPrefs.GetInt("LevelNumber") == 24)
		{

		levels[23].SetActive(true);
		prado4.SetActive(true);
		instructions[12].SetActive(true);
		prado4.transform.localPosition = new Vector3(-113.9f, 3.46f, -231.4f);
		prado4.transform.localEulerAngles = new Vector3(0, 302.6f, 0);
		rcc4.SetActive(true);
	    lvl21rock.SetActive(true);
	
		
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 25)
		{
			levels[24].SetActive(true);
			instructions[13].SetActive(true);
			rcc7.SetActive(true);
			prado7.SetActive(true);
			prado7.transform.localPosition = new Vector3(-101.4f, 4.29f, -233.3f);
		    prado7.transform.localEulerAngles = new Vector3(0, 300.60f, -1.0f);	
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 26)
		{
			levels[25].SetActive(true);
			instructions[14].SetActive(true);
			rcc6.SetActive(true);
			prado6.SetActive(true);
			prado6.transform.localPosition = new Vector3(-101.4f, 4.29f, -233.3f);
			prado6.transform.localEulerAngles = new Vector3(0, 300.60f, -1.0f);
		}
	}
	
	/// <summary>
	/// Turns on the in-play controls for the current level: cranecontrrol for levels 3, 8, 13 and
	/// 18; cranecontrrol2 and the rccmain canvas for 4, 9, 14 and 19; brdgebtns for 5, 10, 15 and
	/// 20; rcc and rccmain for 2, 7, 12 and 17. Other levels get nothing here. Because the method
	/// only activates objects, calling it twice has the same effect as calling it once.
	/// </summary>
	public void camstnl()
	{
		if (PlayerPrefs.GetInt("LevelNumber") == 3)
		{
			cranecontrrol.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 13)
		{
			cranecontrrol.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			cranecontrrol.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 9)
		{
			cranecontrrol2.SetActive(true);
			// Enabling the Canvas component shows rccmain while its GameObject and children stay
			// active either way, so their scripts keep running even when it is hidden.
			rccmain.enabled=true;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 8)
		{
			cranecontrrol.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 4)
		{
			cranecontrrol2.SetActive(true);
			rccmain.enabled=true;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 14)
		{
			cranecontrrol2.SetActive(true);
			rccmain.enabled=true;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 19)
		{
			cranecontrrol2.SetActive(true);
			rccmain.enabled=true;
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 5)
		{
			brdgebtns.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 10)
		{
			brdgebtns.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 15)
		{
			brdgebtns.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 20)
		{
			brdgebtns.SetActive(true);
		}
		if (PlayerPrefs.GetInt("LevelNumber") == 2||PlayerPrefs.GetInt("LevelNumber") == 7||PlayerPrefs.GetInt("LevelNumber") == 12||PlayerPrefs.GetInt("LevelNumber") == 17)
		{
			rcc.SetActive(true);
			rccmain.enabled=true;
		}
		
	}


	// Update is called once per frame
	void Update()
	{
		// Both values are logged every frame, and each print reads PlayerPrefs again, so changes
		// saved elsewhere show up on the next frame.
		print("spcllvl " + PlayerPrefs.GetInt("spcllvl"));
		print("levelnumber " + PlayerPrefs.GetInt("LevelNumber"));
	}
	/// <summary>
	/// Starts play once the instruction screen closes. It hides the panels, sets the time scale
	/// back to 1 after stop, sets tim, and starts the camera animators. Levels 1, 6, 16 and level
	/// 11 with spcllvl 0 get the touch joystick instead of rcc, while level 21 and spcllvl 11 get
	/// rcc and its canvas.
	/// </summary>
	public void instremove()
	{
		// Only the panel line uses i; the rest of the body sets the same state on each of the 20
		// passes, so the end state matches running it once after all panels are hidden.
		for (int i = 0; i <= 19; i++)
		{
			instructions[i].SetActive(false);
			Time.timeScale = 1;
			tim = true;
			
			
			anicam[0].GetComponent<Animator>().enabled = true;
			anicam[1].GetComponent<Animator>().enabled = true;
			anicam[2].GetComponent<Animator>().enabled = true;
			anicam[3].GetComponent<Animator>().enabled = true;
			anicam[4].GetComponent<Animator>().enabled = true;
			anicam[5].GetComponent<Animator>().enabled = true;

			anicam[6].GetComponent<Animator>().enabled = true;
			anicam[7].GetComponent<Animator>().enabled = true;
			anicam[8].GetComponent<Animator>().enabled = true;
			anicam[9].GetComponent<Animator>().enabled = true;
			
			// These are the levels for which Awake enabled the third-person setup, so rcc is
			// hidden and the joystick object and its mobile Image are shown.
			if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 6 || PlayerPrefs.GetInt("LevelNumber") == 6|| PlayerPrefs.GetInt("LevelNumber") == 16)
			{
				rcc.SetActive(false);

				mobilestick.SetActive(true);
				mobile.enabled = true;
			}
            
			// On level 2 this hides the rccmain canvas that camstnl shows, so whichever of the two
			// methods runs last decides whether it is visible.
			if (PlayerPrefs.GetInt("LevelNumber") == 2)
			{
				rccmain.enabled=false;
			}
			

			

			
			if ( PlayerPrefs.GetInt("LevelNumber") == 11 && PlayerPrefs.GetInt("spcllvl") == 0)
			{
				rcc.SetActive(false);

				mobilestick.SetActive(true);
				mobile.enabled = true;
			}


		
			// Checks only "spcllvl", not the level number; start() has cleared it on every level but
			// 11.
			if (PlayerPrefs.GetInt("spcllvl") == 11)
			{
				rcc.SetActive(true);
			    rccmain.enabled=true;
			}
		
			// Level 21 gets the same rcc and canvas as spcllvl 11; levels 22–26 are handled
			// neither here nor in camstnl.
			if (PlayerPrefs.GetInt("LevelNumber") == 21)
			{
				rcc.SetActive(true);
			    rccmain.enabled=true;
			}
		}
	}

	/// <summary>
	/// Slows game time to 1/10000 of real time rather than stopping it, so one real second advances
	/// 0.0001 scaled seconds. Timers that use scaled time, such as Invoke and WaitForSeconds,
	/// stretch by the same factor until instremove restores 1.
	/// </summary>
	public void stop()
	{
		Time.timeScale = 0.0001f;
	}
}

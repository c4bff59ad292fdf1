/*
 * Runs a per-level block pick-up and drop sequence for a crane. Start places camera1 according to
 * the saved "LevelNumber". Trigger enter and exit show and hide a pick-up button near blockpick
 * objects and a drop button near river objects. blockbtn hides the level's next source block,
 * shows the carried block blocks1[0] and advances the static BlockIndex. blockmovebtn then hides
 * the carried block and shows the level's placed block.
 */
using UnityEngine;

public class towerkrn : MonoBehaviour
{
    /// <summary>
    /// Index 0 is the pick-up button, tied to blockpick triggers. Index 1 is the drop button, tied
    /// to river triggers. The array needs at least two entries.
    /// </summary>
    public GameObject[] ButtonList;

    /// <summary>
    /// Source blocks for levels 1, 6, 11 and 16. blockbtn hides the entry at BlockIndex, so four
    /// presses need four entries.
    /// </summary>
    public GameObject[] blocks;
    /// <summary>
    /// Index 0 is the carried block shown by blockbtn. Indices 1–3 are placed blocks shown by
    /// blockmovebtn: 1 for level 3, 2 for level 8, and 3 for levels 13 and 18.
    /// </summary>
    public GameObject[] blocks1;
    public GameObject camera1;
    public GameObject camera2;
    public GameObject ScaledBlock;

    /// <summary>
    /// Source blocks used in place of blocks on level 3. LevelEightBlocks and LevelThirteenBlocks
    /// play the same role for their levels.
    /// </summary>
    public GameObject[] LevelThreeBlocks;
    public GameObject[] LevelEightBlocks;
    public GameObject[] LevelThirteenBlocks;
    public GameObject[] LevelEighteenBlocks;

    /// <summary>
    /// Counts blockbtn presses and chooses which source block to hide. It is static, so it is
    /// shared by every instance and outlives the scene, which is why Start resets it.
    /// </summary>
    public static int BlockIndex = 0;

    /// <summary>
    /// Set in Awake to the instance that woke last.
    /// </summary>
    public static towerkrn Instance;

    /// <summary>
    /// Awake runs before any Start in the scene, so other scripts can use Instance from their own
    /// Start.
    /// </summary>
    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Without this reset, the static counter would carry over from a previous play of the
        // scene.
        BlockIndex = 0;
        // Each listed level gets its own local pose for camera1, and any other level keeps the
        // pose set in the scene. Levels 11 and 16 set a pose without activating camera1, so it
        // shows only if it is already active.
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            camera1.SetActive(true);
            camera1.transform.localPosition = new Vector3(3.69f, 2.19f, -3.016f);
            camera1.transform.localEulerAngles = new Vector3(21.85f, 355.37f, .036f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            camera1.SetActive(true);
            camera1.transform.localPosition = new Vector3(-3.01f, 1.89f, 3.98f);
            camera1.transform.localEulerAngles = new Vector3(15.5f, 106.4f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            camera1.transform.localPosition = new Vector3(-3.23f, 2.14f, -3.48f);
            camera1.transform.localEulerAngles = new Vector3(19.39f, 7.13f, 2.2f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            camera1.SetActive(true);
            camera1.transform.localPosition = new Vector3(-4.065f, 2.06f, 3.32f);
            camera1.transform.localEulerAngles = new Vector3(16.5f, 92.19f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            camera1.transform.localPosition = new Vector3(-3.23f, 2.14f, -3.48f);
            camera1.transform.localEulerAngles = new Vector3(19.39f, 7.13f, 2.2f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            camera1.SetActive(true);
            camera1.transform.localPosition = new Vector3(-4.065f, 2.06f, 3.32f);
            camera1.transform.localEulerAngles = new Vector3(16.5f, 92.19f, 0f);
        }
    }
    /// <summary>
    /// Leaving either trigger hides its button whatever else is going on.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "blockpick")
        {
            ButtonList[0].SetActive(false);
        }
        if (other.gameObject.tag == "river")
        {
            ButtonList[1].SetActive(false);
        }
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "blockpick")
        {
            ButtonList[0].SetActive(true);
        }
        // The drop button appears only while blocks1[0] is active. Entering the river trigger
        // before picking up shows nothing, and picking up while already inside does not show the
        // button until the next entry.
        if (other.gameObject.tag == "river" && blocks1[0].activeInHierarchy)
        {
            ButtonList[1].SetActive(true);
        }
    }
    /// <summary>
    /// Drops the carried block. On levels other than 3, 8, 13 and 18 this method changes nothing.
    /// </summary>
    public void blockmovebtn()
    {
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            blocks1[0].SetActive(false);
            blocks1[1].SetActive(true);
            ButtonList[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            blocks1[0].SetActive(false);
            blocks1[2].SetActive(true);
            ButtonList[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            blocks1[0].SetActive(false);
            blocks1[3].SetActive(true);
            ButtonList[1].SetActive(false);
        }
        // Levels 13 and 18 both place blocks1[3].
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            blocks1[0].SetActive(false);
            blocks1[3].SetActive(true);
            ButtonList[1].SetActive(false);
        }


    }
    /// <summary>
    /// Picks up a block. Every press shrinks ScaledBlock by 0.7 on Y, hides the pick-up button and
    /// switches to camera2, on any level. For example, a Y of 3 becomes 2.3, 1.6, 0.9 and then 0.2
    /// after four presses, and a fifth press gives -0.5.
    /// </summary>
    public void blockbtn()
    {
        ScaledBlock.transform.localScale -= new Vector3(0f, .7f, 0f);
        ButtonList[0].SetActive(false);

        camera1.SetActive(false);
        camera2.SetActive(true);
        // Levels 1, 6, 11 and 16 share the blocks array, while 3, 8, 13 and 18 use their own
        // arrays. When BlockIndex is 4 or more, no branch matches, so no block is hidden and
        // blocks1[0] is not shown, but the scale, camera and counter steps still run.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            if (BlockIndex == 0)
            {
                blocks[0].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 1)
            {
                blocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                blocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                blocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            if (BlockIndex == 0)
            {
                LevelThreeBlocks[0].SetActive(false);
                blocks1[0].SetActive(true);
                Debug.Log("lvl3");
            }
            if (BlockIndex == 1)
            {
                LevelThreeBlocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                LevelThreeBlocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                LevelThreeBlocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            if (BlockIndex == 0)
            {
                blocks[0].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 1)
            {
                blocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                blocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                blocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            if (BlockIndex == 0)
            {
                LevelEightBlocks[0].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 1)
            {
                LevelEightBlocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                LevelEightBlocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                LevelEightBlocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            if (BlockIndex == 0)
            {
                blocks[0].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 1)
            {
                blocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                blocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                blocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            if (BlockIndex == 0)
            {
                LevelThirteenBlocks[0].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 1)
            {
                LevelThirteenBlocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                LevelThirteenBlocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                LevelThirteenBlocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            if (BlockIndex == 0)
            {
                blocks[0].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 1)
            {
                blocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                blocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                blocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }

        // Level 18 hides entries from LevelThirteenBlocks, the same array level 13 uses.
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            if (BlockIndex == 0)
            {
                LevelThirteenBlocks[0].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 1)
            {
                LevelThirteenBlocks[1].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 2)
            {
                LevelThirteenBlocks[2].SetActive(false);
                blocks1[0].SetActive(true);
            }
            if (BlockIndex == 3)
            {
                LevelThirteenBlocks[3].SetActive(false);
                blocks1[0].SetActive(true);
            }
        }



        // The counter increments after the branches, so each press uses the old value: the first
        // press reads 0 and leaves 1. It increments on every level, including levels with no
        // branch.
        BlockIndex++;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(BlockIndex);
    }
}

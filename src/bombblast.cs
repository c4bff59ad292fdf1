/*
 * Polls the controller's blast flag every frame. When it is set, this hides the detonator, shows
 * the explosion camera, particles and rocks, sets win, and clears the flag so that each blast runs
 * this once.
 */
using UnityEngine;

public class bombblast : MonoBehaviour
{
    public thirdpe ThirdPersonController;
    public GamePoint Scoring;
    public GameObject ExplosionCamera;
    public GameObject detnnator;
    public GameObject parti;
    public bool win;
    public GameObject rocks;

    void Update()
    {
        if (ThirdPersonController.blast==true)
        {
            detnnator.SetActive(false);
            ExplosionCamera.SetActive(true);
            parti.SetActive(true);
            win = true;
            rocks.SetActive(true);
            Debug.Log("bombblasting...");
            ThirdPersonController.blast = false;
        }
    }
}

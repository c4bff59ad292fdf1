/*
 * Counts entries into this trigger by objects tagged brdgcube. The first hides block, shows
 * block1, calls the brdgcons panel method and hides its cube. The second shows block2, hides the
 * bridge buttons and calls the brdgcons forward, back, up and down false methods, then ends the
 * level through Scoring three seconds later.
 */
using UnityEngine;

public class blocksc : MonoBehaviour
{
    public GameObject block;
    public GameObject block1;
    public GameObject block2;

    int hitCount;

    public GamePoint Scoring;

    private void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.tag == "brdgcube")
        {
            if (hitCount==0)
            {
                block.SetActive(false);
                block1.SetActive(true);
                brdgcons.Instance.panel();
                brdgcons.Instance.brdgcube.SetActive(false);
            }

            else if (hitCount==1)
            {
                block.SetActive(false);
                block2.SetActive(true);
                brdgcons.Instance.brdgcube.SetActive(false);
                manage.manageobject.brdgebtns.SetActive(false);
                brdgcons.Instance.forwardfalse();
                brdgcons.Instance.backfalse();
                brdgcons.Instance.forwardfalse1();
                brdgcons.Instance.backfalse2();
                brdgcons.Instance.upfalse();
                brdgcons.Instance.downfalse();
                Invoke("win", 3);
            }
            // Incremented after both branches, so a third or later hit changes only the count.
            hitCount++;
        }
    }

    void win()
    {
        Scoring.EndCanWin();
    }
}

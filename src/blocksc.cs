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
            // The first cube landing swaps block for block1. The second swaps in block2 and ends
            // the level. Later landings only raise hitCount.
            if (hitCount==0)
            {
                block.SetActive(false);
                block1.SetActive(true);
                brdgcons.po.panel();
                brdgcons.po.brdgcube.SetActive(false);
            }

            else if (hitCount==1)
            {
                block.SetActive(false);
                block2.SetActive(true);
                brdgcons.po.brdgcube.SetActive(false);
                manage.manageobject.brdgebtns.SetActive(false);
                brdgcons.po.forwardfalse();
                brdgcons.po.backfalse();
                brdgcons.po.forwardfalse1();
                brdgcons.po.backfalse2();
                brdgcons.po.upfalse();
                brdgcons.po.downfalse();
                // Invoke finds win by name, so renaming that method stops the win call without any
                // compile error.
                Invoke("win", 3);
            }
            hitCount++;
        }
    }

    void win()
    {
        Scoring.EndCanWin();
    }
}

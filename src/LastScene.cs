/*
 * On start, sets GameManager's rate flag and, three seconds later, shows the callout on the
 * scene's RateUSDailouge. Holding Escape loads the previous scene by build index.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LastScene : MonoBehaviour
{
    void Start()
    {
        GameManager.Instance.b_isRateCall = true;
        StartCoroutine("RateUsCall");
    }

    IEnumerator RateUsCall()
    {
        yield return new WaitForSeconds(3);
        FindObjectOfType<RateUSDailouge>().ShowCallOut();
    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}

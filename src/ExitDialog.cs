/*
 * Escape slides the object named "ExitDialog" to x = 0 and disables the three menu buttons so they
 * can't be pressed behind it. Each handler slides the dialog back to x = -10 and re-enables the
 * buttons, except NoBtn, which quits. XBtn also asks for an interstitial afterwards.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour
{
    void Update()
    {
        // GetKey is true on every frame the key is held, so the tween and button disabling run
        // again each frame until it is released.
        if (Input.GetKey(KeyCode.Escape))
        {
            iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
            GameObject.Find("Play_Button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("More_Button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Privacy_policy").GetComponent<tk2dButton>().enabled = false;
        }
    }

    void NoBtn()			
    {		
        // Quits the application. This has no effect when running in the Unity editor.
        Application.Quit ();		
    }		

    void YesBtn()			
    {		
        // Opens the store page first, then closes the dialog the same way XBtn does.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.brainsurgery.game");		
        iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
        GameObject.Find("Play_Button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("More_Button").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Privacy_policy").GetComponent<tk2dButton>().enabled = true;
    }		

    void XBtn()			
    {		
       iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("x", -10f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
       GameObject.Find("Play_Button").GetComponent<tk2dButton>().enabled = true;
       GameObject.Find("More_Button").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Privacy_policy").GetComponent<tk2dButton>().enabled = true;
            // Passes the placement string "ads" once the dialog is already closing.
            DMAD.Instance.ShowInterstitial("ads");
    }
}

using UnityEngine;

public class RateUSDailouge : MonoBehaviour
{
    /// <summary>
    /// Slides the dialog into view at x = 0, as ExitDialog slides its dialog.
    /// </summary>
    public void ShowCallOut()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
    }
}

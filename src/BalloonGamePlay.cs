using UnityEngine;

public class BalloonGamePlay : MonoBehaviour
{
    // Raised by DestroyBallon for each balloon popped, up to 25.
    public int ScoreCounter;
}

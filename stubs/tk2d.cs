// Stand-in for the 2D Toolkit plug-in, not its code: sprites keep their sprite name, colour and
// sorting order (nothing is drawn), and tk2dButton sends its message when its object is pressed.
using UnityEngine;

public class tk2dSpriteDefinition
{
    public string name;
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public int SortingOrder;
    public tk2dSpriteDefinition CurrentSprite { get; private set; } = new tk2dSpriteDefinition();

    public void SetSprite(string name)
    {
        CurrentSprite = new tk2dSpriteDefinition { name = name };
    }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    // No animation is drawn here.
    public void Play(string name) { }
}

public class tk2dCamera : MonoBehaviour
{
    public float ZoomFactor = 1f;
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string ActionDown;

    // A disabled button gets no mouse event, so it sends nothing.
    void OnMouseDown()
    {
        Player.Send(targetObject, ActionDown);
    }
}

using UnityEngine;

public class FinalScene : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}

	// While the left button is held, a mask is asked for at the pointer on every frame.
	void Update () {
		if (Input.GetMouseButton(0))
		{
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			AddMask(point.x, point.y);
		}
	}

    /// <summary>
    /// A DepthMask copy is made only when b_isRateCall is set and the point lies strictly inside
    /// the square from -2 to 2. For example, (1.9, -1.9) passes and (2, 0) does not.
    /// </summary>
    public void AddMask(float x, float y)
    {
        if (GameManager.Instance.b_isRateCall)
        {
            Debug.Log("Rect Start");
            if (x < 2 && x > -2 && y < 2 && y > -2)
            {
                Instantiate(GameObject.Find("DepthMask"), new Vector3(x, y, 0), Quaternion.identity);
                Debug.Log("In To The Rect Start");

            }
            Debug.Log("Rect End");
        }
    }
}

using UnityEngine;

public class FollowMouse : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// x and y follow the pointer's world position; z is kept.
		Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(mouse.x, mouse.y, transform.position.z);
	}
}

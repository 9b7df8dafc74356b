/*
 * Tilts the object 5 degrees on z, then turns it linearly at speed 85 toward a z target of
 * -1000000, which is far enough away that it keeps spinning.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0f,0f,5f));
		iTween.RotateTo(gameObject,iTween.Hash("z",-1000000f,"speed",85f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	void Update () {
		
	}
}

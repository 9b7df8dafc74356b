using UnityEngine;

public class Rotstion : MonoBehaviour {
	public float rotationvalue=0f;
	public float time = 0.5f;
	// Use this for initialization
	void Start () {
		// This tilts to -rotationvalue and then tweens to +rotationvalue. For example, 10 swings
		// between -10 and 10 degrees.
		float rotationnum = rotationvalue*-1;
		gameObject.transform.Rotate(new Vector3(0f,0f,rotationnum));
		iTween.RotateTo(gameObject,iTween.Hash("z",rotationvalue,"time",time,"looptype","pingpong","easetype",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

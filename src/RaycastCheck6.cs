/*
 * While the left button is held and the ray from the pointer hits any collider within 100 units,
 * copies the scene object named DPM to the pointer's world position at z 0. Each copy is parented
 * under GameObject. This happens on every frame the button is down, so copies build up until
 * RayCastCount clears them.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(BoxCollider))]
public class RaycastCheck6 : MonoBehaviour
{
	 private Vector3 screenPoint;
     private Vector3 offset;
     private GameObject RayCastObject;
     // Use this for initialization
     void Start()
    {
        DOTween.Init();
        RayCastObject = new GameObject();
    }
	
	// Update is called once per frame
	void Update () {
         if (Input.GetMouseButton(0))
         {
             Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
             RaycastHit rayHit;
             if(Physics.Raycast(ray, out rayHit, 100f))
             {
                offset = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
                GameObject DepthMask = Instantiate(GameObject.Find("DPM"), new Vector3(offset.x, offset.y, 0), Quaternion.identity);
                DepthMask.transform.parent=GameObject.Find("GameObject").transform;
             }
         }
     }
}

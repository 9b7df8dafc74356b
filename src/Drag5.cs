/*
 * Starts the two hair particle systems and the machine sound when this object's collider is
 * pressed, and stops them on release. The down and up events fire after those effects have been
 * switched. Each press and release looks the three objects up by name, so they must exist in the
 * scene.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag5 : MonoBehaviour
{
	private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 pos;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

	void OnMouseDown()
    {
        // offset holds the gap between the object and the pointer's world point at the moment of
        // the press.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        GameObject.Find("Hair_Particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hair_Particle1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Play();

        this.ActionDownEvent?.Invoke();
	}
	void OnMouseUp()
    {
        Cursor.visible = true;
        GameObject.Find("Hair_Particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Hair_Particle1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Stop();

        this.ActionUpEvent?.Invoke();
	}
}

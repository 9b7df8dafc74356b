/*
 * Lets the bandage roll or the medicine be dragged with the pointer, and tells Scene10 when the
 * object is inside a target rectangle in world space. On press it stores the start position, plays
 * a pick sound and hides the matching indication. While dragging, the object follows the pointer
 * plus the offset from the press and tests the target area. On release it goes back to the start
 * position and the indication is restored. The object's GameObject name picks its target and
 * indication, so a renamed object only follows the pointer and returns.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag6 : MonoBehaviour
{
	private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 pos;
    public int s;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;

        // pos is the position restored on release.
        pos = gameObject.transform.position;
        GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();

        if (gameObject.transform.name == "Bandage_Roll")
        {
            // Scene10 receives the held object here, and the release handler passes the same
            // object to Scalebuttoneffect.
            FindObjectOfType<Scene10>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

       if (gameObject.transform.name == "Medicine")
        {
            FindObjectOfType<Scene10>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Medicine_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Medicine_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

        this.ActionDownEvent?.Invoke();

    }
    void OnMouseDrag()
    {
        Vector3 tpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 dragPosition = Camera.main.ScreenToWorldPoint(tpos) + offset;
        transform.position = dragPosition;

        if (gameObject.transform.name == "Bandage_Roll")
        {
            // The nested tests define an open rectangle with x in (-1.37, 1.08) and y in (1,
            // 3.43). For example, (0, 2) triggers, but (0, 1) does not because the bounds are
            // strict. Both Scene10 calls are made on every drag frame that ends inside the area.
            if (transform.position.x > -1.37f)
            {
                if (transform.position.x < 1.08f)
                {
                    if (transform.position.y < 3.43f)
                    {
                        if (transform.position.y > 1f)
                        {
                            FindObjectOfType<Scene10>().dragdestroy(gameObject);
                            FindObjectOfType<Scene10>().bandage_drag();
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Medicine")
        {
            // The medicine target has x in (-0.74, 0.66) and y in (-0.11, 0.79), with the bounds
            // excluded. A position of (0, 0.5) qualifies.
            if (transform.position.x > -0.74f)
            {
                if (transform.position.x < 0.66f)
                {
                    if (transform.position.y < 0.79f)
                    {
                        if (transform.position.y > -0.11f)
                        {
                            FindObjectOfType<Scene10>().dragdestroy(gameObject);
                            FindObjectOfType<Scene10>().medicine_drag();
                        }
                    }
                }
            }
        }

        this.ActionMoveEvent?.Invoke();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        // Release always snaps the object back to the position stored at press, whether or not it
        // was dropped inside the target.
        gameObject.transform.position = pos;
        if (gameObject.transform.name == "Bandage_Roll")
        {
            FindObjectOfType<Scene10>().Scalebuttoneffect(gameObject);
            // Setting alpha back to 1 and re-enabling iTween undoes the hiding done on press, in
            // the reverse order.
            GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = true;
        }
        if (gameObject.transform.name == "Medicine")
        {
            FindObjectOfType<Scene10>().Scalebuttoneffect(gameObject);
            GameObject.Find("Medicine_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Medicine_Indication").GetComponent<iTween>().enabled = true;
        }


        this.ActionUpEvent?.Invoke();
    }
}

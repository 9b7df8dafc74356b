/*
 * Lets each piece be cleared by holding the left button over it, and counts the clears in the
 * shared GameManager until the ending of the shaving step runs. Start renames and retags its own
 * object, and both the hit test and a later Find rely on that. Raycasts run in FixedUpdate only
 * while GameManager.Raycast is 0, and the ending raises Raycast so no instance tests again.
 */
using UnityEngine;
using DG.Tweening;

public class RayCastCount : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        DOTween.Init();
        this.gameObject.tag = "bee";
        this.gameObject.name = "ColliderContainer";
    }

    void FixedUpdate()
    {
        if (GameManager.Instance.Raycast == 0)
        {
            if (Input.GetMouseButton(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit rayHit;
                if (Physics.Raycast(ray, out rayHit, 100f))
                {
                    // Every instance casts the same ray, so checking that the hit collider belongs
                    // to this object means each instance handles only its own hit.
                    if (rayHit.collider.tag == "bee" && rayHit.collider.gameObject == gameObject)
                    {
                        // Destroy takes effect at the end of the frame, so the object is still
                        // usable by the code below.
                        Destroy(rayHit.transform.gameObject.GetComponent<BoxCollider>());
                        Debug.Log(GameManager.Instance.CountRay+"ray");
                        // CountRay is checked before it is incremented. Starting from 0, the
                        // ending therefore runs on the twenty-first piece cleared.
                        if (GameManager.Instance.CountRay == 20)
                        {
                            GameObject.Find("Hair").GetComponent<RaycastCheck6>().enabled = false;
                            GameObject.Find("Hair").GetComponent<BoxCollider>().enabled = false;

                            // Find returns a single object named ColliderContainer. After that,
                            // every child under GameObject is removed, which is where
                            // RaycastCheck6 parents its mask copies.
                            Destroy(GameObject.Find("ColliderContainer"));
                            foreach (Transform child in GameObject.Find("GameObject").transform)
                            {
                                Destroy(child.gameObject);
                            }
                            // With Raycast above 0, every instance skips its FixedUpdate body from
                            // now on.
                            GameManager.Instance.Raycast++;
                            Debug.Log(GameManager.Instance.Raycast);
                            Destroy(GameObject.Find("Hair"));
                            Destroy(GameObject.Find("Machine").GetComponent<Drag5>());
                            iTween.MoveTo(GameObject.Find("Machine"), iTween.Hash("x", 10f));
                            GameObject.Find("Hair_Particle").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("Hair_Particle1").GetComponent<ParticleSystem>().Stop();
                            GameObject.Find("Machine_Sound").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Machine").GetComponent<FollowMouse>().enabled = false;
                            iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x", 2.62f,"y",2.94f));
                            Debug.Log("Quantity Matched");
                        }
                        // The count still rises on the hit that runs the ending, and then this
                        // piece is destroyed.
                        GameManager.Instance.CountRay++;
                        Destroy(rayHit.transform.gameObject);
                    }
                }
            }

        }
    }
}

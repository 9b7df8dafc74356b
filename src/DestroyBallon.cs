/*
 * Pops a balloon when the player left-clicks it. Each instance casts a ray at the click point and
 * reacts only when the hit collider belongs to its own object. A "balloon"-tagged hit moves and
 * plays the shared particle effect, clones a gift with the balloon's inner sprite and flies it to
 * the score object while shrinking it, then adds one to BalloonGamePlay.ScoreCounter, capped at
 * 25. An "empty" hit only plays the particle effect and the pop sound.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


/// <summary>
/// Attached to each balloon. Every instance checks every left click, and only the clicked balloon
/// pops: with a gift when it is tagged "balloon", without one when it is tagged "empty".
/// </summary>
public class DestroyBallon : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Calls checkBalloonPosition after one second, then once a second for as long as the
        // component is alive.
        InvokeRepeating("checkBalloonPosition", 1, 1);

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A zero direction turns the raycast into a point test, so it returns whatever
            // collider lies under the cursor.
            RaycastHit2D hit=Physics2D.Raycast(pos, Vector2.zero);
            // Every balloon runs this check on the same click, so matching against its own object
            // lets only the clicked one pop.
            if (hit.collider != null && hit.collider.gameObject == transform.gameObject)
                {
                Debug.Log (hit.collider.name);
                if (transform.gameObject.transform.tag == "balloon")
                    {
                    print("gift");
                    GameObject.Find("balloonParticle").transform.position = new Vector2 ( transform.gameObject.transform.position.x, transform.gameObject.transform.position.y + 0.5f );
                    GameObject.Find("balloonParticle").GetComponent<ParticleSystem>().Play();
                    // Copies the scene object "gift_new" as a template, so that object must exist
                    // and be findable.
                    GameObject BalloonGift = Instantiate(GameObject.Find("gift_new"), new Vector2 ( transform.gameObject.transform.position.x, transform.gameObject.transform.position.y + 0.5f ), Quaternion.identity);
                    // Takes the sprite name from child index 2, so the balloon needs at least
                    // three children.
                    BalloonGift.transform.GetComponent<tk2dSprite>().SetSprite(transform.gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name);
                    print(transform.gameObject.transform.GetChild(2).GetComponent<tk2dSprite>().CurrentSprite.name);
                    BalloonGift.transform.DOMove(GameObject.Find("score").transform.position, 0.5f);
                    BalloonGift.transform.DOScale(new Vector2(0,0),0.5f);
                    // Destroy is deferred to the end of the frame, so the lines below still run on
                    // this object.
                    Destroy(transform.gameObject);
                    // Adds one only below 25: 24 becomes 25, and 25 stays 25. The next check pulls
                    // any value above 25 set elsewhere back to 25.
                    if(FindObjectOfType<BalloonGamePlay>().ScoreCounter < 25){
                        FindObjectOfType<BalloonGamePlay>().ScoreCounter ++;
                    }
                    if(FindObjectOfType<BalloonGamePlay>().ScoreCounter > 25){
                        FindObjectOfType<BalloonGamePlay>().ScoreCounter = 25;
                    }

                    GameObject.Find("s_pop").GetComponent<AudioSource>().Play();
                   
                }
                // Checked separately from the tag test above, so an object with neither tag is hit
                // but nothing happens.
                if (hit.collider.tag == "empty")
                {
                    print("empty");
                    GameObject.Find("balloonParticle").transform.position = new Vector2 ( transform.gameObject.transform.position.x, transform.gameObject.transform.position.y + 0.5f );
                    GameObject.Find("balloonParticle").GetComponent<ParticleSystem>().Play();
                    Destroy(transform.gameObject);
                    GameObject.Find("s_pop").GetComponent<AudioSource>().Play();
                   
                }



            }
        }



    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
    }
    void checkBalloonPosition(){
       
    }

}

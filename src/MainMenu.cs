/*
 * Plays a staged intro for the menu. Start is a coroutine that slides the tray in, then jumps the
 * title, the Play button, and finally the More and Privacy buttons together. Short waits between
 * the steps stagger them. Alongside the intro, red_bg flashes the "Red" sprite. Each button
 * handler plays the click sound and waits 0.3 seconds before loading the next scene or opening a
 * link taken from Links_Fun.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


public class MainMenu : MonoBehaviour
{
    bool bg;
    IEnumerator Start()
    {
        bg = false;
        StartCoroutine(red_bg());
        yield return new WaitForSeconds(.5f);
        // No "time" is given, so iTween uses its default duration.
        iTween.MoveTo(GameObject.Find("Tray"), iTween.Hash("x", 0f, "y", -3.4f));
        yield return new WaitForSeconds(.3f);
        // Jumps to (0, 2.34) with jump power 2, one jump, over 0.5 seconds, without snapping to
        // whole units.
        GameObject.Find("Title1").transform.DOJump(new Vector2(0f, 2.34f), 2f, 1, 0.5f,false);
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Play_Button").transform.DOJump(new Vector2(0f,-2.28f), 2f, 1, 0.5f,false);
        yield return new WaitForSeconds(.3f);
        GameObject.Find("More_Button").transform.DOJump(new Vector2(2.15f,-4.14f), 2f, 1, 0.5f,false);
        GameObject.Find("Privacy_policy").transform.DOJump(new Vector2(-2.14f,-4.14f), 2f, 1, 0.5f,false);
    }

    IEnumerator red_bg()
    {
        yield return new WaitForSeconds(.4f);
        GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.35f);
        yield return new WaitForSeconds(.4f);
        GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
        // One cycle sets alpha to 0.35, then 0, 0.4 seconds apart, so the flash repeats every 0.8
        // seconds while bg stays false. Setting it true stops the loop after the current cycle.
        if (!bg)
        {
            StartCoroutine(red_bg());
        }
    }
    void Update()
    {

    }
   

    IEnumerator play_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        // The 0.3-second wait lets the click sound start before the scene changes or the browser
        // opens.
        yield return new WaitForSeconds(.3f);
        Application.LoadLevel(Application.loadedLevel + 1);
    }


    IEnumerator more_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.3f);
        // Needs a Links_Fun instance in the scene to supply the URL.
        Application.OpenURL(FindObjectOfType<Links_Fun>().more);
    }


    IEnumerator privacy_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.3f);
        Application.OpenURL(FindObjectOfType<Links_Fun>().privacy);
    }
}

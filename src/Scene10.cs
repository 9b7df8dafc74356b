using UnityEngine;
using System.Collections;
/// <summary>
/// Runs a two-step bandage-then-medicine sequence. Start shows a looping hint and makes
/// Bandage_Roll draggable and pulsing by adding Drag6 and ScaleBtnEffect components. bandage_drag
/// snaps the roll into place, and bandage_wait unrolls the bandage, sends the roll off-screen, then
/// repeats the hint, drag and pulse setup on Medicine. medicine_drag snaps the medicine in;
/// medicine_wait shrinks and hides it, then slides Next_Button on-screen. next_btn loads the next
/// scene by build index.
/// </summary>
public class Scene10 : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () 
	{
		yield return new WaitForSeconds(.5f);
		GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		// The loop looptype restarts the hint from its starting position each cycle.
		iTween.MoveTo(GameObject.Find("Bandage_Indication"), iTween.Hash("x", 0.3555146f,"y", 2.234544f,"looptype", iTween.LoopType.loop));
		drag(GameObject.Find("Bandage_Roll"));
		Scalebuttoneffect(GameObject.Find("Bandage_Roll"));
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void Scalebuttoneffect(GameObject Givenobject){
		Givenobject.AddComponent<ScaleBtnEffect>();
	}
	public void Scalebuttoneffectdestroy(GameObject Givenobject){
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		// Stopping all iTweens on the object also halts any move still running before the scale is
		// reset to 1.
		iTween.Stop (Givenobject);
		iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f,"y", 1f));
	}
	public void drag(GameObject Givenobject){
		Givenobject.AddComponent<Drag6>();
	}
	public void dragdestroy(GameObject Givenobject){
		Destroy(Givenobject.GetComponent<Drag6>());
	}
	IEnumerator next_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(.3f);
		Application.LoadLevel(Application.loadedLevel + 1);
	}


	public void bandage_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Bandage_Roll"), iTween.Hash("x", -0.8f,"y", 1.8f));
		StartCoroutine(bandage_wait());
	}


	IEnumerator bandage_wait()
	{
		yield return new WaitForSeconds(0.5f);
		// The bandage widens to x = 1 over 2 seconds while the roll moves right over 2.5 seconds.
		// The 3-second wait below outlasts both.
		iTween.ScaleTo(GameObject.Find("Bandage"), iTween.Hash("x", 1f, "time", 2f));
		iTween.MoveTo(GameObject.Find("Bandage_Roll"), iTween.Hash("x", 1.5f, "time", 2.5f));
		GameObject.Find("Bandage_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3f);
		// x = 10 sends the roll off-screen to the right.
		iTween.MoveTo(GameObject.Find("Bandage_Roll"), iTween.Hash("x", 10f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Medicine_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Medicine_Indication"), iTween.Hash("x", -0.3006451f,"y", 0.7463949f,"looptype", iTween.LoopType.loop));
		drag(GameObject.Find("Medicine"));
		Scalebuttoneffect(GameObject.Find("Medicine"));
	}


	public void medicine_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Medicine"), iTween.Hash("x", -0.03f,"y", 0.45f));
		StartCoroutine(medicine_wait());
	}


	IEnumerator medicine_wait()
	{
		yield return new WaitForSeconds(0.5f);
		// The 2-second wait below matches this shrink, so the medicine is hidden only after it
		// reaches 0.2 scale.
		iTween.ScaleTo(GameObject.Find("Medicine"), iTween.Hash("x", 0.2f, "y", 0.2f, "time", 2f));
		yield return new WaitForSeconds(2f);
		GameObject.Find("Medicine").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
		yield return new WaitForSeconds(.3f);
		// The Next button appears only after the medicine is hidden, ending the sequence.
		iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x", 2.62f,"y", 3.22f));
	}
}

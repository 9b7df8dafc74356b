/*
 * Runs a staged drag-and-drop surgery scene as a chain of steps. Each step tweens the next tool
 * into view, makes it draggable with Drag4, adds a ScaleBtnEffect pulse and shows a looping hint
 * sprite. When a tool is dropped on target, one of the public *_drag methods runs and starts a
 * coroutine that animates the result and stages the following tool. Steps that take many drops are
 * tracked by counters and by sprite alphas, which Update polls each frame; a *_helper flag latches
 * each check so its follow-up starts once. Every object is looked up by name with GameObject.Find,
 * so the scene must keep those exact names.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class Scene7 : MonoBehaviour
{
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	public GameObject d5;
	public GameObject d6;
	public GameObject d7;
	public GameObject d8;
	public GameObject d9;
	public GameObject d10;
	public GameObject d11;
	public GameObject d12;
	public GameObject d13;
	public GameObject d14;
	public GameObject d15;
	public GameObject d16;
	public GameObject d17;
	public GameObject d18;
	public GameObject d19;
	public GameObject d20;
	public GameObject d21;
	public GameObject d22;
	public GameObject d23;
	public GameObject d24;
	public GameObject d25;
	public GameObject d26;
	public GameObject d27;
	public GameObject d28;
	public GameObject d29;
	public GameObject d30;
	public GameObject d31;
	public GameObject d32;
	public GameObject d33;
	public GameObject d34;
	public GameObject d35;
	public GameObject d36;
	public GameObject d37;
	public GameObject d38;
	public GameObject d39;
	public GameObject d40;
	public GameObject d41;

	/// <summary>
	/// Marker hint. cotton_wait activates it and loops it toward (-0.76, 1.07).
	/// </summary>
	public GameObject m_ind;
	/// <summary>
	/// Blade hint. mark_wait activates it and loops it toward (-1.02, 1.03).
	/// </summary>
	public GameObject blade_ind;
	/// <summary>
	/// depth and col are switched on by cotton_wait when the marker is staged.
	/// </summary>
	public GameObject depth;
	public GameObject col;
	/// <summary>
	/// cut_depth and cut_col are switched on by mark_wait when the blade is staged.
	/// </summary>
	public GameObject cut_depth;
	public GameObject cut_col;
	public GameObject cut_d1;
	public GameObject cut_d2;
	public GameObject cut_d3;
	public GameObject cut_d4;
	public GameObject cut_d5;
	public GameObject cut_d6;
	public GameObject cut_d7;
	public GameObject cut_d8;
	public GameObject cut_d9;
	public GameObject cut_d10;
	public GameObject cut_d11;
	public GameObject cut_d12;
	public GameObject cut_d13;
	public GameObject cut_d14;
	public GameObject cut_d15;
	public GameObject cut_d16;
	public GameObject cut_d17;
	public GameObject cut_d18;
	public GameObject cut_d19;
	public GameObject cut_d20;
	public GameObject cut_d21;
	public GameObject cut_d22;
	public GameObject cut_d23;
	public GameObject cut_d24;
	public GameObject cut_d25;
	public GameObject cut_d26;
	public GameObject cut_d27;
	public GameObject cut_d28;
	public GameObject cut_d29;
	public GameObject cut_d30;
	public GameObject cut_d31;
	public GameObject cut_d32;
	public GameObject cut_d33;
	public GameObject cut_d34;

	/// <summary>
	/// Latch flags for Update's polling checks. Each is set the first time its condition holds, so
	/// the follow-up runs once even though the condition stays true on later frames.
	/// </summary>
	bool mark_helper;
	bool inj_helper;
	bool cotton_helper;
	bool cotton2_helper;
	bool blade_helper;
	/// <summary>
	/// Activated by skull_wait once the cutter has finished its path.
	/// </summary>
	public GameObject brain;
	/// <summary>
	/// Starts at 6, and only injection_btn sets it to 0, which Update reads as the end of the
	/// injection animation. Any nonzero start value would behave the same.
	/// </summary>
	int inj = 6;
	/// <summary>
	/// True keeps Update's blood check off. skull_wait sets it false after the cut. Update sets it
	/// true again once all three Blood sprites are transparent, which also stops the check from
	/// repeating.
	/// </summary>
	bool blood = true;
	/// <summary>
	/// s_arrows and stich are activated together by bolt4_wait when the Needle returns.
	/// </summary>
	public GameObject s_arrows;
	public GameObject stich;
	/// <summary>
	/// Played together with Winning_Sound at both scene endings: the Liquid2_Chest check in Update
	/// and bandage_wait.
	/// </summary>
	public GameObject w_particles;
	/// <summary>
	/// The counters below are public so other components can advance them. This class only reads
	/// them in Update, except tube, which tube_wait advances itself.
	/// </summary>
	[HideInInspector]
	public int mark;
	[HideInInspector]
	public int cuts;
	[HideInInspector]
	public int vein;
	[HideInInspector]
	public int pore;
	[HideInInspector]
	public int bolt;
	[HideInInspector]
	public int stitch;
	bool stitch_helper;
	bool vein_helper;
	bool pore_helper;
	/// <summary>
	/// Activated by cotton_wait together with the marker.
	/// </summary>
	public GameObject arrow;
	/// <summary>
	/// Press counter for Animation_button. anim_btn and anim_btn1 pick the opener stage from it,
	/// and every step that re-arms the button resets it to 0.
	/// </summary>
	int anim;
	[HideInInspector]
	public int tube;
	bool bolt_helper;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the waits here delay the opening step
	/// without blocking. After half a second the Injection is tweened to (-0.04, -3.82) and made
	/// draggable. Half a second later its hint is made opaque and looped toward (-0.14, 1.75).
	/// </summary>
	IEnumerator Start ()
	{
		GameManager.Instance.scene = 1;
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash ("x", -0.04f, "y", -3.82f));
		drag (GameObject.Find ("Injection"));
		Scalebuttoneffect (GameObject.Find ("Injection"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Injection_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Injection_Indication"), iTween.Hash ("x", -0.14f, "y", 1.75f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Each call adds one more ScaleBtnEffect component; nothing here checks whether one is already
	/// present.
	/// </summary>
	public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent<ScaleBtnEffect> ();
	}

	/// <summary>
	/// Removes one ScaleBtnEffect, stops every iTween on the object and tweens its scale back to 1
	/// so it does not stay mid-pulse. Stop has to run before ScaleTo, or it would cancel the new
	/// scale tween as well.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		Destroy (Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop (Givenobject);
		iTween.ScaleTo (Givenobject, iTween.Hash ("x", 1f, "y", 1f));
	}

	/// <summary>
	/// Makes the object draggable. Drag4 calls back into the *_drag methods below when
	/// the tool is dropped on target. Repeated calls stack Drag4 components, so each step that
	/// re-enables a tool should follow a dragdestroy.
	/// </summary>
	public void drag(GameObject Givenobject)
	{
		Givenobject.AddComponent<Drag4> ();
	}

	/// <summary>
	/// Removes the first Drag4 found on the object. Destroy takes effect after the current frame's
	/// update, so the component is still attached until then.
	/// </summary>
	public void dragdestroy(GameObject Givenobject)
	{
		Destroy (Givenobject.GetComponent<Drag4>());
	}

	/// <summary>
	/// Polls each stage's completion condition once per frame. Each block has its own latch, so the
	/// blocks do not depend on each other. Running order matters only when two conditions become
	/// true on the same frame.
	/// </summary>
	void Update ()
	{ 
		if (!stitch_helper) {
			// 24 stitches end the needle step. Drag is removed first, then the Needle is parked at
			// x = 10 and needle_wait stages Liquid2.
			if (stitch == 24) {
				stitch_helper = true;
				dragdestroy (GameObject.Find ("Needle"));

				iTween.MoveTo (GameObject.Find ("Needle"), iTween.Hash ("x", 10f));
				StartCoroutine (needle_wait ());
			}
		}
		if (!pore_helper) {
			// All four pores done: the Laser loses its drag and is parked, and laser_wait offers
			// the cream Tube.
			if (pore == 4) {
				pore_helper = true;
				dragdestroy (GameObject.Find ("Laser"));

				iTween.MoveTo (GameObject.Find ("Laser"), iTween.Hash ("x", 10f));
				StartCoroutine (laser_wait ());
			}
		}
		// Armed only after skull_wait sets blood to false. The three alphas must all be at or
		// below zero. This class only reads those alphas and never lowers them.
		if (blood == false) { 
			if (GameObject.Find ("Blood1").GetComponent<tk2dSprite> ().color.a <= 0) {
				if (GameObject.Find ("Blood2").GetComponent<tk2dSprite> ().color.a <= 0) {
					if (GameObject.Find ("Blood3").GetComponent<tk2dSprite> ().color.a <= 0) {
						blood = true;
						StartCoroutine (blood_remover_wait ());
					}
				}
			}
		}
		if (!bolt_helper) {
			// With four bolts counted, the screwdriver comes in and only Bolt1 keeps its collider.
			// The bolts are then driven in order, because each boltN_wait enables the next bolt's
			// collider and hint.
			if (bolt == 4) {
				bolt_helper = true;
				iTween.MoveTo (GameObject.Find ("Screw_Driver"), iTween.Hash ("x", 0.19f, "y", -7.65f));
				drag (GameObject.Find ("Screw_Driver"));
				Scalebuttoneffect (GameObject.Find ("Screw_Driver"));
				GameObject.Find ("Bolt2").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("Bolt3").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("Bolt4").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("Bolt1_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("Bolt1_Indication").GetComponent<DownArrowEffect> ().enabled = true;
			}
		}
		if (!mark_helper) {
			// 41 marks finish marking. The Marker is parked and mark_wait stages the blade.
			if (mark == 41) {
				mark_helper = true;
				dragdestroy (GameObject.Find ("Marker"));
				iTween.MoveTo (GameObject.Find ("Marker"), iTween.Hash ("x", 10f));

				StartCoroutine (mark_wait ());
			}
		}
		if (!inj_helper) {
			// inj reaches 0 only after the 2.5 s wait in injection_btn, so the Liquid1 step cannot
			// start while the injection animation is still playing.
			if (inj == 0) {
				inj_helper = true;
				StartCoroutine (inj_wait ());
			}
		}

		// Runs every frame from scene start, so Liquid1_Chest must begin with an alpha above zero,
		// or the cotton step would finish at once. This class never lowers that alpha; it only
		// watches it.
		if (!cotton_helper) {
			if (GameObject.Find ("Liquid1_Chest").GetComponent<tk2dSprite> ().color.a <= 0f) {
				cotton_helper = true;
				dragdestroy (GameObject.Find ("Cotton"));
				iTween.MoveTo (GameObject.Find ("Cotton"), iTween.Hash ("x", 10f));
				StartCoroutine (cotton_wait ());
			}
		}
		if (!cotton2_helper) {
			// Same check for Liquid2_Chest. Passing it ends the scene directly: the win sound,
			// particles and Next_Button tween start here with no further coroutine.
			if (GameObject.Find ("Liquid2_Chest").GetComponent<tk2dSprite> ().color.a <= 0f) {
				cotton2_helper = true;
				dragdestroy (GameObject.Find ("Cotton2"));
				iTween.MoveTo (GameObject.Find ("Cotton2"), iTween.Hash ("x", 10f));
				GameObject.Find ("Winning_Sound").GetComponent<AudioSource> ().Play ();
				w_particles.GetComponent<ParticleSystem>().Play();

				iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 2.65f, "y", 3.03f));
			}
		}
		if (!blade_helper) {
			// 34 cuts finish the blade step. The Marks guide is hidden and blade_wait swaps the
			// head sprite and brings in the Picker.
			if (cuts == 34) {
				blade_helper = true;
				dragdestroy (GameObject.Find ("Blade"));
				GameObject.Find ("Marks").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

				iTween.MoveTo (GameObject.Find ("Blade"), iTween.Hash ("x", 10f));
				StartCoroutine (blade_wait ());
			}
		}

		if (!vein_helper) {
			// Three veins placed. The vein overlay and its three main veins are hidden, and
			// ZoomFactor is set straight back to 1 to undo camera_zoom's increase. The
			// Current_Tool step then starts with its hint and collider enabled.
			if (vein == 3) {
				vein_helper = true;
				GameObject.Find ("Wain_Bg").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("Main_Red_Vein").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("Main_Green_Vein").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("Main_Blue_Vein").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().ZoomFactor = 1f;

				iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash ("x", 2.26f, "y", -4.03f));
				drag (GameObject.Find ("Current_Tool"));
				GameObject.Find ("Current_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				iTween.MoveTo (GameObject.Find ("Current_Indication"), iTween.Hash ("x", -0.16f, "y", 0.78f, "looptype", iTween.LoopType.loop));
				GameObject.Find ("Current_Collider").GetComponent<BoxCollider> ().enabled = true;

			}
		}

	}

	/// <summary>
	/// After the blood is cleared, the Blood_Remover is parked. The skull is restored to full scale
	/// at its earlier position and given sorting order 8. Then Hole1 to Hole4 are shown and Bolt1
	/// to Bolt4 are laid out. The half-second gaps let each tween play before the next change.
	/// </summary>
	IEnumerator blood_remover_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		dragdestroy (GameObject.Find ("Blood_Remover"));
		iTween.MoveTo (GameObject.Find ("Blood_Remover"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("Skull"), iTween.Hash ("x", 1f, "y", 1f));
		iTween.MoveTo (GameObject.Find ("Skull"), iTween.Hash ("x", -0.5961621f, "y", 0.9941012f));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Skull").GetComponent<tk2dSprite> ().SortingOrder = 8;
		yield return new WaitForSeconds (0.3f);
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("Hole" + i.ToString ()).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}
		iTween.MoveTo (GameObject.Find ("Bolt1"), iTween.Hash ("x", -1.36305f, "y", -3.656738f));
		iTween.MoveTo (GameObject.Find ("Bolt2"), iTween.Hash ("x", -0.86f, "y", -4.1f));
		iTween.MoveTo (GameObject.Find ("Bolt3"), iTween.Hash ("x", -0.15f, "y", -3.656738f));
		iTween.MoveTo (GameObject.Find ("Bolt4"), iTween.Hash ("x", 0.5f, "y", -4.1f));

		// The bolts get their drag and pulse only after their MoveTo tweens have started, one
		// Drag4 each.
		for (int i = 1; i <= 4; i++) {
			drag (GameObject.Find ("Bolt" + i.ToString ()));
			Scalebuttoneffect (GameObject.Find ("Bolt" + i.ToString ()));
		}
	}

	/// <summary>
	/// Hands over from the laser to the cream Tube. The Tube was already tweened into view by
	/// anim_btn; here only its hint and drag are added.
	/// </summary>
	IEnumerator laser_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Tube_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Tube_Indication"), iTween.Hash ("x", 1.24f, "y", 0.59f, "looptype", iTween.LoopType.loop));
		drag (GameObject.Find ("Tube"));
		Scalebuttoneffect (GameObject.Find ("Tube"));
	}

	/// <summary>
	/// Stages Bandage1, then half a second later adds its drag, pulse and looping hint.
	/// </summary>
	IEnumerator cotton2_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("x", 0.09f, "y", -3.79f));
		yield return new WaitForSeconds (0.5f);
		drag (GameObject.Find ("Bandage1"));
		Scalebuttoneffect (GameObject.Find ("Bandage1"));
		GameObject.Find ("Bandage_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Bandage_Indication"), iTween.Hash ("x", -0.07f, "y", 1.33f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Swaps Upper_Body to head-skin-2 and makes Skull and Upper_Body opaque while the Picker comes
	/// in. The Picker hint follows half a second later.
	/// </summary>
	IEnumerator blade_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("head-skin-2");
		iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("x", 0.1176419f, "y", -3.679026f));
		GameObject.Find ("Skull").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		drag (GameObject.Find ("Picker"));
		Scalebuttoneffect (GameObject.Find ("Picker"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Picker_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Picker_Indication"), iTween.Hash ("x", -0.992159f, "y", 0.7702894f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Brings in the blade, then switches on the cut guides and the blade hint. The Cut sprite made
	/// opaque here is hidden again by anim_btn's first press and shown again by anim_btn1's last.
	/// </summary>
	IEnumerator mark_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Blade"), iTween.Hash ("x", 0.37f, "y", -4.11f));
		drag (GameObject.Find ("Blade"));
		Scalebuttoneffect (GameObject.Find ("Blade"));
		yield return new WaitForSeconds (0.5f);

		cut_col.SetActive (true);
		cut_depth.SetActive (true);

		blade_ind.SetActive (true);
		GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (blade_ind, iTween.Hash ("x", -1.02f, "y", 1.03f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Stages the marker. The guides, the Marks sprite and the arrow appear first, and after 0.5 s
	/// the looping marker hint.
	/// </summary>
	IEnumerator cotton_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		depth.SetActive (true);
		col.SetActive (true);
		GameObject.Find ("Marks").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Marker"), iTween.Hash ("x", -0.16f, "y", -3.87f));
		drag (GameObject.Find ("Marker"));
		Scalebuttoneffect (GameObject.Find ("Marker"));
		arrow.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		m_ind.SetActive (true);
		iTween.MoveTo (m_ind, iTween.Hash ("x", -0.76f, "y", 1.07f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Parks the spent injection, then brings in Liquid1 with drag and pulse. The Liquid1 hint
	/// appears last, another half second later.
	/// </summary>
	IEnumerator inj_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash ("x", -0.08f, "y", -3.66f));
		drag (GameObject.Find ("Liquid1"));
		Scalebuttoneffect (GameObject.Find ("Liquid1"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Liquid1_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Liquid1_Indication"), iTween.Hash ("x", -0.97f, "y", 1.56f, "looptype", iTween.LoopType.loop));
	}
	/// <summary>
	/// Called on drop. Snaps the injection to (0.55, 1.35), rotates it to 124.849 degrees, enables
	/// its tk2dButton and shows the bouncing tap hint.
	/// </summary>
	public void injection_drag ()
	{

		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash ("x", 0.55f, "y", 1.35f));
		iTween.RotateTo (GameObject.Find ("Injection"), iTween.Hash ("z", 124.849f));

		GameObject.Find ("Injection").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("Injection_Indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Injection_Indication1").GetComponent<DownArrowEffect> ().enabled = true;

	}
	/// <summary>
	/// Started by the Injection's tk2dButton by name. The 2.5 s wait matches the injection animation
	/// before Update is allowed to move on.
	/// </summary>
	IEnumerator injection_btn ()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();

		// The button is disabled before the animation starts, so a second tap cannot restart it or
		// begin a second 2.5 s countdown.
		GameObject.Find ("Injection").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Injection_Indication1").GetComponent<DownArrowEffect> ().enabled = false;

		GameObject.Find ("Injection_Indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection_Losing1");
		yield return new WaitForSeconds (2.5f);
		inj = 0;
	}

	/// <summary>
	/// Places the bottle at (0.01, 2.06) tilted to 96.25 degrees, then liquid1_wait pours.
	/// </summary>
	public void liquid1_drag ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash ("x", 0.01f, "y", 2.06f));
		iTween.RotateTo (GameObject.Find ("Liquid1"), iTween.Hash ("z", 96.25101f));
		StartCoroutine (liquid1_wait ());
	}

	/// <summary>
	/// Particles run for 2.5 s while Liquid1_Chest scales to 1 over 5 s, so the patch keeps growing
	/// for 2.5 s after the pour stops. The bottle and cap are parked after a further 0.5 s, and
	/// Cotton is staged after that.
	/// </summary>
	IEnumerator liquid1_wait ()
	{
		GameObject.Find ("Liquid1_Particle").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Liquid1_Chest"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Liquid1_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash ("x", 10f));
		iTween.MoveTo (GameObject.Find ("Liquid1_cap"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Cotton"), iTween.Hash ("x", -0.71f, "y", -3.59f));
		drag (GameObject.Find ("Cotton"));
		Scalebuttoneffect (GameObject.Find ("Cotton"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Cotton_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Cotton_Indication"), iTween.Hash ("x", -0.89f, "y", 1.49f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Places the first opener, then opener1_wait offers the second one half a second later.
	/// </summary>
	public void opener1_drag ()
	{
		iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.42f, "y", -0.44f));
		StartCoroutine (opener1_wait ());
	}

	IEnumerator opener1_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", 0.13f, "y", -3.923385f));
		drag (GameObject.Find ("Opener2"));
		Scalebuttoneffect (GameObject.Find ("Opener2"));
	}

	/// <summary>
	/// Starts the "an" DOTween group, which animates the button hint, and enables the
	/// button that opens the chest over four presses.
	/// </summary>
	public void opener2_drag ()
	{
		iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -0.93f, "y", -0.44f));
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		DOTween.Play ("an");

		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Opens in four presses. Stages 0 to 3 push the openers apart and swap Upper_Body through
	/// body-1 to body-4. Example: the third press has anim = 2, so Opener1 moves to x = 2.16,
	/// Opener2 to x = -1.83, and the sprite becomes body-3.
	/// </summary>
	IEnumerator anim_btn ()
	{
		// The first press also pauses the "an" hint tweens and hides both the hint and the Cut
		// line.
		if (anim == 0) {
			DOTween.Pause ("an");
			GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.54f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.13f, "speed", 10f));

			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-1");
		}
		if (anim == 1) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.82f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.43f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-2");
		}
		if (anim == 2) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 2.16f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.83f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-3");
		}
		// The last stage disables the button before yielding. anim is incremented only after the
		// 1.3 s of waits below, so without the disable a press in that window would run this block
		// again.
		if (anim == 3) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 2.44f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -2.08f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-4");

			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			// Bg2 and each of its children are made opaque. coin_wait1 and pore4_gone make them
			// transparent again.
			for (int i = 0; i < GameObject.Find("Bg2").transform.childCount; i++) {
				GameObject.Find ("Bg2").transform.GetChild (i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			}
			yield return new WaitForSeconds (0.5f);
			// Brings in three tools, but only Bacteria_Cleaner becomes draggable here. Laser and
			// Tube wait for bacteria_cleaner_drag and laser_wait.
			iTween.MoveTo (GameObject.Find ("Bacteria_Cleaner"), iTween.Hash ("x", -2.333241f, "y", -3.506083f));
			iTween.MoveTo (GameObject.Find ("Laser"), iTween.Hash ("x", -0.2948843f, "y", -7.905572f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 1.971347f, "y", -3.9f));
			drag (GameObject.Find ("Bacteria_Cleaner"));
			Scalebuttoneffect (GameObject.Find ("Bacteria_Cleaner"));
			yield return new WaitForSeconds (0.3f);
			GameObject.Find ("Bacteria_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			iTween.MoveTo (GameObject.Find ("Bacteria_Indication"), iTween.Hash ("x", 1.14f, "y", 0.45f, "looptype", iTween.LoopType.loop));
		}
		// After the final stage anim rests at 4 until a later step resets it to 0.
		anim++;
	}

	public void scissor1_drag ()
	{
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", -0.09719778f, "y", -0.1745043f));
		StartCoroutine (scissor1_wait ());
	}

	/// <summary>
	/// Plays a two-frame snip by swapping scesor-1 and scesor-2 0.3 s apart. Then it returns the
	/// scissor to the tray and opens the second cut by enabling Vein2's collider.
	/// </summary>
	IEnumerator scissor1_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-1");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-2");
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", 0.1297063f, "y", -3.804967f));
		drag (GameObject.Find ("Scissor"));
		Scalebuttoneffect (GameObject.Find ("Scissor"));
		// Tells the scissor's new Drag4 that the second cut is next. This relies on the scissor's
		// Drag4 being the first one found in the scene.
		FindObjectOfType<Drag4>().s = 1;
		GameObject.Find ("Vein2").GetComponent<BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Scissor_Indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Scissor_Indication1"), iTween.Hash ("x", 0.7784072f, "y", 0.6806328f, "looptype", iTween.LoopType.loop));
	}

	public void scissor2_drag ()
	{
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", 0.8900281f, "y", 0.02534394f));
		iTween.RotateTo (GameObject.Find ("Scissor"), iTween.Hash ("z", -76f));
		StartCoroutine (scissor2_wait ());
	}

	/// <summary>
	/// Second snip, after which the scissor leaves and the old heart is freed. The "heart" tweens
	/// are paused and the heart's scale is reset before it becomes draggable, so it does not stay
	/// at whatever scale the paused tween reached.
	/// </summary>
	IEnumerator scissor2_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-1");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-2");
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", 10f));

		DOTween.Pause ("heart");
		GameObject.Find ("Old_Heart").transform.localScale = Vector2.one;
		drag (GameObject.Find ("Old_Heart"));
		GameObject.Find ("Heart_Indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Heart_Indication1"), iTween.Hash ("x", -0.4511945f, "y", -3.631367f, "looptype", iTween.LoopType.loop));

	}

	/// <summary>
	/// Shrinks the old heart to half size at (-0.05, -3.73), then old_wait parks it and brings in
	/// the box and the new heart.
	/// </summary>
	public void old_heart_drag ()
	{
		iTween.MoveTo (GameObject.Find ("Old_Heart"), iTween.Hash ("x", -0.05f, "y", -3.73f));
		iTween.ScaleTo (GameObject.Find ("Old_Heart"), iTween.Hash ("x", 0.5f, "y", 0.5f));
		StartCoroutine (old_wait ());
	}

	IEnumerator old_wait ()
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("Old_Heart"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Heart_Box"), iTween.Hash ("x", 0.02f, "y", -3.64f));
		iTween.MoveTo (GameObject.Find ("New_Heart"), iTween.Hash ("x", -0.12f, "y", -2.97f));
		yield return new WaitForSeconds (0.5f);
		drag (GameObject.Find ("New_Heart"));
		GameObject.Find ("New_Heart_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("New_Heart_Indication"), iTween.Hash ("x", -0.1644857f, "y", 0.6239989f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Fits the new heart at full scale with sorting order 6 and parks the Heart_Box it came in.
	/// </summary>
	public void new_heart_drag ()
	{
		iTween.MoveTo (GameObject.Find ("New_Heart"), iTween.Hash ("x", 0.1702652f, "y", 1.143213f));
		iTween.ScaleTo (GameObject.Find ("New_Heart"), iTween.Hash ("x", 1f, "y", 1f));
		GameObject.Find ("New_Heart").GetComponent<tk2dSprite> ().SortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("Heart_Box"), iTween.Hash ("x", 10f));
		StartCoroutine (new_heart_wait ());
	}

	/// <summary>
	/// Shows the vein overlay and starts camera_zoom alongside it. A second later each overlay
	/// child gets its sprite and collider enabled, and the three New_Vein pieces become draggable.
	/// </summary>
	IEnumerator new_heart_wait ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Wain_Bg").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		StartCoroutine (camera_zoom ());
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < GameObject.Find("Wain_Bg").transform.childCount; i++) {
			GameObject.Find ("Wain_Bg").transform.GetChild (i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Wain_Bg").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = true;
		}
		drag (GameObject.Find ("New_Vein1"));
		drag (GameObject.Find ("New_Vein2"));
		drag (GameObject.Find ("New_Vein3"));
	}

	public void current_drag ()
	{
		iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash ("x", 1.21f, "y", -1.67f));
		// Enables the lightning effect on Tool1. current_wait destroys that component after 2 s.
		GameObject.Find ("Tool1").GetComponent<_2dxFX_Lightning> ().enabled = true;
		StartCoroutine (current_wait ());
	}

	/// <summary>
	/// After the effect, plays the "new_heart" tweens and re-arms Animation_button for closing.
	/// ActionDown is set to the name anim_btn1, and anim is reset to 0 so closing starts at its
	/// first stage.
	/// </summary>
	IEnumerator current_wait ()
	{
		yield return new WaitForSeconds (2f);
		Destroy (GameObject.Find ("Tool1").GetComponent<_2dxFX_Lightning> ());
		yield return new WaitForSeconds (0.5f);
		DOTween.Play ("new_heart");
		iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash ("x", 10f));
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		DOTween.Play ("an");
		anim = 0;
	}

	/// <summary>
	/// Closes in four presses, the reverse of anim_btn: body-3, body-2, body-1, body-0, with the
	/// openers drawn inward. Example: the second press has anim = 1, so Opener1 moves to x = 1.83
	/// and Opener2 to x = -1.46.
	/// </summary>
	IEnumerator anim_btn1 ()
	{
		if (anim == 0) {
			DOTween.Pause ("an");
			GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 2.17f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.86f, "speed", 10f));

			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-3");
		}
		if (anim == 1) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.83f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.46f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-2");
		}
		if (anim == 2) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.52f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.12f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-1");
		}
		if (anim == 3) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.36f, "speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -0.96f, "speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-0");
			GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			// As in anim_btn, the button is disabled before the waits, because anim advances only
			// at the end. The last stage then removes the openers and stages the Needle with
			// Cut_Again_Collider1 enabled.
			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -10f));
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("Needle"), iTween.Hash ("x", -0.05f, "y", -3.7f));
			yield return new WaitForSeconds (0.5f);
			drag (GameObject.Find ("Needle"));
			Scalebuttoneffect (GameObject.Find ("Needle"));
			GameObject.Find ("Needle_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			iTween.MoveTo (GameObject.Find ("Needle_Indication"), iTween.Hash ("x", -0.24f, "y", 0.92f, "looptype", iTween.LoopType.loop));
			GameObject.Find ("Cut_Again_Collider1").GetComponent<BoxCollider> ().enabled = true;
		}
		anim++;
	}
	/// <summary>
	/// Adds 0.005 to ZoomFactor 80 times, 0.4 in all, waiting at least 0.01 s and at least one
	/// frame between steps. For example, starting from 1 it ends at 1.4.
	/// </summary>
	IEnumerator camera_zoom ()
	{
		for (int i = 80; i > 0; i--) {
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().ZoomFactor += 0.005f;
		}
	}


	/// <summary>
	/// Starts the same handover to Liquid2 that Update starts when stitch reaches 24.
	/// </summary>
	public void needle_drag ()
	{
		StartCoroutine (needle_wait ());
	}

	/// <summary>
	/// DOJump sends Liquid2 to (-0.08, -3.66) in a single arc of height 2 over 0.5 s. Drag and
	/// pulse are added at once, before the jump lands. The hint follows 0.5 s later.
	/// </summary>
	IEnumerator needle_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Liquid2").transform.DOJump (new Vector2 (-0.08f, -3.66f), 2f, 1, 0.5f);
		drag (GameObject.Find ("Liquid2"));
		Scalebuttoneffect (GameObject.Find ("Liquid2"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Liquid2_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Liquid2_Indication"), iTween.Hash ("x", -1.021753f, "y", 1.339202f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Places the second bottle at (-0.067, 2.014) with the same 96.25 degree tilt as Liquid1, then
	/// liquid2_wait pours.
	/// </summary>
	public void liquid2_drag ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Liquid2"), iTween.Hash ("x", -0.06739131f, "y", 2.01391f));
		iTween.RotateTo (GameObject.Find ("Liquid2"), iTween.Hash ("z", 96.25101f));
		StartCoroutine (liquid2_wait ());
	}

	/// <summary>
	/// Same timing as liquid1_wait: 2.5 s of particles while Liquid2_Chest grows over 5 s. Then the
	/// bottle and cap are parked and Cotton2 is staged.
	/// </summary>
	IEnumerator liquid2_wait ()
	{
		GameObject.Find ("Liquid2_Particle").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Liquid2_Chest"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Liquid2_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Liquid2"), iTween.Hash ("x", 10f));
		iTween.MoveTo (GameObject.Find ("Liquid2_cap"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Cotton2"), iTween.Hash ("x", -0.71f, "y", -3.59f));
		drag (GameObject.Find ("Cotton2"));
		Scalebuttoneffect (GameObject.Find ("Cotton2"));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Cotton2_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Cotton2_Indication"), iTween.Hash ("x", -0.8691301f, "y", 1.42391f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Moves Bandage1 to (0.141, 2.061), then bandage_wait draws it down.
	/// </summary>
	public void bandage_drag ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("x", 0.141f, "y", 2.061f));
		StartCoroutine (bandage_wait ());

	}

	/// <summary>
	/// Bandage1 slides to y = -2.71 while the Bandage sprite grows to y scale 1, both over 3 s. The
	/// 3.5 s wait lets both finish before the bandage is parked and the win effects play.
	/// </summary>
	IEnumerator bandage_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("y", -2.71f, "time", 3f));
		iTween.ScaleTo (GameObject.Find ("Bandage"), iTween.Hash ("y", 1f, "time", 3f));
		GameObject.Find ("Bandage_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("x", 10f));
		GameObject.Find ("Winning_Sound").GetComponent<AudioSource> ().Play ();
		w_particles.GetComponent<ParticleSystem>().Play();
		iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 2.65f, "y", 3.03f));
	}

	/// <summary>
	/// Enables the four pore targets with their bouncing hints and makes the Laser draggable. The
	/// pore names are built from the loop index, for example Pore3 and Pore3_Indication.
	/// </summary>
	public void bacteria_cleaner_drag ()
	{
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("Pore" + i.ToString () + "_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Pore" + i.ToString () + "_Indication").GetComponent<DownArrowEffect> ().enabled = true;
			GameObject.Find ("Pore" + i.ToString()).GetComponent<BoxCollider>().enabled = true;
		}
		drag (GameObject.Find ("Laser"));
		Scalebuttoneffect (GameObject.Find ("Laser"));
	}

	/// <summary>
	/// Shows the coin hint, makes Coin_Picker draggable and enables the Coin collider as its drop
	/// target.
	/// </summary>
	public void food_sucker_drag ()
	{
		GameObject.Find ("Coin_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Coin_Indication"), iTween.Hash ("x", 1.09f, "y", 1.29f, "looptype", iTween.LoopType.loop));
		drag (GameObject.Find ("Coin_Picker"));
		Scalebuttoneffect (GameObject.Find ("Coin_Picker"));
		GameObject.Find ("Coin").GetComponent<BoxCollider> ().enabled = true;
	}

	public void coin_picker_drag ()
	{
		StartCoroutine (coin_wait1 ());
	}

	/// <summary>
	/// Deactivates Thing1, parks the picker, then makes Bg2 and its children transparent and
	/// re-arms Animation_button for anim_btn1 with anim reset to 0. GameObject.Find returns only
	/// active objects, so once Thing1 is deactivated, later lookups of it by name fail.
	/// </summary>
	IEnumerator coin_wait1 ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Thing1").SetActive (false);
		iTween.MoveTo (GameObject.Find ("Coin_Picker"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		for (int i = 0; i < GameObject.Find("Bg2").transform.childCount; i++) {
			GameObject.Find ("Bg2").transform.GetChild (i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		DOTween.Play ("an");
		anim = 0;
	}

	public void tube_drag ()
	{
		StartCoroutine (tube_wait ());
	}

	/// <summary>
	/// Each call serves the pore selected by tube. The Tube moves over that pore, tilts to -68.23
	/// degrees and shows the pore's cream. It then returns to (1.97, -3.9), becomes draggable again
	/// and starts that pore's fade. Example: with tube = 2 it goes to (1.287, 1.074) and starts
	/// pore3_gone. The fourth call parks the Tube and hands off to pore4_gone.
	/// </summary>
	IEnumerator tube_wait ()
	{
		if (tube == 0) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", -0.08f, "y", 2.5f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", -68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", 0f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 1.971347f, "y", -3.9f));
			yield return new WaitForSeconds (0.3f);
			drag (GameObject.Find ("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore1_gone ());
		} else if (tube == 1) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 0.792f, "y", 1.933f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", -68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", 0f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 1.971347f, "y", -3.9f));
			yield return new WaitForSeconds (0.3f);
			drag (GameObject.Find ("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore2_gone ());
		} else if (tube == 2) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 1.287f, "y", 1.074f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", -68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", 0f));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 1.971347f, "y", -3.9f));
			yield return new WaitForSeconds (0.3f);
			drag (GameObject.Find ("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore3_gone ());
		} else if (tube == 3) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 1.667f, "y", -0.654f));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", -68.23f));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", 10f));
			StartCoroutine (pore4_gone ());
		}
		// tube is incremented only after the waits, about 1.3 s after the call, or 1 s for the
		// last pore.
		tube++;
	}

	/// <summary>
	/// Fades Pore1 and its cream by 0.1 alpha per step. It restarts itself as a new coroutine while
	/// both alphas stay at or above zero. From alpha 1 that is about ten steps, and the last step
	/// leaves an alpha slightly below zero, depending on float rounding.
	/// </summary>
	IEnumerator pore1_gone ()
	{
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color.a - 0.1f);
		GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
		if (GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color.a >= 0) {
			if (GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore1_gone ());
			}
		}
	}

	IEnumerator pore2_gone ()
	{
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color.a - 0.1f);
		GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
		if (GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color.a >= 0) {
			if (GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore2_gone ());
			}
		}
	}


	IEnumerator pore3_gone ()
	{
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color.a - 0.1f);
		GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
		if (GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color.a >= 0) {
			if (GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore3_gone ());

			}
		}
	}

	/// <summary>
	/// Same fade as the other pores, but the continuing branch yields break. Only the final step,
	/// when an alpha has dropped below zero, falls through to the closing sequence, which matches
	/// coin_wait1: Thing1 off, Bg2 transparent, button re-armed for anim_btn1.
	/// </summary>
	IEnumerator pore4_gone ()
	{
		yield return new WaitForSeconds (0.01f);
		GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color.a - 0.1f);
		GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color.a - 0.1f);
		if (GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color.a >= 0) {
			if (GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore4_gone ());
				yield break;
			}
		}
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Thing1").SetActive (false);
		yield return new WaitForSeconds (0.5f);
		for (int i = 0; i < GameObject.Find("Bg2").transform.childCount; i++) {
			GameObject.Find ("Bg2").transform.GetChild (i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		DOTween.Play ("an");
		anim = 0;
	}

	public void picker_drag ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Picker"), iTween.Hash ("x", 0.1f, "y", -0.16f));
		StartCoroutine (picker_wait ());
	}

	/// <summary>
	/// Swaps the Picker for Picker2 by alpha, then shows the Picker2 hint and makes Picker2
	/// draggable.
	/// </summary>
	IEnumerator picker_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Picker").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("Picker2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Picker2_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Picker2_Indication"), iTween.Hash ("x", -0.28f, "y", -3.48f, "looptype", iTween.LoopType.loop));
		drag (GameObject.Find ("Picker2"));
	}

	public void picker2_drag ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Picker2"), iTween.Hash ("x", 0.4268878f, "y", -4.365067f));
		StartCoroutine (picker2_wait ());
	}

	/// <summary>
	/// Parks Picker2 and brings in the Skull_Cutter, whose hint appears 0.3 s after it becomes
	/// draggable.
	/// </summary>
	IEnumerator picker2_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Picker2"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -0.63f, "y", -3.14f));
		drag (GameObject.Find ("Skull_Cutter"));
		Scalebuttoneffect (GameObject.Find ("Skull_Cutter"));
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Skull_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Skull_Indication"), iTween.Hash ("x", -1.17f, "y", 0.94f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Starts the cutter at (-2.46, 1.89), tilted to -19.472 degrees, where skull_wait's path
	/// begins.
	/// </summary>
	public void skull_cutter_drag ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -2.46f, "y", 1.89f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -19.472f));
		StartCoroutine (skull_wait ());
	}

	/// <summary>
	/// Moves the cutter through 21 waypoints 0.3 s apart, rotating from -46.7 to -345.9 degrees.
	/// Counting the first 0.5 s wait, the cutter sound plays about 6.5 s. Then the brain is shown,
	/// blood is set false to arm Update's blood check, and the Skull becomes draggable.
	/// </summary>
	IEnumerator skull_wait ()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Cutter_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -1.358552f, "y", 2.419811f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -46.698f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -0.185698f, "y", 2.559437f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -70.064f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 0.7765817f, "y", 2.350245f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -84.062f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.328249f, "y", 2.063937f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -102.045f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.63506f, "y", 1.757127f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -127.431f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.740262f, "y", 1.43731f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -149.203f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.761234f, "y", 1.115751f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -164.333f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.741013f, "y", 0.8473208f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -177.653f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.656892f, "y", 0.5559477f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -191.017f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.501523f, "y", 0.3067097f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -208.253f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 1.077495f, "y", 0.0251032f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -223.992f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", 0.624959f, "y", -0.1060293f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -231.728f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -0.9196073f, "y", -0.4882705f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -1.389694f, "y", -0.6222454f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -247.996f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -1.901558f, "y", -0.5617828f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -260.942f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -2.311448f, "y", -0.3485291f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -277.875f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -2.588401f, "y", -0.05772859f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -293.548f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -2.798885f, "y", 0.1970681f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -306.044f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -2.94567f, "y", 0.5100248f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -318.941f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -2.998291f, "y", 0.8839111f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -332.181f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -2.949901f, "y", 1.213633f));
		iTween.RotateTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("z", -345.9f));
		GameObject.Find ("Cutter_Sound").GetComponent<AudioSource> ().Stop ();
		brain.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		blood = false;
		iTween.MoveTo (GameObject.Find ("Skull_Cutter"), iTween.Hash ("x", -10f));
		yield return new WaitForSeconds (0.5f);
		drag (GameObject.Find ("Skull"));
		GameObject.Find ("Skull1_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("Skull1_Indication"), iTween.Hash ("x", -2.2906213f, "y", -3.849103f, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Shrinks the skull to half size at the tray position. skull_wait_again then parks it and
	/// stages Blood_Remover.
	/// </summary>
	public void skull_drag ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Skull"), iTween.Hash ("x", 0.5f, "y", 0.5f));
		iTween.MoveTo (GameObject.Find ("Skull"), iTween.Hash ("x", -0.11f, "y", -3.89f));
		StartCoroutine (skull_wait_again ());
	}

	/// <summary>
	/// Parks the skull and brings in the Blood_Remover with three blood hints. Blood_Indication2
	/// uses a LeftArrowEffect and the other two a DownArrowEffect.
	/// </summary>
	IEnumerator skull_wait_again ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Skull"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Blood_Remover"), iTween.Hash ("x", 0.9354894f, "y", -4.429473f));
		yield return new WaitForSeconds (0.3f);
		drag (GameObject.Find ("Blood_Remover"));
		Scalebuttoneffect (GameObject.Find ("Blood_Remover"));

		GameObject.Find ("Blood_Indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Blood_Indication1").GetComponent<DownArrowEffect> ().enabled = true;

		GameObject.Find ("Blood_Indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Blood_Indication2").GetComponent<LeftArrowEffect> ().enabled = true;

		GameObject.Find ("Blood_Indication3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Blood_Indication3").GetComponent<DownArrowEffect> ().enabled = true;

	}

	public void bolt1_drag ()
	{
		StartCoroutine (bolt1_wait ());
	}

	/// <summary>
	/// Drives Bolt1. Its Rotation component is enabled during 1.5 s of drill sound, then its first
	/// iTween component is disabled and the sound stops. The screwdriver returns to its rest spot
	/// with its collider re-centred and resized. After 1 s it is draggable again, and Bolt2's
	/// collider and hint are enabled. bolt2_wait and bolt3_wait repeat this for the next bolt.
	/// </summary>
	IEnumerator bolt1_wait ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Bolt1").GetComponent<Rotation> ().enabled = true;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Bolt1").GetComponent<iTween> ().enabled = false;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Screw_Driver"), iTween.Hash ("x", 0.19f, "y", -7.65f));
		GameObject.Find ("Screw_Driver").GetComponent<BoxCollider> ().center = Vector2.zero;
		GameObject.Find ("Screw_Driver").GetComponent<BoxCollider> ().size = new Vector2 (2.14f, 8.66f);
		yield return new WaitForSeconds (1f);
		drag (GameObject.Find ("Screw_Driver"));
		Scalebuttoneffect (GameObject.Find ("Screw_Driver"));
		GameObject.Find ("Bolt2").GetComponent<BoxCollider> ().enabled = true;

		GameObject.Find ("Bolt2_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Bolt2_Indication").GetComponent<DownArrowEffect> ().enabled = true;

	}

	public void bolt2_drag ()
	{
		StartCoroutine (bolt2_wait ());
	}

	IEnumerator bolt2_wait ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Bolt2").GetComponent<Rotation> ().enabled = true;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Bolt2").GetComponent<iTween> ().enabled = false;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Screw_Driver"), iTween.Hash ("x", 0.19f, "y", -7.65f));
		GameObject.Find ("Screw_Driver").GetComponent<BoxCollider> ().center = Vector2.zero;
		GameObject.Find ("Screw_Driver").GetComponent<BoxCollider> ().size = new Vector2 (2.14f, 8.66f);
		yield return new WaitForSeconds (1f);
		drag (GameObject.Find ("Screw_Driver"));
		Scalebuttoneffect (GameObject.Find ("Screw_Driver"));
		GameObject.Find ("Bolt3").GetComponent<BoxCollider> ().enabled = true;

		GameObject.Find ("Bolt3_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Bolt3_Indication").GetComponent<DownArrowEffect> ().enabled = true;

	}

	public void bolt3_drag ()
	{
		StartCoroutine (bolt3_wait ());
	}

	IEnumerator bolt3_wait ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Bolt3").GetComponent<Rotation> ().enabled = true;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Bolt3").GetComponent<iTween> ().enabled = false;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Screw_Driver"), iTween.Hash ("x", 0.19f, "y", -7.65f));
		GameObject.Find ("Screw_Driver").GetComponent<BoxCollider> ().center = Vector2.zero;
		GameObject.Find ("Screw_Driver").GetComponent<BoxCollider> ().size = new Vector2 (2.14f, 8.66f);
		yield return new WaitForSeconds (1f);
		drag (GameObject.Find ("Screw_Driver"));
		Scalebuttoneffect (GameObject.Find ("Screw_Driver"));
		GameObject.Find ("Bolt4").GetComponent<BoxCollider> ().enabled = true;

		GameObject.Find ("Bolt4_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Bolt4_Indication").GetComponent<DownArrowEffect> ().enabled = true;

	}

	public void bolt4_drag ()
	{
		StartCoroutine (bolt4_wait ());
	}

	/// <summary>
	/// Last bolt. Upper_Body becomes head-skin-1 and is reparented under Scene_7; assigning
	/// transform.parent keeps its world position. The screwdriver is parked, Upper_Body is raised
	/// to sorting order 21 and moved into place, the bolts and holes are hidden, and the Needle,
	/// stitch arrows and stitch guide are brought in.
	/// </summary>
	IEnumerator bolt4_wait ()
	{
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Bolt4").GetComponent<Rotation> ().enabled = true;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("head-skin-1");
		GameObject.Find ("Upper_Body").transform.parent = GameObject.Find ("Scene_7").transform;
		GameObject.Find ("Bolt4").GetComponent<iTween> ().enabled = false;
		GameObject.Find ("Drill_Sound").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Screw_Driver"), iTween.Hash ("x", 10f));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SortingOrder = 21;
		iTween.MoveTo (GameObject.Find ("Upper_Body"), iTween.Hash ("x", -0.66f, "y", 1.018f));
		yield return new WaitForSeconds (0.5f);
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("Bolt" + i.ToString ()).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Hole" + i.ToString ()).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		iTween.MoveTo (GameObject.Find ("Needle"), iTween.Hash ("x", -0.05f, "y", -3.7f));
		yield return new WaitForSeconds (0.5f);
		s_arrows.SetActive (true);
		stich.SetActive (true); 
		drag (GameObject.Find ("Needle"));
		Scalebuttoneffect (GameObject.Find ("Needle"));
	}

	/// <summary>
	/// Plays the click, waits 0.3 s, loads the next scene in build order and then calls
	/// DMAD.Instance.ShowInterstitial.
	/// </summary>
	IEnumerator next_btn ()
	{
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel (Application.loadedLevel + 1);
		DMAD.Instance.ShowInterstitial ("ads");
	}

}

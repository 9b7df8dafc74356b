using System;
using UnityEngine;

/// <summary>
/// Scene7's tool drag. The tool follows the pointer, and once it reaches its target during the
/// drag, this drag is removed through dragdestroy and the tool's handler in Scene7 moves it on.
/// The marker, blade, needle, cottons, blood remover and laser work over many points instead:
/// they raise Scene7's counters or fade a stain, and Scene7's Update moves on.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag4 : MonoBehaviour
{
	private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 pos;
    private float arrowAlpha;
    // The scissor's cut: 0 for Vein1, then 1 for Vein2 once scissor1_wait sets it.
    public int s;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;

        // The press position is saved so OnMouseUp can snap the tool back.
        pos = gameObject.transform.position;
        GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
        FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
        indication(false);

        this.ActionDownEvent?.Invoke();
    }

    void OnMouseDrag()
    {
        Vector3 tpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 dragPosition = Camera.main.ScreenToWorldPoint(tpos) + offset;
        transform.position = dragPosition;

        Scene7 scene = FindObjectOfType<Scene7>();
        string tool = gameObject.transform.name;
        // A dropped tool's target lies around the point where its handler puts it.
        switch (tool)
        {
            case "Injection": if (at(0.55f, 1.35f)) drop(scene.injection_drag); break;
            case "Liquid1": if (at(0.01f, 2.06f)) drop(scene.liquid1_drag); break;
            case "Liquid2": if (at(-0.07f, 2.01f)) drop(scene.liquid2_drag); break;
            case "Picker": if (at(0.1f, -0.16f)) drop(scene.picker_drag); break;
            case "Picker2": if (at(0.43f, -4.37f)) drop(scene.picker2_drag); break;
            case "Skull_Cutter": if (at(-2.46f, 1.89f)) drop(scene.skull_cutter_drag); break;
            case "Skull": if (at(-0.11f, -3.89f)) drop(scene.skull_drag); break;
            case "Opener1": if (at(1.42f, -0.44f)) drop(scene.opener1_drag); break;
            case "Opener2": if (at(-0.93f, -0.44f)) drop(scene.opener2_drag); break;
            // The cleaner is not moved by its handler: its target is where its arrow points.
            case "Bacteria_Cleaner": if (at(1.14f, 0.45f)) drop(scene.bacteria_cleaner_drag); break;
            case "Old_Heart": if (at(-0.05f, -3.73f)) drop(scene.old_heart_drag); break;
            case "New_Heart": if (at(0.17f, 1.14f)) drop(scene.new_heart_drag); break;
            case "Bandage1": if (at(0.14f, 2.06f)) drop(scene.bandage_drag); break;
            case "Food_Sucker": if (over("Thing1")) drop(scene.food_sucker_drag); break;
            // The tube creams Pore1 to Pore4 in turn.
            case "Tube": if (over("Pore" + (scene.tube + 1).ToString())) drop(scene.tube_drag); break;
            case "Current_Tool": if (on("Current_Collider")) drop(scene.current_drag); break;
            case "Coin_Picker": if (on("Coin")) drop(scene.coin_picker_drag); break;
            case "Scissor":
                if (s == 0 && over("Vein1")) drop(scene.scissor1_drag);
                else if (s == 1 && on("Vein2")) drop(scene.scissor2_drag);
                break;
            case "Marker": draw("d", 41, ref scene.mark); break;
            case "Blade": draw("cut_d", 34, ref scene.cuts); break;
            case "Needle":
                if (on("Cut_Again_Collider1")) drop(scene.needle_drag);
                else if (scene.stich.activeSelf)
                {
                    foreach (Transform sewn in scene.stich.transform)
                    {
                        if (!sewn.gameObject.activeSelf && near(sewn))
                        {
                            sewn.gameObject.SetActive(true);
                            scene.stitch++;
                        }
                    }
                }
                break;
            case "Cotton": rub("Liquid1_Chest"); break;
            case "Cotton2": rub("Liquid2_Chest"); break;
            case "Blood_Remover": rub("Blood1"); rub("Blood2"); rub("Blood3"); break;
            case "Laser":
                for (int i = 1; i <= 4; i++)
                {
                    if (on("Pore" + i.ToString()))
                    {
                        GameObject.Find("Pore" + i.ToString()).GetComponent<BoxCollider>().enabled = false;
                        GameObject.Find("Pore" + i.ToString() + "_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                        scene.pore++;
                    }
                }
                break;
            case "Screw_Driver":
                Action[] bolts = { scene.bolt1_drag, scene.bolt2_drag, scene.bolt3_drag, scene.bolt4_drag };
                for (int i = 1; i <= 4; i++)
                {
                    if (on("Bolt" + i.ToString()))
                    {
                        GameObject.Find("Bolt" + i.ToString()).GetComponent<BoxCollider>().enabled = false;
                        sit(GameObject.Find("Bolt" + i.ToString()).transform);
                        drop(bolts[i - 1]);
                        break;
                    }
                }
                break;
            case "Bolt1": case "Bolt2": case "Bolt3": case "Bolt4":
                place(GameObject.Find("Hole" + tool.Substring(4)).transform, ref scene.bolt);
                break;
            case "New_Vein1": case "New_Vein2": case "New_Vein3":
                Transform spot = GameObject.Find("Wain_Bg").transform.GetChild(int.Parse(tool.Substring(8)) - 1);
                if (spot.GetComponent<BoxCollider>().enabled) place(spot, ref scene.vein);
                break;
        }

        this.ActionMoveEvent?.Invoke();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        // A tool that was not dropped on its target returns to its press position.
        gameObject.transform.position = pos;
        FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
        indication(true);

        this.ActionUpEvent?.Invoke();
    }

    // The tool lies within 0.7 units of the point in x and in y.
    bool at(float x, float y)
    {
        return Math.Abs(transform.position.x - x) < 0.7f && Math.Abs(transform.position.y - y) < 0.7f;
    }

    bool over(string name)
    {
        GameObject target = GameObject.Find(name);
        return target != null && at(target.transform.position.x, target.transform.position.y);
    }

    // Over the named object while its collider is on.
    bool on(string name)
    {
        return over(name) && GameObject.Find(name).GetComponent<BoxCollider>().enabled;
    }

    // Marks and stitches lie close together, so each is reached only from 0.25 units.
    bool near(Transform dot)
    {
        return Math.Abs(transform.position.x - dot.position.x) < 0.25f && Math.Abs(transform.position.y - dot.position.y) < 0.25f;
    }

    void drop(Action handler)
    {
        FindObjectOfType<Scene7>().dragdestroy(gameObject);
        handler();
    }

    void sit(Transform spot)
    {
        transform.position = new Vector3(spot.position.x, spot.position.y, transform.position.z);
    }

    // A bolt in its hole or a vein in its place stays there and raises its counter.
    void place(Transform spot, ref int counter)
    {
        if (!at(spot.position.x, spot.position.y)) return;
        FindObjectOfType<Scene7>().dragdestroy(gameObject);
        sit(spot);
        counter++;
    }

    // Shows each of the dots (Scene7's d1.. or cut_d1..) that the tool passes over.
    void draw(string dots, int count, ref int counter)
    {
        for (int i = 1; i <= count; i++)
        {
            GameObject dot = (GameObject)typeof(Scene7).GetField(dots + i.ToString()).GetValue(FindObjectOfType<Scene7>());
            if (!dot.activeSelf && near(dot.transform))
            {
                dot.SetActive(true);
                counter++;
            }
        }
    }

    // Each frame over the stain lowers its alpha a little, down to 0.
    void rub(string stain)
    {
        if (over(stain) && GameObject.Find(stain).GetComponent<tk2dSprite>().color.a > 0f)
            GameObject.Find(stain).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(stain).GetComponent<tk2dSprite>().color.a - 0.02f);
    }

    // The arrow that Scene7 shows for this tool, if there is one.
    GameObject arrow()
    {
        switch (gameObject.transform.name)
        {
            case "Marker": return FindObjectOfType<Scene7>().m_ind;
            case "Blade": return FindObjectOfType<Scene7>().blade_ind;
            case "Skull_Cutter": return GameObject.Find("Skull_Indication");
            case "Skull": return GameObject.Find("Skull1_Indication");
            case "Bacteria_Cleaner": return GameObject.Find("Bacteria_Indication");
            case "Coin_Picker": return GameObject.Find("Coin_Indication");
            case "Current_Tool": return GameObject.Find("Current_Indication");
            case "Old_Heart": return GameObject.Find("Heart_Indication1");
            case "Scissor": return GameObject.Find("Scissor_Indication1");
            case "Bandage1": return GameObject.Find("Bandage_Indication");
            default: return GameObject.Find(gameObject.transform.name + "_Indication");
        }
    }

    // The arrow is hidden while the tool is held and shown as it was on release.
    void indication(bool show)
    {
        GameObject shown = arrow();
        if (shown == null) return;
        if (!show) arrowAlpha = shown.GetComponent<tk2dSprite>().color.a;
        if (shown.GetComponent<iTween>() != null) shown.GetComponent<iTween>().enabled = show;
        shown.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, show ? arrowAlpha : 0f);
    }
}

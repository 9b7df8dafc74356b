// The example host's scenes, by build index. Unity's scenes are not here, so each builder makes
// the scene's objects in code, with the names and components that the scripts look up. There is
// no art: a sprite is a tk2dSprite with a sprite name. Tools lie in front of the scene (z -1),
// and those that come to rest where another tool lies, in front of that one (z -2).
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Clearing first keeps a second Register from adding the builders twice; the list order is the
    /// build index: Menu 0, HeadShave 1, Surgery 2, Bandage 3, Balloons 4, Last 5.
    /// </summary>
    public static void Register()
    {
        Player.Scenes.Clear();
        Player.Scenes.AddRange(new Action[] { Menu, HeadShave, Surgery, Bandage, Balloons, Last });
    }

    /// <summary>
    /// The position is set before the parent, and Unity's parent setter keeps the world position,
    /// so x, y and z are world coordinates even for children.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z = 0f, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        if (parent != null) o.transform.parent = parent.transform;
        return o;
    }

    static GameObject Sprite(string name, float x, float y, float alpha = 1f, float z = 0f, GameObject parent = null)
    {
        GameObject o = Make(name, x, y, z, parent);
        tk2dSprite sprite = o.AddComponent<tk2dSprite>();
        // The sprite takes the object's own name as its sprite name.
        sprite.SetSprite(name);
        // An alpha of 0 makes the sprite invisible while the object stays active and findable by
        // name.
        sprite.color = new Color(1f, 1f, 1f, alpha);
        return o;
    }

    // A sprite that can be pressed.
    static GameObject Solid(string name, float x, float y, float z = -1f, float width = 0.8f, float height = 0.8f)
    {
        GameObject o = Sprite(name, x, y, 1f, z);
        // The collider is one unit deep; the default 0.8 by 0.8 suits the small tools.
        o.AddComponent<BoxCollider>().size = new Vector3(width, height, 1f);
        return o;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string message, GameObject parent = null)
    {
        // Every button lies at z -1 with a 1.2 by 0.8 collider; the parent is set afterwards
        // because Solid takes none.
        GameObject o = Solid(name, x, y, -1f, 1.2f, 0.8f);
        if (parent != null) o.transform.parent = parent.transform;
        tk2dButton button = o.AddComponent<tk2dButton>();
        // The button's target object and its ActionDown string, such as "play_btn" aimed at the
        // MainMenu object.
        button.targetObject = target;
        button.ActionDown = message;
        return o;
    }

    // An indication arrow, hidden until its step.
    static GameObject Arrow(string name, float x, float y)
    {
        // Arrows start at alpha 0 and sit at z -0.5, between the scene at 0 and the tools at -1.
        return Sprite(name, x, y, 0f, -0.5f);
    }

    static void Off<T>(GameObject o) where T : Behaviour
    {
        // The component is added disabled, so its Start, which for DownArrowEffect begins the
        // bobbing tween, waits until something enables it.
        o.AddComponent<T>().enabled = false;
    }

    static void Sounds(params string[] names)
    {
        // Sound objects sit at the origin and are found by name, as Drag4 finds "Pick_Sound".
        foreach (string name in names) Make(name, 0f, 0f).AddComponent<AudioSource>();
    }

    static void Particles(params string[] names)
    {
        foreach (string name in names) Make(name, 0f, 0f).AddComponent<ParticleSystem>();
    }

    static void MainCamera()
    {
        GameObject camera = Make("tk2dCamera", 0f, 0f, -10f);
        // The MainCamera tag makes the camera Camera.main, which Drag4 and FollowMouse use to turn
        // the pointer into world points.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<tk2dCamera>();
    }

    // Inactive dots on a circle around the head, each inactive too.
    static GameObject Ring(string name, string dot, int count, float radius)
    {
        // The ring is centred on the head at (-0.6, 1).
        GameObject ring = Make(name, -0.6f, 1f);
        for (int i = 1; i <= count; i++)
        {
            // i runs from 1 to count, so the last dot lies at angle 2π; for "depth" (41 dots,
            // radius 1.3) d41 lies at (0.7, 1) and d1, at 2π/41 ≈ 0.153, at about (0.68, 1.20).
            double angle = 2 * Math.PI * i / count;
            // Each dot is the ring's child in order, so GetChild(i - 1) is dot i, which the
            // Surgery builder relies on when it fills Scene7's fields.
            Sprite(dot + i, -0.6f + radius * (float)Math.Cos(angle), 1f + radius * (float)Math.Sin(angle), 1f, 0f, ring).SetActive(false);
        }
        // The inactive ring hides all its dots; Drag4 stitches only while scene.stich is active
        // and shows a dot when the tool comes within 0.25 of it.
        ring.SetActive(false);
        return ring;
    }

    static GameObject Inactive(string name)
    {
        GameObject o = Sprite(name, -0.6f, 1f);
        o.SetActive(false);
        return o;
    }

    // 0. The main menu: the intro, the buttons and the exit dialog.
    static void Menu()
    {
        MainCamera();
        GameObject menu = Make("MainMenu", 0f, 0f);
        menu.AddComponent<MainMenu>();
        Make("Links", 0f, 0f).AddComponent<Links_Fun>();
        Sprite("Tray", 0f, -8f);
        Sprite("Title1", 0f, 8f).AddComponent<Rotstion>().rotationvalue = 5f;
        // Red starts at alpha 0.
        Sprite("Red", 0f, 0f, 0f);
        Sounds("Button_Sound");
        Button("Play_Button", 0f, -8f, menu, "play_btn");
        Button("More_Button", 2.15f, -8f, menu, "more_btn");
        Button("Privacy_policy", -2.14f, -8f, menu, "privacy_btn");
        // The exit dialog waits off screen at x -10 and at z -2, in front of the menu's buttons.
        GameObject dialog = Sprite("ExitDialog", -10f, 0f, 1f, -2f);
        dialog.AddComponent<ExitDialog>();
        // The dialog's buttons are its children and move with it: No at x -11 lies one unit left
        // of the dialog's centre, so it ends at x -1 once the dialog is at x 0.
        Button("No_Button", -11f, -1f, dialog, "NoBtn", dialog);
        Button("Yes_Button", -9f, -1f, dialog, "YesBtn", dialog);
        Button("X_Button", -8.4f, 1.6f, dialog, "XBtn", dialog);
    }

    // 1. The head shave: the clipper follows the pointer over 30 hair colliders.
    static void HeadShave()
    {
        MainCamera();
        // The clipper is a 1 by 1 pressable sprite at z 0 that FollowMouse moves with the pointer.
        GameObject machine = Solid("Machine", 0f, 0f, 0f, 1f, 1f);
        machine.AddComponent<Drag5>();
        machine.AddComponent<FollowMouse>();
        // The hair sprite lies behind at z 1, with a 4 by 3 collider.
        Solid("Hair", 0f, 1.5f, 1f, 4f, 3f).AddComponent<RaycastCheck6>();
        // Five rows of six colliders: x from -1.5 to 1.5 in steps of 0.6 and y from 0.5 to 2.5 in
        // steps of 0.5, all with the same name.
        for (int row = 0; row < 5; row++)
            for (int column = 0; column < 6; column++)
                Solid("Hair_Collider", -1.5f + column * 0.6f, 0.5f + row * 0.5f, -1f, 0.5f, 0.4f).AddComponent<RayCastCount>();
        Sprite("DPM", 0f, 0f, 1f, 0.5f);
        Make("GameObject", 0f, 0f);
        Particles("Hair_Particle", "Hair_Particle1");
        Sounds("Machine_Sound");
        // Next_Button waits off screen at x 10 and has no tk2dButton here.
        Sprite("Next_Button", 10f, 2.94f);
    }

    // 2. The surgery: brain, chest, foreign object and heart steps. Tools that Scene7 brings in
    // wait off screen at x 10.
    static void Surgery()
    {
        MainCamera();
        // The scissor comes first: scissor1_wait sets s on the first Drag4 found, its own.
        Solid("Scissor", 2.4f, -4f, -2f).AddComponent<Drag4>();
        // Scene_7 holds the Scene7 script and is the target of this scene's buttons.
        Scene7 scene = Make("Scene_7", 0f, 0f).AddComponent<Scene7>();
        GameObject stage = scene.gameObject;
        Sounds("Pick_Sound", "Position_Sound", "Button_Sound", "Cutter_Sound", "Drill_Sound", "Bandage_Sound", "Winning_Sound");
        Particles("Liquid1_Particle", "Liquid2_Particle", "Win_Particles");
        // The find comes after Particles, since GameObject.Find only sees objects that already
        // exist.
        scene.w_particles = GameObject.Find("Win_Particles");

        // Brain.
        GameObject injection = Button("Injection", 10f, -3.82f, stage, "injection_btn");
        // The injection is made with its button switched off.
        injection.GetComponent<tk2dButton>().enabled = false;
        injection.AddComponent<tk2dSpriteAnimator>();
        Arrow("Injection_Indication", -0.14f, 2.5f);
        Off<DownArrowEffect>(Arrow("Injection_Indication1", 0.55f, 2.2f));
        Solid("Liquid1", 10f, -3.66f);
        Sprite("Liquid1_cap", 10f, -3.2f);
        Arrow("Liquid1_Indication", -0.97f, 2.5f);
        // A zero scale hides the stain; Drag4's cotton also fades its alpha by 0.02 a frame while
        // over it.
        Sprite("Liquid1_Chest", -0.6f, 1.3f).transform.localScale = Vector3.zero;
        Solid("Cotton", 10f, -3.59f);
        Arrow("Cotton_Indication", -0.89f, 2.4f);
        // Upper_Body is a child of Body and lies behind the tools at z 0.5.
        Sprite("Upper_Body", -0.6f, 1f, 1f, 0.5f, Make("Body", 0f, 0f, 0.5f));
        Sprite("Marks", -0.6f, 1f, 0f);
        Sprite("Cut", -0.6f, 1f, 0f);
        scene.depth = Ring("depth", "d", 41, 1.3f);
        scene.cut_depth = Ring("cut_depth", "cut_d", 34, 1.1f);
        // Reflection fills Scene7's public fields d1 to d41 from the ring's children, for example
        // field "d1" gets child 0; Drag4's draw reads the same fields.
        for (int i = 1; i <= 41; i++) typeof(Scene7).GetField("d" + i).SetValue(scene, scene.depth.transform.GetChild(i - 1).gameObject);
        for (int i = 1; i <= 34; i++) typeof(Scene7).GetField("cut_d" + i).SetValue(scene, scene.cut_depth.transform.GetChild(i - 1).gameObject);
        scene.col = Inactive("col");
        scene.cut_col = Inactive("cut_col");
        scene.arrow = Inactive("Marker_Arrow");
        scene.m_ind = Inactive("Marker_Indication");
        scene.blade_ind = Inactive("Blade_Indication");
        Solid("Marker", 10f, -3.87f);
        Solid("Blade", 10f, -4.11f);
        Solid("Picker", 10f, -3.68f);
        Arrow("Picker_Indication", -0.99f, 1.6f);
        // Picker2 starts invisible at alpha 0, in front of the others at z -2.
        Solid("Picker2", 0.1f, -0.16f, -2f).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Arrow("Picker2_Indication", -0.28f, -2.6f);
        Solid("Skull_Cutter", 10f, -3.14f);
        Arrow("Skull_Indication", -1.17f, 1.8f);
        Solid("Skull", -0.6f, 1f).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Arrow("Skull1_Indication", -2.29f, -2.9f);
        // Brain holds the three blood stains and stays inactive, hiding them with it.
        scene.brain = Make("Brain", -0.6f, 1f);
        Sprite("Blood1", -1.2f, 1.3f, 1f, 0f, scene.brain);
        Sprite("Blood2", -0.5f, 0.5f, 1f, 0f, scene.brain);
        Sprite("Blood3", 0.1f, 1.4f, 1f, 0f, scene.brain);
        scene.brain.SetActive(false);
        Off<DownArrowEffect>(Arrow("Blood_Indication1", -1.2f, 2f));
        Off<LeftArrowEffect>(Arrow("Blood_Indication2", -1.9f, 0.5f));
        Off<DownArrowEffect>(Arrow("Blood_Indication3", 0.1f, 2.1f));
        Solid("Blood_Remover", 10f, -4.43f);
        // Pairs of x and y: hole i lies at (holes[2i - 2], holes[2i - 1]), so Hole2 lies at (-0.3,
        // 2.1) and its bolt's arrow 0.7 above, at (-0.3, 2.8).
        float[] holes = { -1.5f, 1.6f, -0.3f, 2.1f, 0.5f, 1.3f, -1.1f, 0.2f };
        for (int i = 1; i <= 4; i++)
        {
            Sprite("Hole" + i, holes[2 * i - 2], holes[2 * i - 1], 0f);
            // Each bolt waits off screen with its Rotation disabled.
            Off<Rotation>(Solid("Bolt" + i, 10f, -4f));
            Off<DownArrowEffect>(Arrow("Bolt" + i + "_Indication", holes[2 * i - 2], holes[2 * i - 1] + 0.7f));
        }
        // The screwdriver's tall 2.14 by 8.66 collider runs along its whole length.
        Solid("Screw_Driver", 10f, -7.65f, -1f, 2.14f, 8.66f);
        // Twenty-four stitches on a ring of radius 1.2, hidden until the ring is shown.
        scene.stich = Ring("Stitches", "Stitch", 24, 1.2f);
        scene.s_arrows = Inactive("Stitch_Arrows");
        Solid("Needle", 10f, -3.7f, -2f);
        Arrow("Needle_Indication", -0.24f, 1.9f);
        Solid("Liquid2", 10f, -3.66f);
        Sprite("Liquid2_cap", 10f, -3.2f);
        Arrow("Liquid2_Indication", -1.02f, 2.3f);
        Sprite("Liquid2_Chest", -0.6f, 1.3f).transform.localScale = Vector3.zero;
        Solid("Cotton2", 10f, -3.59f);
        Arrow("Cotton2_Indication", -0.87f, 2.4f);
        Button("Next_Button", 10f, 3.03f, stage, "next_btn");
        Solid("Bandage1", 10f, -3.79f);
        // A y scale of 0 hides the bandage.
        Sprite("Bandage", 0.14f, 0.5f).transform.localScale = new Vector3(1f, 0f, 1f);
        Arrow("Bandage_Indication", -0.07f, 2.3f);

        // Chest: the inner view Bg2 holds the foreign object and the four pores.
        Solid("Opener1", -2.4f, -4f).AddComponent<Drag4>();
        Solid("Opener2", 10f, -3.92f, -2f);
        Arrow("Animation_Indication", 0f, -0.8f);
        // The animation button starts with both its button and its collider off, so it cannot be
        // pressed.
        GameObject animation = Button("Animation_button", 0f, -1.6f, stage, "anim_btn");
        animation.GetComponent<tk2dButton>().enabled = false;
        animation.GetComponent<BoxCollider>().enabled = false;
        // The inner view Bg2 starts invisible at z 0.8, behind the body.
        GameObject inner = Sprite("Bg2", 0.6f, 0.8f, 0f, 0.8f);
        Sprite("Thing1", 0.9f, 0.9f, 0f, 0f, inner);
        // Thing1 exists by now, so the find returns it and the coin moves with it; the coin's
        // collider starts off, and Drag4's coin picker needs it on.
        Sprite("Coin", 0.9f, 0.9f, 1f, 0f, GameObject.Find("Thing1")).AddComponent<BoxCollider>().enabled = false;
        // Pairs of x and y, as for the holes: Pore1 lies at (-0.08, 2.5).
        float[] pores = { -0.08f, 2.5f, 0.79f, 1.93f, 1.29f, 1.07f, 1.67f, -0.65f };
        for (int i = 1; i <= 4; i++)
        {
            // Pore colliders start off; the laser counts a pore only while its collider is on,
            // then switches it off, so each is counted once.
            Sprite("Pore" + i, pores[2 * i - 2], pores[2 * i - 1], 1f, 0f, inner).AddComponent<BoxCollider>().enabled = false;
            Sprite("Pore" + i + "_Cream", pores[2 * i - 2], pores[2 * i - 1], 0f, -0.2f);
            Off<DownArrowEffect>(Arrow("Pore" + i + "_Indication", pores[2 * i - 2], pores[2 * i - 1] + 0.7f));
        }
        Solid("Bacteria_Cleaner", 10f, -3.5f);
        Arrow("Bacteria_Indication", 1.14f, 1.4f);
        Solid("Laser", 10f, -7.9f, -1f, 2.14f, 8.66f);
        Solid("Tube", 10f, -3.9f);
        Arrow("Tube_Indication", 1.24f, 1.5f);
        // A bare object with a collider that starts off, which Drag4's needle needs on before it
        // drops.
        Make("Cut_Again_Collider1", 0f, -0.6f).AddComponent<BoxCollider>().enabled = false;

        // Foreign object.
        Solid("Food_Sucker", -2.4f, -2.6f).AddComponent<Drag4>();
        Solid("Coin_Picker", 2.4f, -2.6f);
        Arrow("Coin_Indication", 1.09f, 2.2f);

        // Heart: the veins' places are Wain_Bg's children.
        Sprite("Vein1", -0.1f, -0.17f);
        // Vein2's collider starts off; the scissor's second cut needs it on.
        Sprite("Vein2", 0.89f, 0.03f).AddComponent<BoxCollider>().enabled = false;
        Arrow("Scissor_Indication1", 0.78f, 1.6f);
        Solid("Old_Heart", -0.2f, 0.7f);
        Arrow("Heart_Indication1", -0.45f, -2.7f);
        Sprite("Heart_Box", 10f, -3.64f);
        Solid("New_Heart", 10f, -2.97f);
        Arrow("New_Heart_Indication", -0.16f, 1.5f);
        GameObject veins = Sprite("Wain_Bg", 0.2f, 1.8f, 0f, 0.5f);
        float[] places = { -0.5f, 2.2f, 0.3f, 2.6f, 1f, 2.1f };
        for (int i = 1; i <= 3; i++)
        {
            // The places are Wain_Bg's only children, in order, so Drag4 finds New_VeinN's place
            // as child N - 1; new vein i waits at x -3.6 + 1.2i, that is -2.4, -1.2 and 0.
            Sprite("Vein_Place" + i, places[2 * i - 2], places[2 * i - 1], 0f, 0f, veins).AddComponent<BoxCollider>().enabled = false;
            Solid("New_Vein" + i, -3.6f + 1.2f * i, -5.2f);
        }
        Sprite("Main_Red_Vein", 0.2f, 1.8f);
        Sprite("Main_Green_Vein", 0.2f, 1.8f);
        Sprite("Main_Blue_Vein", 0.2f, 1.8f);
        Solid("Current_Tool", 10f, -4.03f);
        Arrow("Current_Indication", -0.16f, 1.7f);
        Make("Current_Collider", 1.21f, -1.67f).AddComponent<BoxCollider>().enabled = false;
        // Tool1 carries the lightning effect, switched off.
        Off<_2dxFX_Lightning>(Make("Tool1", 0.17f, 1.14f));
    }

    // 3. The bandage and the medicine.
    static void Bandage()
    {
        MainCamera();
        GameObject stage = Make("Scene_10", 0f, 0f);
        stage.AddComponent<Scene10>();
        Sounds("Pick_Sound", "Position_Sound", "Button_Sound", "Bandage_Sound");
        Arrow("Bandage_Indication", 0.36f, 3.2f);
        Solid("Bandage_Roll", -1f, -4f);
        // Here the bandage is hidden by a zero x scale rather than y.
        Sprite("Bandage", -0.8f, 1.8f).transform.localScale = new Vector3(0f, 1f, 1f);
        Arrow("Medicine_Indication", -0.3f, 1.7f);
        Solid("Medicine", 1f, -4f);
        Button("Next_Button", 10f, 3.22f, stage, "next_btn");
    }

    // 4. The balloons: three with a gift, and one tagged empty.
    static void Balloons()
    {
        MainCamera();
        Make("Balloon_Game", 0f, 0f).AddComponent<BalloonGamePlay>();
        GameObject empty = Sprite("Empty_Balloon", 0f, 3f);
        // The tags "empty" and "balloon" tell this balloon from the three others.
        empty.tag = "empty";
        empty.AddComponent<BoxCollider2D>();
        empty.AddComponent<DestroyBallon>();
        for (int i = 1; i <= 3; i++)
        {
            // Balloon i lies at x -4 + 2i, that is -2, 0 and 2.
            GameObject balloon = Sprite("Balloon" + i, -4f + 2f * i, -1f);
            balloon.tag = "balloon";
            balloon.AddComponent<BoxCollider2D>().size = new Vector2(1f, 1.4f);
            balloon.AddComponent<DestroyBallon>();
            Sprite("String", balloon.transform.position.x, -1.9f, 1f, 0f, balloon);
            Sprite("Shine", balloon.transform.position.x, -0.8f, 1f, 0f, balloon);
            // Sprite first names the sprite "Gift", then it is switched to gift1, gift2 or gift3.
            Sprite("Gift", balloon.transform.position.x, -1f, 1f, 0f, balloon).GetComponent<tk2dSprite>().SetSprite("gift" + i);
        }
        Particles("balloonParticle");
        // gift_new waits off screen at (10, 10).
        Sprite("gift_new", 10f, 10f);
        Sprite("score", 2.5f, 5.5f);
        Sounds("s_pop");
    }

    // 5. The last scene: the rate-us dialog waits off screen.
    static void Last()
    {
        MainCamera();
        Make("Last_Scene", 0f, 0f).AddComponent<LastScene>();
        Make("Final_Scene", 0f, 0f).AddComponent<FinalScene>();
        // The rate-us dialog waits off screen at x -10; ShowCallOut slides it to x 0.
        Sprite("RateUs", -10f, 0f).AddComponent<RateUSDailouge>();
        Sprite("DepthMask", 10f, 10f);
    }
}

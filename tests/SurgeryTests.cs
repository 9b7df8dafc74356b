/*
 * Plays scene 2, where a Scene7 component tracks the surgery steps. Start loads level 2, waits 2
 * s, and returns the scene's Scene7 so tests can read its mark, cuts, bolt and stitch counters.
 * Each test then drives tools with Drag, Hold, Trace and Tap, waits between steps, and checks
 * sprite frames, sorting orders, colliders, added or removed components and those counters. The
 * tests differ in which step they begin with, ending at the next level, at Liquid2 being ready, at
 * the animation button being enabled, or at a failed drop.
 */
using UnityEngine;
using Xunit;

// Scene 2: each step is played by dragging its tool onto its target.
public class SurgeryTests
{
    /// <summary>
    /// The 2 s wait puts the first input after the scene's opening.
    /// </summary>
    static Scene7 Start()
    {
        Game.Load(2);
        Game.Wait(2f);
        return Object.FindObjectOfType<Scene7>();
    }

    [Fact]
    public void TheBrainSurgeryRunsFromTheInjectionToTheNextLevel()
    {
        Scene7 scene = Start();
        Game.Drag(-0.04f, -3.82f, 0.55f, 1.35f);
        Game.Wait(1.2f);
        Game.Tap(0.55f, 1.35f);
        Game.Wait(4.8f);
        Game.Drag(-0.08f, -3.66f, 0.01f, 2.06f);
        Game.Wait(5f);
        Game.Hold(1.2f, -0.71f, -3.59f, -0.6f, 1.3f);
        Game.Wait(2f);
        // Scene7's mark counter must equal the 41 given to Trace, and the cut trace below works
        // the same way with 34.
        Game.Trace(-0.16f, -3.87f, "d", 41);
        Assert.Equal(41, scene.mark);
        Game.Wait(2f);
        Game.Trace(0.37f, -4.11f, "cut_d", 34);
        Assert.Equal(34, scene.cuts);
        Game.Wait(2f);
        Game.Drag(0.12f, -3.68f, 0.1f, -0.16f);
        Game.Wait(1.5f);
        Game.Drag(0.1f, -0.16f, 0.43f, -4.37f);
        Game.Wait(2.5f);
        Game.Drag(-0.63f, -3.14f, -2.46f, 1.89f);
        Game.Wait(8f);
        Assert.True(scene.brain.activeSelf);
        Game.Drag(-0.6f, 1f, -0.11f, -3.89f);
        Game.Wait(2.5f);
        Game.Hold(1.1f, 0.94f, -4.43f, -1.2f, 1.3f);
        Game.Hold(1.1f, 0.94f, -4.43f, -0.5f, 0.5f);
        Game.Hold(1.1f, 0.94f, -4.43f, 0.1f, 1.4f);
        Game.Wait(3.5f);
        // After the three holds, the Skull's sorting order must be 8 before any bolt is placed.
        Assert.Equal(8, Game.Get("Skull").GetComponent<tk2dSprite>().SortingOrder);
        float[] tray = { -1.36f, -3.66f, -0.86f, -4.1f, -0.15f, -3.66f, 0.5f, -4.1f };
        // The tray holds four x,y pairs, and bolt i comes from pair i-1. For example, when i is 2
        // the drag starts at (-0.86, -4.1) and ends on Hole2.
        for (int i = 1; i <= 4; i++) Game.Drag(tray[2 * i - 2], tray[2 * i - 1], Game.At("Hole" + i).x, Game.At("Hole" + i).y);
        Assert.Equal(4, scene.bolt);
        Game.Wait(1.5f);
        // The screwdriver is held 3.65 units above its middle.
        for (int i = 1; i <= 4; i++)
        {
            Game.Drag(0.19f, -4f, Game.At("Hole" + i).x, Game.At("Hole" + i).y + 3.65f);
            // The bolt's collider is already off right after the drag, before the 3.5 s wait runs.
            Assert.False(Game.Get("Bolt" + i).GetComponent<BoxCollider>().enabled);
            Game.Wait(3.5f);
        }
        Game.Wait(2f);
        // The Upper_Body sorting order of 21 is checked before the 24-point stitch trace.
        Assert.Equal(21, Game.Get("Upper_Body").GetComponent<tk2dSprite>().SortingOrder);
        Game.Trace(-0.05f, -3.7f, "Stitch", 24);
        Assert.Equal(24, scene.stitch);
        Game.Wait(1.5f);
        Game.Drag(-0.08f, -3.66f, -0.07f, 2.01f);
        Game.Wait(5f);
        Game.Hold(1.2f, -0.71f, -3.59f, -0.6f, 1.3f);
        Game.Wait(1.2f);
        Assert.True(Game.Get("Win_Particles").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(2.65f, Game.At("Next_Button").x, 3);

        // The interstitial count is read before tapping Next, so the assertion shows exactly one
        // more was recorded during the level change.
        int ads = DMAD.Instance.Interstitials;
        Game.Tap(2.65f, 3.03f);
        Game.Wait(0.3f);
        Assert.Equal(3, Player.level);
        Assert.Equal(ads + 1, DMAD.Instance.Interstitials);
    }

    [Fact]
    public void TheChestIsOpenedCleanedAndClosedUntilLiquid2ComesIn()
    {
        Start();
        Game.Drag(-2.4f, -4f, 1.42f, -0.44f);
        Game.Wait(2f);
        Game.Drag(0.13f, -3.92f, -0.93f, -0.44f);
        Game.Wait(1.1f);
        // Four taps at (0, -1.6), 0.6 s apart, must bring Upper_Body to the body-4 frame; the four
        // taps after cleaning bring it back to body-0.
        for (int i = 0; i < 4; i++)
        {
            Game.Tap(0f, -1.6f);
            Game.Wait(0.6f);
        }
        Assert.Equal("body-4", Game.Get("Upper_Body").GetComponent<tk2dSprite>().CurrentSprite.name);
        Game.Wait(2f);
        Game.Drag(-2.33f, -3.51f, 1.14f, 0.45f);
        Game.Wait(0.5f);
        // The laser is held 2.9 units above its middle, and passes over the four pores.
        Game.Drag(-0.29f, -5f, -0.08f, 5.4f, 0.79f, 4.84f, 1.29f, 3.98f, 1.67f, 2.26f);
        Game.Wait(1f);
        float[] pores = { -0.08f, 2.5f, 0.79f, 1.93f, 1.29f, 1.07f, 1.67f, -0.65f };
        for (int i = 0; i < 4; i++)
        {
            // Each drag starts at (1.97, -3.9) and ends on one pore. For example, when i is 2 it
            // ends at (1.29, 1.07).
            Game.Drag(1.97f, -3.9f, pores[2 * i], pores[2 * i + 1]);
            Game.Wait(2.2f);
        }
        Assert.True(Game.Alpha("Pore4") <= 0f);
        Game.Wait(1f);
        Assert.Null(GameObject.Find("Thing1"));
        for (int i = 0; i < 4; i++)
        {
            Game.Tap(0f, -1.6f);
            Game.Wait(0.6f);
        }
        Assert.Equal("body-0", Game.Get("Upper_Body").GetComponent<tk2dSprite>().CurrentSprite.name);
        Game.Wait(2f);
        Game.Drag(-0.05f, -3.7f, 0f, -0.6f);
        Game.Wait(1.5f);
        // The test ends with Liquid2 at y -3.66 and still carrying a Drag4 component.
        Assert.Equal(-3.66f, Game.At("Liquid2").y, 3);
        Assert.NotNull(Game.Get("Liquid2").GetComponent<Drag4>());
    }

    [Fact]
    public void TheFoodSuckerThenTheCoinPickerTakeTheForeignObjectOut()
    {
        Start();
        Game.Drag(-2.4f, -2.6f, 0.9f, 0.9f);
        // The Coin collider is enabled at once by the first drag, before any wait. The second drag
        // to the same point (0.9, 0.9) then removes Thing1.
        Assert.True(Game.Get("Coin").GetComponent<BoxCollider>().enabled);
        Game.Wait(0.3f);
        Game.Drag(2.4f, -2.6f, 0.9f, 0.9f);
        Game.Wait(1.5f);
        Assert.Null(GameObject.Find("Thing1"));
        Assert.Equal("anim_btn1", Game.Get("Animation_button").GetComponent<tk2dButton>().ActionDown);
        Assert.True(Game.Get("Animation_button").GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void TheOldHeartIsCutOutAndTheNewOneJoinedAndShocked()
    {
        Start();
        Game.Drag(2.4f, -4f, -0.1f, -0.17f);
        Game.Wait(2.2f);
        // The Scissor's Drag4 counter s is 1 after its first drag.
        Assert.Equal(1, Game.Get("Scissor").GetComponent<Drag4>().s);
        Game.Drag(0.13f, -3.8f, 0.89f, 0.03f);
        Game.Wait(1.5f);
        Game.Drag(-0.2f, 0.7f, -0.05f, -3.73f);
        Game.Wait(3f);
        Game.Drag(-0.12f, -2.97f, 0.17f, 1.14f);
        Game.Wait(2.5f);
        // The three veins start at x -2.4, -1.2 and 0 (that is, -3.6 + 1.2 × i) at y -5.2, and
        // each goes to its Vein_Place.
        for (int i = 1; i <= 3; i++) Game.Drag(-3.6f + 1.2f * i, -5.2f, Game.At("Vein_Place" + i).x, Game.At("Vein_Place" + i).y);
        Game.Wait(0.1f);
        Assert.Equal(1f, Game.Get("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor);
        Game.Wait(1.4f);
        Game.Drag(2.26f, -4.03f, 1.21f, -1.67f);
        // The lightning effect is enabled right after the drag, and 3 s later the component is
        // gone altogether rather than disabled.
        Assert.True(Game.Get("Tool1").GetComponent<_2dxFX_Lightning>().enabled);
        Game.Wait(3f);
        Assert.Null(Game.Get("Tool1").GetComponent<_2dxFX_Lightning>());
        Assert.Equal("anim_btn1", Game.Get("Animation_button").GetComponent<tk2dButton>().ActionDown);
        Assert.True(Game.Get("Animation_button").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void AToolDroppedOffItsTargetGoesBackAndKeepsItsDrag()
    {
        Start();
        Game.Wait(0.5f);
        // The target (2, 0) misses, so the injection returns to its start x of -0.04. It keeps
        // Drag4 and ScaleBtnEffect, its indication stays fully opaque, and its button stays
        // disabled.
        Game.Drag(-0.04f, -3.82f, 2f, 0f);
        Assert.Equal(-0.04f, Game.At("Injection").x, 3);
        Assert.NotNull(Game.Get("Injection").GetComponent<Drag4>());
        Assert.NotNull(Game.Get("Injection").GetComponent<ScaleBtnEffect>());
        Assert.Equal(1f, Game.Alpha("Injection_Indication"));
        Assert.False(Game.Get("Injection").GetComponent<tk2dButton>().enabled);
    }
}

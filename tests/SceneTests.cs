/*
 * Plays scenes 1, 3, 4 and 5 end to end by feeding pointer moves, presses, taps, drags and a key
 * press through the Game and Player helpers. Game.Wait advances time between inputs, and the tests
 * then check particles, sounds, positions, spawned clones and counters. Each test starts with
 * Game.Load for its level. The shave test also reads counters on the shared GameManager.Instance,
 * and the later tests check Player.level after a level change.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void TheClipperShavesTheHairAndTheTwentyFirstColliderEndsTheShave()
    {
        // Both counters live on the GameManager singleton, not in the scene. They are zeroed
        // before loading so that the exact counts asserted later, 6 and 1, come only from this
        // test's input.
        GameManager.Instance.CountRay = 0;
        GameManager.Instance.Raycast = 0;
        Game.Load(1);
        // The clipper follows the pointer, so it is pressed where the pointer rests.
        Player.Move(0f, -0.5f);
        Player.Press(0f, -0.5f);
        Assert.True(Game.Get("Hair_Particle").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Game.Get("Machine_Sound").GetComponent<AudioSource>().isPlaying);
        // While pressed, the pointer sweeps from x -1.5 to 1.5 along y 0.5 across the hair.
        // Together with the press, this must bring CountRay to exactly 6.
        Player.Move(-1.5f, 0.5f);
        Player.Move(1.5f, 0.5f);
        Assert.Equal(6, GameManager.Instance.CountRay);
        Assert.NotNull(GameObject.Find("DPM(Clone)"));
        Player.Release();
        Assert.False(Game.Get("Hair_Particle1").GetComponent<ParticleSystem>().isPlaying);
        Assert.False(Game.Get("Machine_Sound").GetComponent<AudioSource>().isPlaying);

        // This second pass covers the rest of the hair. Raycast reaching 1 marks the collider that
        // ends the shave.
        Game.Hold(0f, 1.5f, 0.5f, 1.5f, 1f, -1.5f, 1f, -1.5f, 1.5f, 1.5f, 1.5f, 1.5f, 2f, -1.5f, 2f);
        Assert.Equal(1, GameManager.Instance.Raycast);
        // The 1.2 s wait lets the shave finish: the hair and the DPM clone are gone, the machine
        // is parked at x 10 with FollowMouse off, and Next_Button has moved in to x 2.62.
        Game.Wait(1.2f);
        Assert.Null(GameObject.Find("Hair"));
        Assert.Null(GameObject.Find("DPM(Clone)"));
        Assert.Equal(10f, Game.At("Machine").x, 3);
        Assert.False(Game.Get("Machine").GetComponent<FollowMouse>().enabled);
        Assert.False(Game.Get("Hair_Particle").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(2.62f, Game.At("Next_Button").x, 3);
    }

    [Fact]
    public void TheBandageThenTheMedicineBringTheNextButton()
    {
        Game.Load(3);
        Game.Wait(1f);
        // The bandage is applied first. The 4.5 s wait lets its x scale reach 1 before the
        // medicine drag.
        Game.Drag(-1f, -4f, 0f, 2f);
        Game.Wait(4.5f);
        Assert.Equal(1f, Game.Get("Bandage").transform.localScale.x, 3);
        Game.Drag(1f, -4f, 0f, 0.3f);
        Game.Wait(4f);
        Assert.Equal(0f, Game.Alpha("Medicine"));
        Assert.Equal(2.62f, Game.At("Next_Button").x, 3);
        // The tap lands on Next_Button's x of 2.62, and 0.3 s later Player.level has moved from 3
        // to 4.
        Game.Tap(2.62f, 3.22f);
        Game.Wait(0.3f);
        Assert.Equal(4, Player.level);
    }

    [Fact]
    public void AClickedBalloonPopsAndItsGiftFliesToTheScoreWhichStopsAt25()
    {
        Game.Load(4);
        // The game component is kept so ScoreCounter can be read and set directly.
        BalloonGamePlay game = Object.FindObjectOfType<BalloonGamePlay>();
        Game.Wait(0.1f);
        // A tap at (0, -1) hits Balloon2 only; Balloon1 must survive, and the score goes from 0 to
        // 1.
        Game.Tap(0f, -1f);
        Assert.Null(GameObject.Find("Balloon2"));
        Assert.NotNull(GameObject.Find("Balloon1"));
        Assert.True(Game.Get("balloonParticle").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(1, game.ScoreCounter);
        // After 0.5 s the spawned gift has reached the score's y and shrunk to zero x scale.
        Game.Wait(0.5f);
        GameObject gift = GameObject.Find("gift_new(Clone)");
        Assert.Equal("gift2", gift.GetComponent<tk2dSprite>().CurrentSprite.name);
        Assert.Equal(Game.At("score").y, gift.transform.position.y, 3);
        Assert.Equal(0f, gift.transform.localScale.x);

        // The empty one pops without scoring.
        Game.Tap(0f, 3f);
        Assert.Null(GameObject.Find("Empty_Balloon"));
        Assert.Equal(1, game.ScoreCounter);

        // Starting at 24, one pop reaches the cap of 25, and a further pop proves the score stays
        // there.
        game.ScoreCounter = 24;
        Game.Tap(-2f, -1f);
        Assert.Equal(25, game.ScoreCounter);
        Game.Tap(2f, -1f);
        Assert.Equal(25, game.ScoreCounter);
    }

    [Fact]
    public void TheLastSceneRatesAfterThreeSecondsMasksInsideTheSquareAndGoesBack()
    {
        Game.Load(5);
        // At 2.9 s RateUs is still off screen at x -10; by 3.6 s it is at x 0, which brackets the
        // three-second delay.
        Game.Wait(2.9f);
        Assert.Equal(-10f, Game.At("RateUs").x, 3);
        Game.Wait(0.7f);
        Assert.Equal(0f, Game.At("RateUs").x, 3);

        // A tap at (2, 1) spawns no DepthMask. A tap at (1, 1) with b_isRateCall false spawns none
        // either. Only with the flag true does a tap spawn a mask, placed at the tap's y of -1.9.
        Game.Tap(2f, 1f);
        Assert.Null(GameObject.Find("DepthMask(Clone)"));
        GameManager.Instance.b_isRateCall = false;
        Game.Tap(1f, 1f);
        Assert.Null(GameObject.Find("DepthMask(Clone)"));
        GameManager.Instance.b_isRateCall = true;
        Game.Tap(1.9f, -1.9f);
        Assert.Equal(-1.9f, GameObject.Find("DepthMask(Clone)").transform.position.y, 3);

        // Escape takes the player back from level 5 to level 4.
        Player.Key(KeyCode.Escape);
        Assert.Equal(4, Player.level);
    }
}

/*
 * Drives the menu scene, level 0, through taps and the Escape key. It checks the intro animation,
 * the Play button's delayed level load, the two link buttons, and the exit dialog's close, store
 * and quit buttons. Each check reads the positions, sounds, opened URLs or quit flag that these
 * actions leave behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TheTitleAndTheButtonsJumpIntoPlaceWhileTheRedOverlayFlashes()
    {
        Game.Load(0);
        Game.Wait(0.5f);
        Assert.Equal(0.35f, Game.Alpha("Red"));
        Game.Wait(0.4f);
        Assert.Equal(0f, Game.Alpha("Red"));
        Game.Wait(1.6f);
        Assert.Equal(2.34f, Game.At("Title1").y, 3);
        Assert.Equal(-2.28f, Game.At("Play_Button").y, 3);
        Assert.Equal(2.15f, Game.At("More_Button").x, 3);
        Assert.Equal(-4.14f, Game.At("Privacy_policy").y, 3);
        Assert.Equal(-3.4f, Game.At("Tray").y, 3);
    }

    [Fact]
    public void PlayLoadsTheNextLevelAfterItsSound()
    {
        Game.Load(0);
        Game.Wait(2f);
        Game.Tap(0f, -2.28f);
        Assert.True(Game.Get("Button_Sound").GetComponent<AudioSource>().isPlaying);
        // The level is still 0 because Application.LoadLevel only sets Player.pending, and a load
        // happens at the end of a frame after that request.
        Assert.Equal(0, Player.level);
        Game.Wait(0.3f);
        Assert.Equal(1, Player.level);
    }

    [Fact]
    public void MoreAndPrivacyOpenTheirLinks()
    {
        Game.Load(0);
        Links_Fun links = Object.FindObjectOfType<Links_Fun>();
        Game.Wait(2.5f);
        Game.Tap(2.15f, -4.14f);
        Game.Wait(0.3f);
        Assert.Equal(links.more, Player.opened.Last());
        Game.Tap(-2.14f, -4.14f);
        Game.Wait(0.3f);
        Assert.Equal(links.privacy, Player.opened.Last());
    }

    [Fact]
    public void EscapeBringsTheExitDialogThatClosesOpensTheStoreOrQuits()
    {
        Game.Load(0);
        Game.Wait(2f);
        Player.Key(KeyCode.Escape);
        Game.Wait(0.6f);
        Assert.Equal(0f, Game.At("ExitDialog").x, 3);
        Assert.Equal(1.6f, Game.At("X_Button").x, 3);
        // The menu buttons are disabled underneath, and a disabled button sends nothing.
        Assert.False(Game.Get("More_Button").GetComponent<tk2dButton>().enabled);
        Game.Tap(0f, -2.28f);
        Game.Wait(0.5f);
        Assert.Equal(0, Player.level);

        // The count is read before the tap at (1.6, 1.6), so that the check below demands exactly
        // one more.
        int ads = DMAD.Instance.Interstitials;
        Game.Tap(1.6f, 1.6f);
        Game.Wait(0.6f);
        Assert.Equal(-10f, Game.At("ExitDialog").x, 3);
        Assert.True(Game.Get("Play_Button").GetComponent<tk2dButton>().enabled);
        Assert.Equal(ads + 1, DMAD.Instance.Interstitials);

        Player.Key(KeyCode.Escape);
        Game.Wait(0.6f);
        // -9f + 10f is 1, so the tap lands at (1, -1), and the store link is asserted next.
        Game.Tap(-9f + 10f, -1f);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.brainsurgery.game", Player.opened.Last());
        Game.Wait(0.6f);
        Assert.Equal(-10f, Game.At("ExitDialog").x, 3);

        // quit is reset first, so that the final assertion passes only if the tap at (-1, -1) sets
        // it again through Application.Quit.
        Player.quit = false;
        Player.Key(KeyCode.Escape);
        Game.Wait(0.6f);
        Game.Tap(-1f, -1f);
        Assert.True(Player.quit);
    }
}

/*
 * Samples a value once per frame to check that the menu title swings between -5 and 5 degrees of z
 * rotation. In level 2, after a drag from (-0.04, -3.82) to (0.55, 1.35), it checks that an arrow
 * dips and comes back.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The swing and the arrows, through the scenes as built.
public class EffectTests
{
    static List<float> Frames(int count, System.Func<float> read)
    {
        List<float> seen = new List<float>();
        for (int i = 0; i < count; i++)
        {
            // A wait of 0.02 s plays exactly one frame, because Play rounds 0.02 / 0.02 to 1.
            Game.Wait(0.02f);
            seen.Add(read());
        }
        return seen;
    }

    [Fact]
    public void TheTitleSwingsAndTheInjectionArrowBobsOnceTheInjectionIsDropped()
    {
        Game.Load(0);
        List<float> angle = Frames(50, () => Game.Get("Title1").transform.eulerAngles.z);
        Assert.All(angle, z => Assert.InRange(z, -5.001f, 5.001f));
        Assert.True(angle.Max() - angle.Min() > 9f);

        Game.Load(2);
        Game.Wait(2f);
        float y = Game.At("Injection_Indication1").y;
        Game.Drag(-0.04f, -3.82f, 0.55f, 1.35f);
        List<float> arrow = Frames(60, () => Game.At("Injection_Indication1").y);
        // The lowest sample marks the bottom of the bob, which must sit 0.2 below the resting y;
        // the samples after it must climb back to that y, to 3 decimals.
        int low = arrow.IndexOf(arrow.Min());
        Assert.Equal(y - 0.2f, arrow[low], 3);
        Assert.Equal(y, arrow.Skip(low).Max(), 3);
    }
}

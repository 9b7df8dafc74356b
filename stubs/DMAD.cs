// Stand-in for the ad manager, not its code: no ad service is reached and no ad is shown; each
// interstitial call is written to the console and counted.
using System;

public class DMAD
{
    public static readonly DMAD Instance = new DMAD();
    public int Interstitials;

    public void ShowInterstitial(string placement)
    {
        Console.WriteLine("Interstitial " + placement);
        Interstitials++;
    }
}

// Stand-in for Plugin.MtAdmob's CrossMTAdmob: no ad service is reached. It remembers the
// interstitial that was loaded and shows it once, as a line of text on the console.
using System;

namespace MarcTron.Plugin
{
    public static class CrossMTAdmob
    {
        public static MTAdmob Current { get; } = new MTAdmob();
    }

    public class MTAdmob
    {
        private string interstitial;

        public void LoadInterstitial(string adUnitId)
        {
            interstitial = adUnitId;
        }

        public void ShowInterstitial()
        {
            if (interstitial == null)
                return;
            Console.WriteLine("(interstitial " + interstitial + ")");
            interstitial = null;
        }
    }
}

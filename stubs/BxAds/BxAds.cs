// Plain stand-in for the ads SDK: it shows no ad, grants no reward and ships no language table,
// so a language lookup gives its key back. See README.md.
using UnityEngine;

namespace BxLib.BxAds
{
    public class BxAds
    {
        static BxAds instancia;

        public static BxAds GetInstance()
        {
            if (instancia == null) instancia = new BxAds();
            return instancia;
        }

        public string GetLanguageValue(string key) { return key; }

        public void ShowRewardedAd() { Debug.Log("BxAds stand-in: no ad is shown and no reward is given"); }
    }
}

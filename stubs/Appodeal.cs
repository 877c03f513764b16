// Stand-in for Appodeal's Unity plugin: prints each ad asked for.
using System;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 3;
        public const int BANNER = 4;
        public const int BANNER_BOTTOM = 8;

        static string key;

        /// <summary>
        /// Keeps the key; the plugin starts its SDK.
        /// </summary>
        public static void initialize(string appKey, int adTypes)
        {
            key = appKey;
        }

        public static void show(int adType)
        {
            Console.WriteLine("Appodeal: ad type " + adType + ", key " + key);
        }
    }
}

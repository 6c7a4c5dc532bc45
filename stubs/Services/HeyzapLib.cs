// Stand-in for the HeyZap SDK's Java class com/heyzap/sdk/HeyzapLib, which the game reaches
// through JNI. The device holds it unless started without it. It keeps the check-ins and the
// submitted scores for the run and prints what it did.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Com.Heyzap.Sdk
{
    public static class HeyzapLib
    {
        public const string JniName = "com/heyzap/sdk/HeyzapLib";

        static int checkins;
        static readonly List<KeyValuePair<string, string>> scores = new List<KeyValuePair<string, string>>();

        public static void load(Context context, bool showPopup)
        {
            Console.WriteLine("heyzap: load " + showPopup);
        }

        public static void checkin(Context context)
        {
            checkins++;
            Console.WriteLine("heyzap: checkin " + checkins);
        }

        public static void submitScore(Context context, string score, string displayScore, string levelId)
        {
            scores.Add(new KeyValuePair<string, string>(levelId, displayScore));
            Console.WriteLine("heyzap: submitScore " + score + " (" + displayScore + ") to " + levelId);
        }

        public static void showLeaderboards(Context context, string levelId)
        {
            Console.WriteLine("heyzap: showLeaderboards " + levelId + ": [" + string.Join(", ", scores.Where(s => s.Key == levelId).Select(s => s.Value)) + "]");
        }
    }
}

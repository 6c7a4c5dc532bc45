/*
 * Calls static methods of the Java class com/heyzap/sdk/HeyzapLib from C# through raw JNI. Each
 * call finds the class, looks up a static method by name and JNI signature, wraps C# strings as
 * Java strings, and invokes it with the given Context. Exceptions are caught and written to the
 * console. Only a failed leaderboard call does more: it shows a dialog that can open the market
 * listing for HeyZapName. That dialog is built on LayoutManager.activityLayout, so that activity
 * must exist before the fallback runs.
 */
using System;
using Android.Views;
using Java.Lang;
using Android.Media;
using Java.Util.Zip;
using Android.Runtime;
using Android.Util;
using Android.Content.Res;
using Android.Content;
using Android.Widget;
using Android.Hardware;
using Android.Locations;
using Java.IO;
using Android.Graphics;
using Android.App;




namespace GuessTheWord
{
    class HeyZap  
    {

         /// <summary>
         /// Package id that DownloadHeyZap appends to the market URI.
         /// </summary>
         public static string HeyZapName = "com.heyzap.android";

         public static void LoadLeaderBoard(global::Android.Content.Context con,string val)
         {
                
                try
                {
                    IntPtr cls = JNIEnv.FindClass("com/heyzap/sdk/HeyzapLib");
                    // The signature means static void showLeaderboards(Context, String).
                    IntPtr showLeaderBoards = JNIEnv.GetStaticMethodID(cls,"showLeaderboards", "(Landroid/content/Context;Ljava/lang/String;)V");
                    // Wrapping the C# string as a Java.Lang.String lets JValue pass it as a Java
                    // object reference.
                    Java.Lang.String leaderName = new Java.Lang.String(val);
                    JNIEnv.CallStaticVoidMethod(cls, showLeaderBoards, new JValue(con), new JValue(leaderName));
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.ToString());
                    // Any exception from the class lookup, the method lookup or the call leads
                    // here, so the user is offered the download.
                    DownloadHeyZap();
                }
         }

        public static void CheckIn(global::Android.Content.Context con)
        {

            try
            {
                IntPtr cls = JNIEnv.FindClass("com/heyzap/sdk/HeyzapLib");
                // Looks up static void checkin(Context); a failure is only logged, with no dialog.
                IntPtr load = JNIEnv.GetStaticMethodID(cls, "checkin", "(Landroid/content/Context;)V");
               
                JNIEnv.CallStaticVoidMethod(cls, load, new JValue(con));

                
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }


        public static void DownloadHeyZap()
        {
            // The dialog is attached to the activity held in LayoutManager.activityLayout, not to
            // a Context passed in.
            AlertDialog.Builder alert = new AlertDialog.Builder(LayoutManager.activityLayout);
            alert.SetMessage("Download HeyZap to use Leaderboard");
            alert.SetPositiveButton("Download", (senderAlert, args) =>
            {

                LayoutManager.activityLayout.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + HeyZap.HeyZapName)));
                alert.Dispose();


            });

            alert.SetNegativeButton("Cancel", (senderAlert, args) =>
            {
                // Button was Tapped
                alert.Dispose();


            });


            alert.Show();


        }

        public static void LoadHeyZap(global::Android.Content.Context con,bool isShow)
        {
            try
            {
 


                IntPtr cls = JNIEnv.FindClass("com/heyzap/sdk/HeyzapLib");
                // The Z in the signature is the JNI boolean, so isShow is passed as a Java
                // boolean.
                IntPtr load = JNIEnv.GetStaticMethodID(cls,"load", "(Landroid/content/Context;Z)V");

                Console.WriteLine(load);


                JNIEnv.CallStaticVoidMethod(cls, load, new JValue(con), new JValue(isShow));
                Console.WriteLine("HEYZAP LOADED SUCCESSFULLY");
            }catch(System.Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public static void PutScore(global::Android.Content.Context con, string score,string displayScore,string levelId)
        {

            try
            {
                IntPtr cls = JNIEnv.FindClass("com/heyzap/sdk/HeyzapLib");
                Console.WriteLine("Adress of the CLASS :" + cls);
                // Takes a Context and three Strings; the call passes score, displayScore and
                // levelId in that order.
                IntPtr putScore = JNIEnv.GetStaticMethodID(cls,"submitScore", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
                Console.WriteLine("Adress of the METHOD :" + putScore);
                Java.Lang.String id = new Java.Lang.String(levelId);
                Java.Lang.String scoreStr = new Java.Lang.String(score);
                Java.Lang.String displayScoreStr = new Java.Lang.String(displayScore);

                JNIEnv.CallStaticVoidMethod(cls, putScore, new JValue(con), new JValue(scoreStr), new JValue(displayScoreStr), new JValue(id));
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.ToString());
                Console.WriteLine("ERROR");
            }

    }

    }

}

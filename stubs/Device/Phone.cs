// A console program that plays the phone: it starts the game's main activity, prints the screen
// and takes typed commands (tap, item, back, wait, screen, quit), printing the screen after each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Heyzap.Sdk;
using InAppBilling.Lib;

namespace Device
{
    public static class Phone
    {
        static Activity activity;

        /// <summary>
        /// dotnet run --project stubs/Device [-- --data DIR] [--without-heyzap]
        /// </summary>
        public static int Main(string[] args)
        {
            int data = Array.IndexOf(args, "--data");
            Start(data >= 0 ? args[data + 1] : "device-data", !args.Contains("--without-heyzap"));
            Console.WriteLine(Screen());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine("> " + line);
                try
                {
                    Console.WriteLine(Do(line));
                }
                catch (Exception e)
                {
                    Console.WriteLine("the game crashed: " + e);
                    return 1;
                }
                if (activity.IsFinishing)
                {
                    Console.WriteLine("the game closed");
                    break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Creates the game's main activity and calls OnCreate, with the data folder given and the
        /// services that the phone holds: the store's billing service and, where asked, the
        /// HeyZap SDK.
        /// </summary>
        public static void Start(string dataDir, bool withHeyZap)
        {
            Platform.Game = Assembly.Load("GuessTheWord");
            Platform.DataDir = Path.GetFullPath(dataDir);
            Context.Services[MarketBillingService.Action] = new MarketBillingService();
            if (withHeyZap)
                JNIEnv.Classes[HeyzapLib.JniName] = typeof(HeyzapLib);
            Type main = Platform.Game.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            activity = (Activity)Activator.CreateInstance(main);
            activity.Create();
        }

        /// <summary>
        /// Runs one command and returns the screen after it.
        /// </summary>
        public static string Do(string command)
        {
            string[] words = command.Trim().Split(new[] { ' ' }, 2);
            string argument = words.Length > 1 ? words[1] : "";
            switch (words[0])
            {
                case "tap":
                    Tap(argument);
                    break;
                case "item":
                    Item(int.Parse(argument));
                    break;
                case "back":
                    if (Dialog.Shown.Count > 0)
                        Dialog.Shown.Last().Dismiss();
                    else
                        activity.OnBackPressed();
                    break;
                case "wait":
                    Handler.RunAll();
                    break;
                case "screen":
                    break;
                default:
                    return "unknown command: " + command;
            }
            return Screen();
        }

        /// <summary>
        /// The roots to search, the top dialog first, then the activity.
        /// </summary>
        static IEnumerable<View> Roots()
        {
            if (Dialog.Shown.Count > 0)
                yield return Dialog.Shown.Last().Content;
            yield return activity.Content;
        }

        static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                foreach (View child in group.Children)
                    foreach (View v in Visible(child))
                        yield return v;
        }

        /// <summary>
        /// Whether the view shows: it and every view above it visible, in the top dialog or the
        /// activity.
        /// </summary>
        static bool Shows(View view)
        {
            return Roots().SelectMany(Visible).Contains(view);
        }

        /// <summary>
        /// Taps the view whose id is target (a number or a resource id's name), or else the visible
        /// view whose text is target. A disabled or hidden view takes no tap.
        /// </summary>
        static void Tap(string target)
        {
            int? id = int.TryParse(target, out int number) ? number : Platform.Id("Id", target);
            View view = id == null ? null : Roots().Select(r => r.FindViewById<View>(id.Value)).FirstOrDefault(v => v != null);
            if (view == null)
                view = Roots().SelectMany(Visible).FirstOrDefault(v => v is TextView text && text.Text == target);
            if (view == null)
                Console.WriteLine("no view " + target);
            else if (view.Enabled && Shows(view))
                view.PerformClick();
        }

        /// <summary>
        /// Taps row n of the visible list or grid: the row where it takes clicks itself, else the
        /// list's ItemClick.
        /// </summary>
        static void Item(int n)
        {
            AdapterView list = Roots().SelectMany(Visible).OfType<AdapterView>().FirstOrDefault();
            if (list == null || n >= list.Children.Count)
                Console.WriteLine("no item " + n);
            else if (list.Children[n].HasClickHandler)
                list.Children[n].PerformClick();
            else
                list.PerformItemClick(n);
        }

        /// <summary>
        /// Each visible view on a line, indented by depth, then each open dialog.
        /// </summary>
        public static string Screen()
        {
            StringBuilder screen = new StringBuilder();
            Print(screen, activity.Content, 0);
            foreach (Dialog dialog in Dialog.Shown)
            {
                screen.AppendLine(dialog.Title == null ? "dialog" : "dialog \"" + dialog.Title + "\"");
                Print(screen, dialog.Content, 1);
            }
            return screen.ToString().TrimEnd();
        }

        static void Print(StringBuilder screen, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            screen.Append(new string(' ', depth * 2)).Append(view.GetType().Name);
            if (view.Id != -1)
                screen.Append(' ').Append(Platform.Name("Id", view.Id) ?? view.Id.ToString());
            if (view is TextView text && text.Text != "")
                screen.Append(" \"").Append(text.Text.Replace("\n", "\\n")).Append('"');
            if (view.Background != null)
                screen.Append(" bg=").Append(view.Background.Name(view));
            if (view is ImageView image && image.Bitmap != null)
                screen.Append(" bitmap=").Append(image.Bitmap.Width).Append('x').Append(image.Bitmap.Height);
            if (view.Animation != null)
                screen.Append(" anim=").Append(view.Animation.End);
            if (!view.Enabled)
                screen.Append(" disabled");
            screen.AppendLine();
            if (view is ViewGroup group)
                foreach (View child in group.Children)
                    Print(screen, child, depth + 1);
        }
    }
}

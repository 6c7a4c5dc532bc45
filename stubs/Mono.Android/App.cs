// Stand-in for Mono.Android's Android.App, Android.Content, Android.OS, Android.Net and
// Android.Preferences: activities, dialogs, intents, bound services, the handler queue and
// shared preferences kept in a file in the device's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        internal View Content;

        public bool IsFinishing { get; private set; }

        public LayoutInflater LayoutInflater
        {
            get { return new LayoutInflater(this); }
        }

        public void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Content.FindViewById<T>(id);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// The platform's own back: the activity finishes.
        /// </summary>
        public virtual void OnBackPressed()
        {
            // Finish here only sets IsFinishing; unlike Android, no OnPause or OnDestroy follows.
            Finish();
        }

        public void Finish()
        {
            IsFinishing = true;
        }

        internal void Create()
        {
            OnCreate(null);
        }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// The dialogs on screen, the top one last.
        /// </summary>
        internal static readonly List<Dialog> Shown = new List<Dialog>();
        internal readonly Context context;
        internal View Content;
        internal string Title;

        public Dialog(Context context)
        {
            this.context = context;
        }

        public void SetContentView(int layoutResID)
        {
            Content = new LayoutInflater(context).Inflate(layoutResID, null);
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public View FindViewById(int id)
        {
            return Content.FindViewById<View>(id);
        }

        public void Show()
        {
            if (!Shown.Contains(this))
                Shown.Add(this);
        }

        public void Dismiss()
        {
            Shown.Remove(this);
        }
    }

    public class AlertDialog : Dialog
    {
        AlertDialog(Context context) : base(context)
        {
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string message;
            readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                // Negative buttons become ordinary buttons in call order, unlike Android, which
                // places the negative button apart from the positive one.
                return SetPositiveButton(text, handler);
            }

            /// <summary>
            /// Shows the message and a button for each one set; a button runs its handler and
            /// dismisses the dialog.
            /// </summary>
            public AlertDialog Show()
            {
                AlertDialog dialog = new AlertDialog(context);
                LinearLayout content = new LinearLayout(context);
                content.AddView(new TextView(context) { Text = message });
                foreach (KeyValuePair<string, EventHandler<DialogClickEventArgs>> button in buttons)
                {
                    Button view = new Button(context) { Text = button.Key };
                    view.Click += delegate
                    {
                        button.Value(dialog, new DialogClickEventArgs());
                        dialog.Dismiss();
                    };
                    content.AddView(view);
                }
                dialog.Content = content;
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        /// <summary>
        /// The services that the device holds, by the action that binds them.
        /// </summary>
        internal static readonly Dictionary<string, IBinder> Services = new Dictionary<string, IBinder>();

        public AssetManager Assets { get; } = new AssetManager();

        public Resources Resources { get; } = new Resources();

        public string PackageName
        {
            get { return XDocument.Load(Path.Combine(Platform.BaseDir, "Properties", "AndroidManifest.xml")).Root.Attribute("package").Value; }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Every name but window gives null in this stub, while Android returns the matching
            // system service.
            return name == "window" ? new WindowManager() : null;
        }

        /// <summary>
        /// Opens nothing: the device prints the intent.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            // No activity starts in this stub; Android would open a matching activity, or throw
            // ActivityNotFoundException when none exists.
            Console.WriteLine("intent: " + intent);
        }

        public bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            // The connection is called at once, before BindService returns, and the flags are
            // ignored; Android delivers OnServiceConnected later on the main thread.
            if (!Services.TryGetValue(service.action, out IBinder binder))
                return false;
            conn.OnServiceConnected(new ComponentName(), binder);
            return true;
        }
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1
    }

    public class ComponentName : Java.Lang.Object
    {
    }

    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        internal readonly string action;
        readonly Android.Net.Uri data;
        string type;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            this.action = action;
        }

        public Intent(string action, Android.Net.Uri uri) : this(action)
        {
            data = uri;
        }

        public Intent SetType(string type)
        {
            this.type = type;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            Intent chooser = new Intent(ActionChooser);
            chooser.extras[ExtraTitle] = title;
            chooser.extras[ExtraIntent] = target;
            return chooser;
        }

        public override string ToString()
        {
            return "{action=" + action + (data == null ? "" : " data=" + data) + (type == null ? "" : " type=" + type)
                + string.Concat(extras.Select(e => " " + e.Key + "=" + e.Value)) + "}";
        }
    }

    public interface ISharedPreferences : IJavaObject
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        static SharedPreferences preferences;

        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            if (preferences == null)
                preferences = new SharedPreferences(Path.Combine(Platform.DataDir, "shared_prefs", context.PackageName + "_preferences.xml"));
            return preferences;
        }

        /// <summary>
        /// Sets each android:key of the preference XML that is not yet set to its
        /// android:defaultValue.
        /// </summary>
        public static void SetDefaultValues(Context context, int resId, bool readAgain)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            ISharedPreferences prefs = GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor editor = prefs.Edit();
            // readAgain is ignored here, so each call fills the keys still unset, whereas Android
            // with readAgain false sets defaults only if they were never set before; only string
            // values are handled.
            foreach (XElement preference in XDocument.Load(Platform.File("xml", "Xml", resId, ".xml")).Descendants())
            {
                string key = (string)preference.Attribute(android + "key");
                string value = (string)preference.Attribute(android + "defaultValue");
                if (key != null && value != null && prefs.GetString(key, null) == null)
                    editor.PutString(key, value);
            }
            editor.Commit();
        }

        /// <summary>
        /// String preferences in Android's file form: a map of string elements, written on Commit.
        /// </summary>
        class SharedPreferences : Java.Lang.Object, ISharedPreferences
        {
            readonly string file;
            readonly Dictionary<string, string> values = new Dictionary<string, string>();

            internal SharedPreferences(string file)
            {
                this.file = file;
                if (File.Exists(file))
                    values = XElement.Load(file).Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            }

            public string GetString(string key, string defValue)
            {
                return values.TryGetValue(key, out string value) ? value : defValue;
            }

            public ISharedPreferencesEditor Edit()
            {
                return new Editor(this);
            }

            class Editor : Java.Lang.Object, ISharedPreferencesEditor
            {
                readonly SharedPreferences owner;
                readonly Dictionary<string, string> changes = new Dictionary<string, string>();

                internal Editor(SharedPreferences owner)
                {
                    this.owner = owner;
                }

                public ISharedPreferencesEditor PutString(string key, string value)
                {
                    changes[key] = value;
                    return this;
                }

                public bool Commit()
                {
                    foreach (KeyValuePair<string, string> change in changes)
                        owner.values[change.Key] = change.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(owner.file));
                    new XElement("map", owner.values.Select(v => new XElement("string", new XAttribute("name", v.Key), v.Value))).Save(owner.file);
                    // Commit always returns true here; a failed write throws instead of returning
                    // false as on Android.
                    return true;
                }
            }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutString(string key, string value)
        {
            values[key] = value;
        }

        public void PutInt(string key, int value)
        {
            values[key] = value;
        }

        public string GetString(string key)
        {
            return values.TryGetValue(key, out object value) ? value as string : null;
        }

        public int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }
    }

    public interface IBinder : IJavaObject
    {
    }

    public interface IInterface : IJavaObject
    {
    }

    /// <summary>
    /// Queues callbacks posted with a delay; the device runs them in time order on a clock of its
    /// own, without sleeping.
    /// </summary>
    public class Handler : Java.Lang.Object
    {
        static readonly List<KeyValuePair<long, Action>> queue = new List<KeyValuePair<long, Action>>();
        static long now;

        public bool PostDelayed(Action action, long delayMillis)
        {
            // The delay only orders the queue: a posted action runs when RunAll is called, never
            // by itself as it would on Android's looper.
            queue.Add(new KeyValuePair<long, Action>(now + delayMillis, action));
            return true;
        }

        public bool PostDelayed(Java.Lang.Runnable r, long delayMillis)
        {
            return PostDelayed(r.Run, delayMillis);
        }

        internal static void RunAll()
        {
            while (queue.Count > 0)
            {
                KeyValuePair<long, Action> next = queue.OrderBy(q => q.Key).First();
                queue.Remove(next);
                now = next.Key;
                next.Value();
            }
        }
    }
}

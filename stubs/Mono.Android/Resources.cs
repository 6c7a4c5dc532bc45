// Stand-in for Mono.Android's Android.Content.Res, Android.Graphics, Android.Util and
// Android.Resource: the game's resources and assets, read from the Resources/ and Assets/ folders
// beside its assembly. Art is not drawn: a drawable is known by its name, a bitmap by its size.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        /// <summary>
        /// The drawable Resources/drawable/name.png; throws NotFoundException where there is none.
        /// </summary>
        public Drawable GetDrawable(int id)
        {
            return new Drawable(Path.GetFileNameWithoutExtension(Platform.File("drawable", "Drawable", id, ".png")));
        }

        public class NotFoundException : Java.Lang.Throwable
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    /// <summary>
    /// The files under Assets/.
    /// </summary>
    public class AssetManager : Java.Lang.Object
    {
        static string Root
        {
            get { return Path.Combine(Platform.BaseDir, "Assets"); }
        }

        /// <summary>
        /// The names in a folder, sorted; none where there is no such folder.
        /// </summary>
        public string[] List(string path)
        {
            string folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder))
                return new string[0];
            return Directory.GetFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n, System.StringComparer.Ordinal).ToArray();
        }

        public Stream Open(string fileName)
        {
            string file = Path.Combine(Root, fileName);
            if (!File.Exists(file))
                throw new Java.IO.FileNotFoundException(fileName);
            return File.OpenRead(file);
        }
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal,
        Bold
    }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            mgr.Open(path).Dispose();
            return new Typeface();
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Reads a PNG's size from its header; null where the stream holds no PNG, as Android
        /// gives.
        /// </summary>
        public static Bitmap DecodeStream(Stream @is)
        {
            byte[] header = new byte[24];
            if (@is.Read(header, 0, 24) < 24 || header[1] != 'P' || header[2] != 'N' || header[3] != 'G')
                return null;
            return new Bitmap(BigEndian(header, 16), BigEndian(header, 20));
        }

        static int BigEndian(byte[] data, int offset)
        {
            return data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
        }
    }

    public struct Color
    {
        readonly int argb;

        Color(int argb)
        {
            this.argb = argb;
        }

        public static Color White { get { return new Color(unchecked((int)0xffffffff)); } }
        public static Color Green { get { return new Color(unchecked((int)0xff00ff00)); } }
        public static Color Red { get { return new Color(unchecked((int)0xffff0000)); } }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        readonly string name;

        internal Drawable(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// The name of the drawable that shows on the view.
        /// </summary>
        internal virtual string Name(View view)
        {
            return name;
        }
    }

    /// <summary>
    /// Shows the drawable of the first state set that the view is in: never pressed, since a tap
    /// is instant; enabled where the view is.
    /// </summary>
    public class StateListDrawable : Drawable
    {
        readonly List<KeyValuePair<int[], Drawable>> states = new List<KeyValuePair<int[], Drawable>>();

        public StateListDrawable() : base(null)
        {
        }

        public void AddState(int[] stateSet, Drawable drawable)
        {
            states.Add(new KeyValuePair<int[], Drawable>(stateSet, drawable));
        }

        internal override string Name(View view)
        {
            return states.First(s => s.Key.All(state => state == Resource.Attribute.StateEnabled && view.Enabled)).Value.Name(view);
        }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Attribute
        {
            public const int StateEnabled = 16842910;
            public const int StatePressed = 16842919;
        }
    }
}

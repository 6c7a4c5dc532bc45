// Stand-in for Mono.Android's Android.Views, Android.Views.Animations and Android.Widget: a tree
// of views with ids, text, enabled state, visibility, backgrounds, click handlers and their last
// animation, inflated from the game's layout files. Nothing is drawn or measured.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 17
    }

    public class View : Java.Lang.Object
    {
        internal ViewGroup parent;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; } = -1;

        public bool Enabled { get; set; } = true;

        public ViewStates Visibility { get; set; }

        public Animation Animation { get; set; }

        public Drawable Background { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public event EventHandler Click;

        // No layout pass runs, so the bounds stay 0, as on Android before layout.
        public int Left { get { return 0; } }
        public int Top { get { return 0; } }
        public int Right { get { return 0; } }
        public int Bottom { get { return 0; } }

        public void SetBackgroundResource(int resid)
        {
            Background = Context.Resources.GetDrawable(resid);
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        /// <summary>
        /// Padding is ignored in this stub, unlike Android, which stores the four values for
        /// layout.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// This only records the animation, unlike Android, which plays it over Duration.
        /// </summary>
        public void StartAnimation(Animation animation)
        {
            Animation = animation;
        }

        public void Invalidate()
        {
        }

        public void BringToFront()
        {
            parent?.BringChildToFront(this);
        }

        /// <summary>
        /// The array is left untouched in this stub, while Android writes the view's x and y into
        /// its first two slots.
        /// </summary>
        public void GetLocationOnScreen(int[] location)
        {
        }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        internal bool HasClickHandler
        {
            get { return Click != null; }
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Find(id);
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        /// <summary>
        /// Android throws if the child already has a parent; this stub does not check, and it moves
        /// the child's parent link without removing the child from the old group's list.
        /// </summary>
        public void AddView(View child)
        {
            child.parent = this;
            Children.Add(child);
        }

        public void AddView(View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView(child);
        }

        public void RemoveView(View view)
        {
            if (Children.Remove(view))
                view.parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (View child in Children)
                child.parent = null;
            Children.Clear();
        }

        public void BringChildToFront(View child)
        {
            if (Children.Remove(child))
                Children.Add(child);
        }

        public void SetClipChildren(bool clipChildren)
        {
        }

        public void SetClipToPadding(bool clipToPadding)
        {
        }

        internal override View Find(int id)
        {
            return base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are dropped here, while Android keeps them in the params' width and
            /// height fields.
            /// </summary>
            public LayoutParams(int width, int height)
            {
            }
        }
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    /// <summary>
    /// The phone's screen: 480 x 800 pixels.
    /// </summary>
    public class Display : Java.Lang.Object
    {
        public int Width { get { return 480; } }
        public int Height { get { return 800; } }
    }

    /// <summary>
    /// Builds views from Resources/layout/Name.axml: an element per view, android:id and
    /// android:text read.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public View Inflate(int resource, ViewGroup root)
        {
            View view = Create(XDocument.Load(Platform.File("layout", "Layout", resource, ".axml")).Root);
            if (root == null)
                return view;
            root.AddView(view);
            return root;
        }

        View Create(XElement element)
        {
            View view = (View)Activator.CreateInstance(Platform.ViewType(element.Name.LocalName), context);
            string id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = Platform.Id("Id", id.Substring(id.IndexOf('/') + 1)).Value;
            string text = (string)element.Attribute(android + "text");
            if (text != null)
                ((TextView)view).Text = text;
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(Create(child));
            return view;
        }
    }
}

namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public int RepeatCount { get; set; }

        /// <summary>
        /// Where the animation leaves the view, as the device prints it.
        /// </summary>
        internal abstract string End { get; }
    }

    public class AnimationSet : Animation
    {
        readonly List<Animation> animations = new List<Animation>();

        public AnimationSet(bool shareInterpolator)
        {
        }

        public void AddAnimation(Animation a)
        {
            animations.Add(a);
        }

        internal override string End
        {
            get { return string.Join(" ", animations.Select(a => a.End)); }
        }
    }

    public class ScaleAnimation : Animation
    {
        readonly float toX, toY;

        public ScaleAnimation(float fromX, float toX, float fromY, float toY)
        {
            this.toX = toX;
            this.toY = toY;
        }

        internal override string End
        {
            get { return "scale=" + toX + "x" + toY; }
        }
    }

    public class TranslateAnimation : Animation
    {
        readonly float toXDelta, toYDelta;

        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta)
        {
            this.toXDelta = toXDelta;
            this.toYDelta = toYDelta;
        }

        internal override string End
        {
            get { return "offset=" + toXDelta + "," + toYDelta; }
        }
    }
}

namespace Android.Widget
{
    public enum StretchMode
    {
        ColumnWidth = 2
    }

    public enum LayoutRules
    {
        AlignParentRight = 11,
        CenterInParent = 13
    }

    public class TextView : View
    {
        public enum BufferType
        {
            Normal,
            Spannable,
            Editable
        }

        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public void SetText(char[] text, int start, int len)
        {
            Text = new string(text, start, len);
        }

        /// <summary>
        /// This setter and the ones after it do nothing in this stub; on Android each changes how
        /// the text is drawn.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
        }

        public void SetWidth(int pixels)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        internal Bitmap Bitmap;

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageBitmap(Bitmap bm)
        {
            Bitmap = bm;
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public void SetGravity(GravityFlags gravity)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context)
        {
        }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public void AddRule(LayoutRules verb)
            {
            }
        }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public bool SmoothScrollingEnabled { get; set; }
    }

    /// <summary>
    /// A list or grid: its children are the adapter's rows, made when the adapter is set.
    /// </summary>
    public class AdapterView : ViewGroup
    {
        BaseAdapter adapter;

        public AdapterView(Context context) : base(context)
        {
        }

        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                // Every row is built at once with no view to reuse, unlike Android, which makes
                // rows during layout and recycles them. A null adapter throws here.
                adapter = value;
                RemoveAllViews();
                for (int i = 0; i < adapter.Count; i++)
                    AddView(adapter.GetView(i, null, this));
            }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        internal void PerformItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
        }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context)
        {
        }
    }

    public class GridView : AdapterView
    {
        public GridView(Context context) : base(context)
        {
        }

        public StretchMode StretchMode { get; set; }

        /// <summary>
        /// The grid's size, spacing and gravity setters are ignored in this stub, unlike Android,
        /// which uses them to lay out the columns.
        /// </summary>
        public void SetColumnWidth(int columnWidth)
        {
        }

        public void SetNumColumns(int numColumns)
        {
        }

        public void SetVerticalSpacing(int verticalSpacing)
        {
        }

        public void SetHorizontalSpacing(int horizontalSpacing)
        {
        }

        public void SetGravity(GravityFlags gravity)
        {
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }
}

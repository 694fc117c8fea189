// Stand-in for the Android platform: Android.Views (views, layout and menu inflation) and
// Android.Text.Method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Support.V4.App;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public class View : Java.Lang.Object
    {
        EventHandler _click;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Clickable { get; set; }

        /// <summary>As on Android, a click listener makes the view clickable.</summary>
        public event EventHandler Click
        {
            add { _click += value; Clickable = true; }
            remove { _click -= value; }
        }

        /// <summary>
        /// An unknown id throws here, while Android's FindViewById returns null.
        /// </summary>
        public T FindViewById<T>(int id) where T : View
            => (T)Find(id) ?? throw new InvalidOperationException("no view with id " + Device.Current.Name(id, "id"));

        internal View Find(int id) => Id == id ? this : Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        internal virtual string ScreenText => null;

        internal void PerformClick()
        {
            // Android's performClick runs the listener without checking Clickable. This stub
            // throws instead.
            if (!Clickable) throw new InvalidOperationException("not clickable");
            _click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public void AddView(View child) => _children.Add(child);

        internal override IEnumerable<View> Children => _children;
    }

    /// <summary>Builds views from res/layout/NAME.axml.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        internal LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(Device.Current.Xml("layout", resource).Root);
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        View Create(XElement element)
        {
            var id = (string)element.Attribute(A + "id");
            var idValue = id == null ? 0 : Device.Current.Id("id", id.Substring(id.IndexOf('/') + 1));
            if (element.Name.LocalName == "fragment")
            {
                var activity = (FragmentActivity)Context;
                var fragment = (Fragment)Activator.CreateInstance(Device.Current.App.GetType((string)element.Attribute("class"), true), true);
                var fragmentView = fragment.Attach(activity, null);
                fragmentView.Id = idValue;
                activity.SupportFragmentManager.Register(idValue, fragment);
                return fragmentView;
            }

            // Only the id, visibility, text, orientation and src attributes are applied, and every
            // other layout attribute is ignored, unlike Android's inflater, which applies them
            // all.
            var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.Name == element.Name.LocalName && typeof(View).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("no view class " + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, Context);
            view.Id = idValue;
            var visibility = (string)element.Attribute(A + "visibility");
            if (visibility != null) view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            var text = (string)element.Attribute(A + "text");
            if (text != null && view is Android.Widget.TextView textView) textView.Text = (string)Device.Current.Resolve(text);
            var orientation = (string)element.Attribute(A + "orientation");
            if (orientation != null && view is Android.Widget.LinearLayout layout) layout.Orientation = Enum.Parse<Android.Widget.Orientation>(orientation, true);
            var src = (string)element.Attribute(A + "src");
            if (src != null && view is Android.Widget.ImageView imageView) imageView.SetImageDrawable((Android.Graphics.Drawables.Drawable)Device.Current.Resolve(src));
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Create(child));
            return view;
        }
    }

    /// <summary>Adds the items of res/menu/NAME.xml to a menu.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        internal MenuInflater(Context context)
        {
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            // Descendants flattens items inside groups and submenus into one list, and only id and
            // title are read, whereas Android builds submenus and applies the other item
            // attributes.
            foreach (var item in Device.Current.Xml("menu", menuRes).Descendants("item"))
            {
                var id = (string)item.Attribute(A + "id");
                ((Menu)menu).Items.Add(new MenuItem(Device.Current.Id("id", id.Substring(id.IndexOf('/') + 1)), (string)Device.Current.Resolve((string)item.Attribute(A + "title"))));
            }
        }
    }

    public interface IMenu
    {
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IContextMenu : IMenu
    {
        IContextMenu SetHeaderTitle(int titleRes);
    }

    public interface IContextMenuContextMenuInfo
    {
    }

    sealed class Menu : IContextMenu
    {
        internal Menu(Android.App.Activity activity)
        {
            Activity = activity;
        }

        internal Android.App.Activity Activity { get; }

        internal List<MenuItem> Items { get; } = new List<MenuItem>();

        internal string HeaderTitle { get; private set; }

        public IContextMenu SetHeaderTitle(int titleRes)
        {
            HeaderTitle = Activity.Resources.GetString(titleRes);
            return this;
        }
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int itemId, string title)
        {
            ItemId = itemId;
            Title = title;
        }

        public int ItemId { get; }

        internal string Title { get; }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

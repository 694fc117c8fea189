// Stand-in for the Android platform: Android.Widget (text, buttons, images, layouts, lists,
// spinners, toasts, adapters) and Android.Webkit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context)
            : base(context)
        {
        }

        public string Text { get; set; }

        internal override string ScreenText => Text;

        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
            // Each nonzero id is only looked up and nothing is attached, unlike Android, which
            // shows the drawables beside the text.
            foreach (var id in new[] { left, top, right, bottom }.Where(id => id != 0)) Context.Resources.GetDrawable(id);
        }

        /// <summary>
        /// Empty body: the drawables are ignored, while Android places them around the text.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
            Clickable = true;
        }
    }

    public class CheckBox : Button
    {
        public CheckBox(Context context)
            : base(context)
        {
        }

        public bool Checked { get; set; }

        internal override string ScreenText => (Checked ? "[x]" : "[ ]") + (string.IsNullOrEmpty(Text) ? "" : " " + Text);
    }

    public class ImageView : View
    {
        string _image;

        public ImageView(Context context)
            : base(context)
        {
        }

        internal override string ScreenText => "[" + _image + "]";

        public void SetImageResource(int resId) => SetImageDrawable(Context.Resources.GetDrawable(resId));

        /// <summary>
        /// A null drawable throws here, while Android accepts null and clears the image.
        /// </summary>
        public void SetImageDrawable(Drawable drawable) => _image = drawable.Name;
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public Orientation Orientation { get; set; }
    }

    /// <summary>
    /// Orientation stays at its Horizontal default, while an Android TableLayout lays out its rows
    /// vertically.
    /// </summary>
    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context)
            : base(context)
        {
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context)
            : base(context)
        {
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            internal ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(View view)
            {
                View = view;
            }

            public View View { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            internal ItemLongClickEventArgs(View view, long id)
            {
                View = view;
                Id = id;
            }

            public View View { get; }

            public long Id { get; }
        }
    }

    public class Spinner : AdapterView
    {
        int _selection;

        public Spinner(Context context)
            : base(context)
        {
        }

        public ISpinnerAdapter Adapter { get; set; }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal int Selection => _selection < Adapter.Count ? _selection : 0;

        internal void Select(int position)
        {
            if (position < 0 || position >= Adapter.Count) throw new ArgumentOutOfRangeException(nameof(position), "no entry " + position);
            _selection = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }
    }

    public class ListView : AdapterView
    {
        View[] _rows;
        int _rowsVersion;

        public ListView(Context context)
            : base(context)
        {
        }

        public IListAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>Row views are kept, as Android keeps them on screen, until the adapter's data changes.</summary>
        internal override IEnumerable<View> Children
        {
            get
            {
                var version = (Adapter as BaseAdapter)?.Version ?? 0;
                if (Adapter != null && (_rows == null || _rowsVersion != version))
                {
                    _rows = Enumerable.Range(0, Adapter.Count).Select(i => Adapter.GetView(i, null, this)).ToArray();
                    _rowsVersion = version;
                }
                return _rows ?? Enumerable.Empty<View>();
            }
        }

        internal void ClickItem(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(Children.ElementAt(position)));
    }

    public enum PackedPositionType
    {
        Group = 0,
        Child = 1,
        Null = 2,
    }

    public class ExpandableListView : ListView
    {
        const long PackedPositionValueNull = 0x00000000FFFFFFFFL;
        readonly SortedSet<int> _expanded = new SortedSet<int>();

        public ExpandableListView(Context context)
            : base(context)
        {
        }

        public IExpandableListAdapter ExpandableListAdapter { get; private set; }

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            ExpandableListAdapter = adapter;
            _expanded.Clear();
        }

        /// <summary>
        /// Only removes the group from the set, while Android also calls the adapter's
        /// OnGroupCollapsed.
        /// </summary>
        public bool CollapseGroup(int groupPos) => _expanded.Remove(groupPos);

        public static PackedPositionType GetPackedPositionType(long packedPosition)
        {
            if (packedPosition == PackedPositionValueNull) return PackedPositionType.Null;
            return packedPosition < 0 ? PackedPositionType.Child : PackedPositionType.Group;
        }

        internal IEnumerable<int> Expanded => _expanded;

        internal View GroupView(int group) => ExpandableListAdapter.GetGroupView(group, _expanded.Contains(group), null, this);

        internal View ChildView(int group, int child)
        {
            if (!_expanded.Contains(group)) throw new InvalidOperationException("group " + group + " is not expanded");
            return ExpandableListAdapter.GetChildView(group, child, child == ExpandableListAdapter.GetChildrenCount(group) - 1, null, this);
        }

        internal override IEnumerable<View> Children => ExpandableListAdapter == null ? Enumerable.Empty<View>()
            : Enumerable.Range(0, ExpandableListAdapter.GroupCount).SelectMany(g => new[] { GroupView(g) }
                .Concat(_expanded.Contains(g) ? Enumerable.Range(0, ExpandableListAdapter.GetChildrenCount(g)).Select(c => ChildView(g, c)) : Enumerable.Empty<View>()));

        internal void ExpandGroup(int group)
        {
            if (group < 0 || group >= ExpandableListAdapter.GroupCount) throw new ArgumentOutOfRangeException(nameof(group), "no group " + group);
            if (_expanded.Add(group)) ExpandableListAdapter.OnGroupExpanded(group);
        }

        internal void ClickChild(int group, int child) => ChildClick?.Invoke(this, new ChildClickEventArgs(ChildView(group, child), group));

        /// <summary>Long-press ids are packed as Android packs them.</summary>
        internal void LongClick(int group, int? child)
        {
            var view = child == null ? GroupView(group) : ChildView(group, child.Value);
            var id = child == null ? (long)group << 32 : unchecked((long)0x8000000000000000UL) | ((long)group << 32) | (uint)child.Value;
            ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(view, id));
        }

        public class ChildClickEventArgs : EventArgs
        {
            internal ChildClickEventArgs(View clickedView, int groupPosition)
            {
                ClickedView = clickedView;
                GroupPosition = groupPosition;
            }

            public View ClickedView { get; }

            public int GroupPosition { get; }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string _text;

        Toast(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Context and duration are ignored, while Android uses the duration for how long the toast
        /// shows.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId));

        /// <summary>
        /// Nothing is drawn; the text is appended to the device's toast list, where Android would
        /// show it briefly on screen.
        /// </summary>
        public void Show() => Device.Current.Toasts.Add(_text);
    }

    public interface IAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public interface IExpandableListAdapter
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        void OnGroupExpanded(int groupPosition);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal int Version;

        public abstract int Count { get; }

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        /// <summary>
        /// Only bumps Version, while Android notifies registered data-set observers; here only a
        /// ListView reading Children notices the change.
        /// </summary>
        protected void NotifyDataSetChanged() => Version++;
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly List<T> _items = new List<T>();
        int _dropDownResource;

        /// <summary>
        /// The textViewResourceId is dropped, while Android inflates that layout for each row.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId)
        {
            Context = context;
        }

        public Context Context { get; }

        public override int Count => _items.Count;

        public T GetItem(int position) => _items[position];

        public void Add(T item)
        {
            _items.Add(item);
            NotifyDataSetChanged();
        }

        public void AddAll(ICollection<T> collection)
        {
            _items.AddRange(collection);
            NotifyDataSetChanged();
        }

        public void Clear()
        {
            _items.Clear();
            NotifyDataSetChanged();
        }

        public void SetDropDownViewResource(int resource) => _dropDownResource = resource;

        /// <summary>
        /// Always a fresh plain TextView, ignoring convertView and the row layout Android would
        /// inflate.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView(Context) { Text = _items[position]?.ToString() };

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            // Without SetDropDownViewResource this inflates resource id 0, whereas Android falls
            // back to the row layout.
            var view = new LayoutInflater(Context).Inflate(_dropDownResource, null);
            ((TextView)view).Text = _items[position]?.ToString();
            return view;
        }
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        public abstract int GroupCount { get; }
        public abstract bool HasStableIds { get; }
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        public virtual void OnGroupExpanded(int groupPosition)
        {
        }
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }

        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
    }

    public class GeolocationPermissions : Java.Lang.Object
    {
        public interface ICallback
        {
            void Invoke(string origin, bool allow, bool retain);
        }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        /// <summary>
        /// Answers the prompt by denying, while Android's default does nothing and leaves the
        /// callback uncalled.
        /// </summary>
        public virtual void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback) => callback.Invoke(origin, false, false);
    }

    /// <summary>Keeps the loaded page and the objects handed to it; the page itself is not run.</summary>
    public class WebView : View, GeolocationPermissions.ICallback
    {
        readonly Dictionary<string, Java.Lang.Object> _interfaces = new Dictionary<string, Java.Lang.Object>();
        WebChromeClient _chromeClient = new WebChromeClient();

        public WebView(Context context)
            : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        internal string Html { get; private set; } = string.Empty;

        internal bool GeolocationAllowed { get; private set; }

        internal override string ScreenText => "page of " + Html.Length + " characters" + (GeolocationAllowed ? ", geolocation allowed" : "");

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => _interfaces[interfaceName] = obj;

        public void SetWebChromeClient(WebChromeClient client) => _chromeClient = client;

        /// <summary>
        /// Empty body, while Android clears the WebView's resource cache.
        /// </summary>
        public void ClearCache(bool includeDiskFiles)
        {
        }

        /// <summary>The page asks for the position as it loads, as the map page does.</summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Html = data;
            _chromeClient.OnGeolocationPermissionsShowPrompt(baseUrl, this);
        }

        public void LoadUrl(string url)
        {
            // Nothing is fetched; the page is cleared and the geolocation grant reset, while
            // Android loads the URL.
            Html = string.Empty;
            GeolocationAllowed = false;
        }

        void GeolocationPermissions.ICallback.Invoke(string origin, bool allow, bool retain) => GeolocationAllowed = allow;

        /// <summary>The page calls the [JavascriptInterface] method of the object handed over as name.</summary>
        internal void CallFromPage(string name, string argument)
        {
            if (!Settings.JavaScriptEnabled) throw new InvalidOperationException("JavaScript is off");
            var target = _interfaces.TryGetValue(name, out var obj) ? obj : throw new InvalidOperationException("no JavaScript interface " + name);
            var method = target.GetType().GetMethods().Single(m => m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null);
            try
            {
                method.Invoke(target, new object[] { argument });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}

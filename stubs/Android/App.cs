// Stand-in for the Android platform: Android.App (activities, dialogs) and the support library's
// fragments (Android.Support.V4.App).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public bool MainLauncher { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public static class Application
    {
        public static Context Context => Device.Current.AppContext;
    }

    public class Activity : Context
    {
        readonly HashSet<View> _contextMenuViews = new HashSet<View>();

        public Intent Intent { get; internal set; }

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        public MenuInflater MenuInflater => new MenuInflater(this);

        internal View ContentView { get; private set; }

        public T FindViewById<T>(int id) where T : View => ContentView.FindViewById<T>(id);

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null);

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnResume()
        {
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
        }

        public virtual void OnBackPressed() => Finish();

        public void Finish() => Device.Current.Finish(this);

        public void RegisterForContextMenu(View view) => _contextMenuViews.Add(view);

        public void UnregisterForContextMenu(View view) => _contextMenuViews.Remove(view);

        public void OpenContextMenu(View view)
        {
            if (!_contextMenuViews.Contains(view)) return;
            var menu = new Menu(this);
            OnCreateContextMenu(menu, view, null);
            if (menu.Items.Any()) Device.Current.ContextMenu = menu;
        }

        /// <summary>
        /// nonRoot is ignored, true always comes back, and no lifecycle callback runs. On Android,
        /// a non-root activity with nonRoot false is not moved and the call gives false.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot)
        {
            Device.Current.InBackground = true;
            return true;
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal string Title;
        internal string Message;
        internal View View;
        internal bool Cancelable = true;
        internal readonly SortedDictionary<Android.Content.DialogButtonType, Button> Buttons = new SortedDictionary<Android.Content.DialogButtonType, Button>();

        /// <summary>
        /// Each Show adds the dialog to the list again, so a dialog shown twice needs two Dismiss
        /// calls to leave it. On Android, a second Show of a dialog that is already showing does
        /// nothing.
        /// </summary>
        public void Show() => Device.Current.Dialogs.Add(this);

        public void Dismiss() => Device.Current.Dialogs.Remove(this);
    }

    public class AlertDialog : Dialog
    {
        /// <summary>
        /// A button that was never set throws KeyNotFoundException here, unlike Android, which
        /// gives null.
        /// </summary>
        public Button GetButton(int whichButton) => Buttons[(Android.Content.DialogButtonType)whichButton];

        public class Builder
        {
            readonly Context _context;
            /// <summary>
            /// Each builder has one dialog: Create hands back this same instance every time, and
            /// later Set calls change it. On Android, each Create builds a new dialog.
            /// </summary>
            readonly AlertDialog _dialog = new AlertDialog();

            public Builder(Context context)
            {
                _context = context;
            }

            /// <summary>
            /// The icon is looked up, so a missing drawable throws, but it is not kept.
            /// </summary>
            public Builder SetIcon(int iconId)
            {
                _context.Resources.GetDrawable(iconId);
                return this;
            }

            public Builder SetTitle(int titleId) => SetTitle(_context.Resources.GetString(titleId));

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetView(View view)
            {
                _dialog.View = view;
                return this;
            }

            public Builder SetMessage(int messageId)
            {
                _dialog.Message = _context.Resources.GetString(messageId);
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, textId, handler);

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, textId, handler);

            Builder SetButton(DialogButtonType which, int textId, EventHandler<DialogClickEventArgs> handler)
            {
                var button = new Button(_context) { Text = _context.Resources.GetString(textId) };
                // As on Android, the handler runs, then the dialog closes.
                button.Click += (s, e) =>
                {
                    handler?.Invoke(_dialog, new DialogClickEventArgs());
                    _dialog.Dismiss();
                };
                _dialog.Buttons[which] = button;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.Cancelable = cancelable;
                return this;
            }

            public AlertDialog Create() => _dialog;
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }

    public class ProgressDialog : AlertDialog
    {
        readonly Context _context;
        int _progress;

        public ProgressDialog(Context context)
        {
            _context = context;
        }

        public int Max { get; set; }

        public void SetIcon(int iconId) => _context.Resources.GetDrawable(iconId);

        public void SetTitle(string title) => Title = title;

        public void SetMessage(string message) => Message = message;

        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }

        public void IncrementProgressBy(int diff) => _progress = Math.Min(Max, _progress + diff);
    }
}

namespace Android.Support.V4.App
{
    using Android.App;

    public class FragmentActivity : Activity
    {
        FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager => _fragmentManager ??= new FragmentManager(this);
    }

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        public View View { get; internal set; }

        public Bundle Arguments { get; set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        internal View Attach(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            return View = OnCreateView(activity.LayoutInflater, container, null);
        }
    }

    public class DialogFragment : Fragment
    {
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog();

        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            var dialog = OnCreateDialog(null);
            dialog.Cancelable = Cancelable;
            dialog.Show();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Dictionary<int, Fragment> _fragments = new Dictionary<int, Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            Activity = activity;
        }

        internal FragmentActivity Activity { get; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentById(int id) => _fragments.TryGetValue(id, out var fragment) ? fragment : null;

        internal void Register(int id, Fragment fragment) => _fragments[id] = fragment;
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<(int ContainerId, Fragment Fragment)> _added = new List<(int, Fragment)>();

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            _added.Add((containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            foreach (var (containerId, fragment) in _added)
            {
                var container = _manager.Activity.FindViewById<ViewGroup>(containerId);
                container.AddView(fragment.Attach(_manager.Activity, container));
                _manager.Register(containerId, fragment);
            }
            // Commit works at once and gives 0. Android queues the transaction and gives a
            // negative number when it was not added to the back stack.
            return 0;
        }
    }
}

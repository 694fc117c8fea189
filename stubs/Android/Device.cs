// Stand-in for the Android platform: the Device plays the user's and the system's part. It launches
// the app (a new process: a fresh load of the app's assemblies), takes the user's commands and
// prints the screen. stubs/Host reads the commands from standard input; the tests call them too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Preferences;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android
{
    public sealed class Device
    {
        readonly string _appAssemblyPath;
        readonly string _androidData;
        readonly Dictionary<int, (string Type, string Name)> _names = new Dictionary<int, (string, string)>();
        readonly Dictionary<(string Type, string Name), int> _ids = new Dictionary<(string, string), int>();
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <param name="appAssemblyPath">The app's assembly; its Resources, Assets and AndroidManifest.xml lie beside it.</param>
        /// <param name="externalStorage">The folder that external storage stands for.</param>
        /// <param name="androidData">The folder of the app's private data (shared_prefs/).</param>
        public Device(string appAssemblyPath, string externalStorage, string androidData)
        {
            _appAssemblyPath = Path.GetFullPath(appAssemblyPath);
            AppDir = Path.GetDirectoryName(_appAssemblyPath);
            ExternalStorage = Path.GetFullPath(externalStorage);
            _androidData = Path.GetFullPath(androidData);
        }

        internal static Device Current { get; private set; }

        internal string AppDir { get; }
        internal string ExternalStorage { get; }
        internal Assembly App { get; private set; }
        internal Context AppContext { get; private set; }
        internal Resources Resources { get; } = new Resources();
        internal PackageManager PackageManager { get; private set; }
        internal ISharedPreferences Preferences { get; private set; }
        internal List<Activity> Activities { get; } = new List<Activity>();
        internal List<Dialog> Dialogs { get; } = new List<Dialog>();
        internal List<string> Toasts { get; } = new List<string>();
        internal List<Intent> Intents { get; } = new List<Intent>();
        internal List<string> Sounds { get; } = new List<string>();
        internal List<Android.OS.PowerManager.WakeLock> WakeLocks { get; } = new List<Android.OS.PowerManager.WakeLock>();
        internal Menu ContextMenu { get; set; }
        internal bool Network { get; private set; } = true;
        internal bool Gps { get; private set; } = true;
        internal bool InBackground { get; set; }

        Activity Top => Activities.LastOrDefault();

        Dialog TopDialog => Dialogs.LastOrDefault();

        /// <summary>Starts the app as a new process and opens the activity marked MainLauncher.</summary>
        public void Launch()
        {
            Current = this;
            App = new AppLoadContext(AppDir).LoadFromAssemblyPath(_appAssemblyPath);
            var resource = App.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null);
            foreach (var kind in resource.GetNestedTypes())
            {
                var type = kind.Name == "Boolean" ? "bool" : kind.Name == "Attribute" ? "attr" : kind.Name.ToLowerInvariant();
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral))
                {
                    _names[(int)field.GetRawConstantValue()] = (type, field.Name);
                    _ids[(type, field.Name)] = (int)field.GetRawConstantValue();
                }
            }
            // Only the default values folder is read, and in it only string, string-array, bool
            // and integer entries. Qualified folders such as values-de and other kinds such as
            // color or plurals are skipped, so the app always sees its default strings, and Value
            // throws for those other kinds.
            foreach (var file in Directory.GetFiles(Path.Combine(AppDir, "Resources", "values"), "*.xml"))
            {
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    var name = (string)e.Attribute("name");
                    switch (e.Name.LocalName)
                    {
                        case "string": _values["string/" + name] = Unescape(e.Value); break;
                        case "string-array": _values["array/" + name] = e.Elements("item").Select(i => Unescape(i.Value)).ToArray(); break;
                        case "bool": _values["bool/" + name] = bool.Parse(e.Value.Trim()); break;
                        case "integer": _values["integer/" + name] = int.Parse(e.Value.Trim()); break;
                    }
                }
            }
            PackageManager = new PackageManager(Path.Combine(AppDir, "AndroidManifest.xml"));
            Preferences = new SharedPreferences(Path.Combine(_androidData, "shared_prefs", PackageManager.Package + "_preferences.xml"));
            AppContext = new Context();
            Directory.CreateDirectory(ExternalStorage);
            Activities.Clear();
            Dialogs.Clear();
            WakeLocks.Clear();
            ContextMenu = null;
            Open();
        }

        /// <summary>Runs one command of the user (see the README); returns what it prints besides the screen.</summary>
        public string Run(string command)
        {
            var args = Regex.Matches(command, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
            string Arg(int i) => i < args.Length ? args[i] : throw new ArgumentException("missing argument " + i + " of " + args[0]);
            int Number(int i) => int.Parse(Arg(i));
            Toasts.Clear();
            Intents.Clear();
            Sounds.Clear();
            if (args.Length == 0) return null;
            if (InBackground && !new[] { "screen", "open", "network", "gps" }.Contains(args[0])) throw new InvalidOperationException("the app is in the background: open it first");
            switch (args[0])
            {
                case "screen": break;
                case "tap": Find<View>(Arg(1)).PerformClick(); break;
                case "select": Find<Spinner>(Arg(1)).Select(Number(2)); break;
                case "item": Find<ListView>(Arg(1)).ClickItem(Number(2)); break;
                case "expand": Find<ExpandableListView>(Arg(1)).ExpandGroup(Number(2)); break;
                case "child": Find<ExpandableListView>(Arg(1)).ClickChild(Number(2), Number(3)); break;
                case "hold": Find<ExpandableListView>(Arg(1)).LongClick(Number(2), args.Length > 3 ? Number(3) : (int?)null); break;
                case "menu": SelectOptionsItem(Arg(1)); break;
                case "context": SelectContextItem(Arg(1)); break;
                case "button":
                    var dialog = TopDialog ?? throw new InvalidOperationException("no dialog is open");
                    (dialog.Buttons.TryGetValue(Enum.Parse<DialogButtonType>(Arg(1), true), out var button) ? button : throw new InvalidOperationException("the dialog has no " + Arg(1) + " button")).PerformClick();
                    break;
                case "pref": SetPreference(Arg(1), Arg(2)); break;
                case "js": Views().OfType<WebView>().First().CallFromPage(Arg(1), args.Length > 2 ? args[2] : string.Empty); break;
                case "html": return Find<WebView>(Arg(1)).Html;
                case "back": Back(); break;
                case "open": Open(); break;
                case "network": Network = Arg(1) == "on"; break;
                case "gps": Gps = Arg(1) == "on"; break;
                default: throw new ArgumentException("unknown command " + args[0]);
            }
            return null;
        }

        /// <summary>The screen: top activity, its visible views, the dialog or context menu on top, toasts, started intents.</summary>
        public string Screen()
        {
            var screen = new StringBuilder();
            if (InBackground) screen.AppendLine("(the app is in the background)");
            else
            {
                screen.AppendLine("== " + Top.GetType().Name + " ==");
                if (Top is PreferenceActivity settings)
                {
                    foreach (var p in settings.PreferenceScreen.All.Skip(1))
                    {
                        screen.AppendLine(p is PreferenceCategory ? "  [" + p.Title + "]" : "    " + p.Key + ": " + p.Title + " = "
                            + (p is CheckBoxPreference ? Preferences.GetBoolean(p.Key, false).ToString() : Preferences.GetString(p.Key, null)));
                    }
                }
                Print(Top.ContentView, screen, "  ");
                if (TopDialog is Dialog dialog)
                {
                    screen.AppendLine("-- dialog: " + dialog.Title + " --");
                    if (dialog.Message != null) screen.AppendLine("  " + dialog.Message);
                    Print(dialog.View, screen, "  ");
                    screen.AppendLine("  buttons: " + string.Join(", ", dialog.Buttons.Select(b => b.Key.ToString().ToLowerInvariant() + " \"" + b.Value.Text + "\"")));
                }
                if (ContextMenu != null)
                {
                    screen.AppendLine("-- context menu: " + ContextMenu.HeaderTitle + " --");
                    foreach (var item in ContextMenu.Items) screen.AppendLine("  " + IdName(item.ItemId) + ": " + item.Title);
                }
            }
            foreach (var toast in Toasts) screen.AppendLine("toast: " + toast.Replace("\n", " "));
            foreach (var intent in Intents) screen.AppendLine("started: " + intent);
            foreach (var sound in Sounds) screen.AppendLine("sound: " + sound);
            foreach (var wakeLock in WakeLocks) screen.AppendLine("wake lock held: " + wakeLock.Tag);
            return screen.ToString();
        }

        void Print(View view, StringBuilder screen, string indent)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            var line = indent + (IdName(view.Id) ?? "-") + " " + view.GetType().Name;
            if (view.ScreenText != null) line += " \"" + view.ScreenText.Replace("\n", " ") + "\"";
            if (view.Id != 0 || view.ScreenText != null) screen.AppendLine(line);
            if (view is Spinner spinner)
            {
                for (var i = 0; i < spinner.Adapter.Count; i++)
                    screen.AppendLine(indent + (i == spinner.Selection ? "  > " : "    ") + i + ": " + RowText(spinner.Adapter.GetView(i, null, spinner)));
            }
            else if (view is ExpandableListView groups)
            {
                for (var g = 0; g < (groups.ExpandableListAdapter?.GroupCount ?? 0); g++)
                {
                    screen.AppendLine(indent + "  group " + g + ": " + RowText(groups.GroupView(g)));
                    if (!groups.Expanded.Contains(g)) continue;
                    for (var c = 0; c < groups.ExpandableListAdapter.GetChildrenCount(g); c++) screen.AppendLine(indent + "    child " + c + ": " + RowText(groups.ChildView(g, c)));
                }
            }
            else if (view is ListView list)
            {
                var rows = list.Children.ToArray();
                for (var i = 0; i < rows.Length; i++) screen.AppendLine(indent + "  row " + i + ": " + RowText(rows[i]));
            }
            else
            {
                foreach (var child in view.Children) Print(child, screen, indent + "  ");
            }
        }

        static string RowText(View row) => string.Join(" | ", Visible(row).Select(v => v.ScreenText?.Replace("\n", " ")).Where(t => !string.IsNullOrEmpty(t)));

        static IEnumerable<View> Visible(View view)
            => view == null || view.Visibility != ViewStates.Visible ? Enumerable.Empty<View>() : new[] { view }.Concat(view.Children.SelectMany(Visible));

        /// <summary>The views the user can reach: none under an open context menu, those of the dialog on top, else those of the top activity.</summary>
        IEnumerable<View> Views() => ContextMenu != null ? Enumerable.Empty<View>()
            : TopDialog is Dialog dialog ? Visible(dialog.View).Concat(dialog.Buttons.Values) : Visible(Top.ContentView);

        T Find<T>(string idOrText) where T : View
            => Views().OfType<T>().FirstOrDefault(v => IdName(v.Id) == idOrText || v.ScreenText == idOrText)
               ?? throw new InvalidOperationException("no " + typeof(T).Name + " " + idOrText + " on the screen");

        void SelectOptionsItem(string idName)
        {
            if (TopDialog != null) throw new InvalidOperationException("a dialog is open");
            // The options menu is built anew for every choice, and OnCreateOptionsMenu's result is
            // ignored. Android builds the menu once and shows none when that call gives false.
            var menu = new Menu(Top);
            Top.OnCreateOptionsMenu(menu);
            Top.OnOptionsItemSelected(menu.Items.FirstOrDefault(i => IdName(i.ItemId) == idName) ?? throw new InvalidOperationException("no menu item " + idName));
        }

        void SelectContextItem(string idName)
        {
            var menu = ContextMenu ?? throw new InvalidOperationException("no context menu is open");
            var item = menu.Items.FirstOrDefault(i => IdName(i.ItemId) == idName) ?? throw new InvalidOperationException("no menu item " + idName);
            ContextMenu = null;
            menu.Activity.OnContextItemSelected(item);
        }

        void SetPreference(string key, string value)
        {
            var settings = Top as PreferenceActivity ?? throw new InvalidOperationException("not on a settings screen");
            var preference = settings.PreferenceScreen.Find(key) ?? throw new InvalidOperationException("no setting " + key + " on the screen");
            var editor = Preferences.Edit();
            if (preference is CheckBoxPreference) editor.PutBoolean(key, bool.Parse(value));
            else if (preference is ListPreference && !preference.EntryValues.Contains(value)) throw new ArgumentException(value + " is not one of " + string.Join(", ", preference.EntryValues));
            else if (preference is ListPreference || preference is EditTextPreference) editor.PutString(key, value);
            else throw new InvalidOperationException(key + " takes no value");
            editor.Commit();
        }

        void Back()
        {
            if (ContextMenu != null) ContextMenu = null;
            else if (TopDialog != null) { if (TopDialog.Cancelable) TopDialog.Dismiss(); }
            else Top.OnBackPressed();
        }

        void Open()
        {
            InBackground = false;
            // An activity that comes back gets only OnResume; Android would also call OnRestart
            // and OnStart.
            if (Top != null) { Top.OnResume(); return; }
            // The main activity is found by its MainLauncher attribute in the app assembly, not by
            // the manifest's intent filter. Exactly one type must carry it, or Single throws.
            var main = App.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Start(new Intent(AppContext, main));
        }

        internal void Start(Intent intent)
        {
            // An intent with no component class is only listed for the screen. Android would
            // resolve it to a matching activity or throw ActivityNotFoundException.
            if (intent.Component == null) { Intents.Add(intent); return; }
            var activity = (Activity)Activator.CreateInstance(intent.Component, true);
            activity.Intent = intent;
            Activities.Add(activity);
            // The new activity is created and resumed within this call, and the one below it gets
            // no OnPause or OnStop. Android starts activities asynchronously and pauses the
            // previous one first.
            activity.OnCreate(null);
            // An activity that finished itself in OnCreate is not resumed.
            if (Activities.Contains(activity)) activity.OnResume();
        }

        internal void Finish(Activity activity)
        {
            // The finished activity gets no OnPause or OnDestroy; only the activity now on top is
            // resumed.
            Activities.Remove(activity);
            if (Top == null) InBackground = true;
            else Top.OnResume();
        }

        string IdName(int id) => _names.TryGetValue(id, out var name) && name.Type == "id" ? name.Name : null;

        internal string Name(int id, string type)
            => _names.TryGetValue(id, out var name) && name.Type == type ? name.Name : throw new InvalidOperationException("no " + type + " resource with id 0x" + id.ToString("x"));

        internal int Id(string type, string name)
            => _ids.TryGetValue((type, name), out var id) ? id : throw new InvalidOperationException("no " + type + " resource " + name + " in Resource.Designer.cs");

        internal object Value(string typeAndName)
            => _values.TryGetValue(typeAndName, out var value) ? value : throw new InvalidOperationException("missing resource " + typeAndName);

        /// <summary>An attribute value of a resource file: a reference (@string/x, @bool/x, @array/x, @drawable/x) or a literal.</summary>
        internal object Resolve(string value)
        {
            if (!value.StartsWith("@")) return value;
            var typeAndName = value.Substring(1);
            return typeAndName.StartsWith("drawable/") ? Drawable(typeAndName.Substring(9)) : Value(typeAndName);
        }

        internal XDocument Xml(string type, int id)
        {
            var name = Name(id, type);
            var file = Path.Combine(AppDir, "Resources", type, name + (type == "layout" ? ".axml" : ".xml"));
            return File.Exists(file) ? XDocument.Load(file) : throw new FileNotFoundException("missing " + type + " resource " + name, file);
        }

        internal Android.Graphics.Drawables.Drawable Drawable(string name)
            => Directory.GetFiles(Path.Combine(AppDir, "Resources", "drawable"), name + ".*").Any()
                ? new Android.Graphics.Drawables.Drawable(name)
                : throw new FileNotFoundException("missing drawable " + name);

        /// <summary>Android's string rules: quotes keep white space, else runs of it fold; backslash escapes.</summary>
        static string Unescape(string text)
        {
            text = text.Trim();
            // Quotes keep white space only when they enclose the whole text; Android also honours
            // quoted parts inside a string.
            text = text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : Regex.Replace(text, @"\s+", " ");
            return Regex.Replace(text, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);
        }

        /// <summary>Loads the app's own assemblies afresh, as a new process would; the platform stays shared.</summary>
        sealed class AppLoadContext : AssemblyLoadContext
        {
            readonly string _dir;

            internal AppLoadContext(string dir)
                : base("app")
            {
                _dir = dir;
            }

            protected override Assembly Load(AssemblyName assemblyName)
            {
                var path = Path.Combine(_dir, assemblyName.Name + ".dll");
                return assemblyName.Name != typeof(Device).Assembly.GetName().Name && File.Exists(path) ? LoadFromAssemblyPath(path) : null;
            }
        }
    }
}

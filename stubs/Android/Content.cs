// Stand-in for the Android platform: Android.Content (Context, Intent, shared preferences),
// Android.Content.PM, Android.Content.Res and Android.Graphics.Drawables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string PowerService = "power";

        public Resources Resources => Device.Current.Resources;

        public AssetManager Assets { get; } = new AssetManager();

        public PackageManager PackageManager => Device.Current.PackageManager;

        public string PackageName => Device.Current.PackageManager.Package;

        public Context ApplicationContext => Device.Current.AppContext;

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case LocationService: return new Android.Locations.LocationManager();
                case PowerService: return new Android.OS.PowerManager();
                default: return null;
            }
        }

        public string GetString(int resId) => Resources.GetString(resId);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public void StartActivity(Intent intent) => Device.Current.Start(intent);
    }

    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionView = "android.intent.action.VIEW";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();
        string _type;

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        internal Type Component { get; }

        internal string Action { get; }

        internal Android.Net.Uri Data { get; private set; }

        /// <summary>
        /// The flags are ignored.
        /// </summary>
        public Intent AddFlags(ActivityFlags flags) => this;

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            _extras[name] = value?.ToArray();
            return this;
        }

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var value) ? value as string : null;

        public string[] GetStringArrayExtra(string name) => _extras.TryGetValue(name, out var value) ? value as string[] : null;

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            _type = type;
            return this;
        }

        /// <summary>
        /// Unlike Android's Intent.ToString, only the action, data and type appear, in the form the
        /// screen prints.
        /// </summary>
        public override string ToString() => Action + " " + Data + (_type == null ? "" : " (" + _type + ")");
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public interface ISharedPreferences
    {
        bool Contains(string key);
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
    }

    /// <summary>The default shared preferences, kept in Android's map format in one file.</summary>
    sealed class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string _file;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal SharedPreferences(string file)
        {
            _file = file;
            if (!File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                // Elements other than boolean are read as their text. An Android int or long entry
                // keeps its value in an attribute, so it comes back as an empty string.
                _values[key] = e.Name == "boolean" ? (bool)e.Attribute("value") : (object)e.Value;
            }
        }

        public bool Contains(string key) => _values.ContainsKey(key);

        public string GetString(string key, string defValue) => _values.TryGetValue(key, out var v) ? (string)v : defValue;

        public bool GetBoolean(string key, bool defValue) => _values.TryGetValue(key, out var v) ? (bool)v : defValue;

        /// <summary>
        /// Edit hands back the preferences themselves, so a Put shows at once, before Commit. On
        /// Android, an editor's changes land only on commit.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            // A null value stays as a present key that reads back as null. Android's putString
            // with null removes the key.
            _values[key] = value;
            return this;
        }

        public ISharedPreferencesEditor PutBoolean(string key, bool value)
        {
            _values[key] = value;
            return this;
        }

        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            new XElement("map", _values.Select(kv => kv.Value is bool b
                ? new XElement("boolean", new XAttribute("name", kv.Key), new XAttribute("value", b))
                : new XElement("string", new XAttribute("name", kv.Key), kv.Value))).Save(_file);
            return true;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    /// <summary>Answers for the one package that the app's AndroidManifest.xml describes.</summary>
    public class PackageManager : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        readonly PackageInfo _info;

        internal PackageManager(string manifestFile)
        {
            var manifest = XDocument.Load(manifestFile).Root;
            Package = (string)manifest.Attribute("package");
            _info = new PackageInfo((int)manifest.Attribute(A + "versionCode"), (string)manifest.Attribute(A + "versionName"));
        }

        internal string Package { get; }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Android throws PackageManager.NameNotFoundException here, not
            // InvalidOperationException; the flags are ignored.
            if (packageName != Package) throw new InvalidOperationException("package not found: " + packageName);
            return _info;
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo(int versionCode, string versionName)
        {
            VersionCode = versionCode;
            VersionName = versionName;
        }

        public int VersionCode { get; }

        public string VersionName { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public string GetString(int id) => (string)Device.Current.Value("string/" + Device.Current.Name(id, "string"));

        /// <summary>Formats with the Java format specifiers of strings.xml (%1$s, %2$d, %.2f).</summary>
        public string GetString(int id, params object[] formatArgs)
        {
            var next = 0;
            // Only %s, %d, %f, %% and %n, with an optional position and precision, are rewritten.
            // Widths and flags such as %5d stay as plain text, where Java would honour them.
            var format = Regex.Replace(GetString(id).Replace("{", "{{").Replace("}", "}}"), @"%(?:(\d+)\$)?(?:\.(\d+))?([sdf%n])", m =>
            {
                if (m.Groups[3].Value == "%") return "%";
                if (m.Groups[3].Value == "n") return "\n";
                var index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
                return m.Groups[3].Value == "f" ? "{" + index + ":F" + (m.Groups[2].Success ? m.Groups[2].Value : "6") + "}" : "{" + index + "}";
            });
            return string.Format(CultureInfo.CurrentCulture, format, formatArgs);
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Device.Current.Drawable(Device.Current.Name(id, "drawable"));
    }

    /// <summary>The app's assets, from the Assets folder beside the app assembly.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Device.Current.AppDir, "Assets", fileName));
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }
}

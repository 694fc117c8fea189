// Stand-in for the Android platform: Android.OS, Android.Net, Android.Locations, Android.Media,
// Android.Util, Android.Runtime and Android.Preferences.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public void PutString(string key, string value) => _strings[key] = value;

        public string GetString(string key) => _strings.TryGetValue(key, out var value) ? value : null;
    }

    /// <summary>Runs the background work and then the completion before Execute returns: no threads.</summary>
    public abstract class AsyncTask : Java.Lang.Object
    {
        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms);

        protected virtual void OnPreExecute()
        {
        }

        protected virtual void OnPostExecute(Java.Lang.Object result)
        {
        }

        /// <summary>
        /// A task can be executed any number of times here, whereas Android throws
        /// IllegalStateException on a second Execute of the same task.
        /// </summary>
        public AsyncTask Execute(params Java.Lang.Object[] native_parms)
        {
            OnPreExecute();
            OnPostExecute(DoInBackground(native_parms));
            return this;
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        ScreenDim = 6,
    }

    public class PowerManager : Java.Lang.Object
    {
        /// <summary>
        /// The level and flags are ignored and every lock is built the same way.
        /// </summary>
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public class WakeLock : Java.Lang.Object
        {
            internal WakeLock(string tag)
            {
                Tag = tag;
            }

            bool _referenceCounted = true;

            internal string Tag { get; }

            /// <summary>Not reference-counted, the lock is held once however often it is acquired, and one Release frees it.</summary>
            public void SetReferenceCounted(bool value) => _referenceCounted = value;

            public void Acquire()
            {
                if (_referenceCounted || !Device.Current.WakeLocks.Contains(this)) Device.Current.WakeLocks.Add(this);
            }

            public void Release()
            {
                if (!Device.Current.WakeLocks.Remove(this) && _referenceCounted) throw new InvalidOperationException("WakeLock under-locked " + Tag);
            }
        }
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Device.Current.ExternalStorage);
    }
}

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => Device.Current.Network ? new NetworkInfo() : null;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnectedOrConnecting => Device.Current.Network;
    }

    public class Uri : Java.Lang.Object
    {
        readonly string _uri;

        Uri(string uri)
        {
            _uri = uri;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public override string ToString() => _uri;
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        /// <summary>
        /// The provider name is dropped, whereas an Android Location keeps it for getProvider.
        /// </summary>
        public Location(string provider)
        {
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        /// <summary>
        /// Only "gps" can report enabled here, so any other provider, such as "network", gives
        /// false even where Android would allow it.
        /// </summary>
        public bool IsProviderEnabled(string provider) => provider == GpsProvider && Device.Current.Gps;
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Notification = 2,
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");

        public static Ringtone GetRingtone(Context context, Android.Net.Uri uri) => new Ringtone(uri);
    }

    public class Ringtone : Java.Lang.Object
    {
        readonly Android.Net.Uri _uri;

        internal Ringtone(Android.Net.Uri uri)
        {
            _uri = uri;
        }

        /// <summary>
        /// No sound is played; the uri is only recorded on the device.
        /// </summary>
        public void Play() => Device.Current.Sounds.Add(_uri.ToString());
    }
}

namespace Android.Util
{
    /// <summary>Android's log, written to standard error.</summary>
    public static class Log
    {
        public static int Error(string tag, string msg) => Write("E", tag, msg);

        public static int Wtf(string tag, string msg) => Write("F", tag, msg);

        static int Write(string level, string tag, string msg)
        {
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            // Always returns 0, unlike Android's Log, which returns the number of bytes written.
            return 0;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Ids are read from the app's Resource class by reflection: nothing to do here.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Preferences
{
    using Android.App;

    /// <summary>A preference read from res/xml; the value lives in the default shared preferences.</summary>
    public class Preference : Java.Lang.Object
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        internal string Key;
        internal string Title;
        internal string DefaultValue;
        internal string[] Entries;
        internal string[] EntryValues;
        internal readonly List<Preference> Children = new List<Preference>();

        internal static Preference Inflate(XElement element)
        {
            var type = typeof(Preference).Assembly.GetType("Android.Preferences." + element.Name.LocalName)
                ?? throw new InvalidOperationException("no preference class " + element.Name.LocalName);
            var preference = (Preference)Activator.CreateInstance(type, true);
            string Attribute(string name) => element.Attribute(A + name) is XAttribute a ? Device.Current.Resolve(a.Value).ToString() : null;
            preference.Key = Attribute("key");
            preference.Title = Attribute("title");
            preference.DefaultValue = Attribute("defaultValue");
            if (element.Attribute(A + "entries") is XAttribute entries) preference.Entries = (string[])Device.Current.Resolve(entries.Value);
            if (element.Attribute(A + "entryValues") is XAttribute values) preference.EntryValues = (string[])Device.Current.Resolve(values.Value);
            preference.Children.AddRange(element.Elements().Select(Inflate));
            return preference;
        }

        internal IEnumerable<Preference> All => new[] { this }.Concat(Children.SelectMany(c => c.All));

        internal Preference Find(string key) => All.FirstOrDefault(p => p.Key == key);
    }

    public class PreferenceCategory : Preference
    {
    }

    public class PreferenceScreen : Preference
    {
        public bool RemovePreference(Preference preference) => Children.Remove(preference);
    }

    public class EditTextPreference : Preference
    {
    }

    public class CheckBoxPreference : Preference
    {
    }

    public class ListPreference : Preference
    {
    }

    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => Device.Current.Preferences;

        /// <summary>Writes each default of the xml whose key holds no value yet.</summary>
        public static void SetDefaultValues(Context context, int resId, bool readAgain)
        {
            // readAgain is ignored, so the xml is read on every call, whereas Android with
            // readAgain false skips it once defaults have been set. Existing keys are still left
            // untouched because of the Contains check.
            var preferences = Device.Current.Preferences;
            foreach (var p in Preference.Inflate(Device.Current.Xml("xml", resId).Root).All.Where(p => p.Key != null && p.DefaultValue != null && !preferences.Contains(p.Key)))
            {
                if (p is CheckBoxPreference) preferences.Edit().PutBoolean(p.Key, bool.Parse(p.DefaultValue));
                else preferences.Edit().PutString(p.Key, p.DefaultValue);
            }
            preferences.Edit().Commit();
        }
    }

    public class PreferenceActivity : Activity
    {
        public PreferenceScreen PreferenceScreen { get; private set; }

        public void AddPreferencesFromResource(int preferencesResId)
            => PreferenceScreen = (PreferenceScreen)Preference.Inflate(Device.Current.Xml("xml", preferencesResId).Root);

        public Preference FindPreference(string key) => PreferenceScreen.Find(key);
    }
}

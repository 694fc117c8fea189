// Replaces Util.M4A (the helper library): logging, typed shared preferences, the PDF opener.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Preferences;

namespace Util.M4A.Helper
{
    public class LogHelper
    {
        readonly string _tag;

        public LogHelper(string tag)
        {
            _tag = tag;
        }

        public void Error(string message) => Android.Util.Log.Error(_tag, message);

        public void Error(string message, Exception exception) => Android.Util.Log.Error(_tag, message + ": " + exception);

        public void Fatal(string message) => Android.Util.Log.Wtf(_tag, message);
    }

    /// <summary>The default shared preferences, with the defaults of the preferences xml applied; keys given by string resource id.</summary>
    public class SharedPreferencesHelper<TActivity> where TActivity : Activity
    {
        public SharedPreferencesHelper(int xmlResourceId)
        {
            PreferenceManager.SetDefaultValues(Application.Context, xmlResourceId, false);
        }

        static ISharedPreferences Preferences => PreferenceManager.GetDefaultSharedPreferences(Application.Context);

        static string Key(int keyResourceId) => Application.Context.Resources.GetString(keyResourceId);

        public string GetString(int keyResourceId) => Preferences.GetString(Key(keyResourceId), null);

        public bool GetBoolean(int keyResourceId) => Preferences.GetBoolean(Key(keyResourceId), false);

        public void SetBoolean(int keyResourceId, bool value) => Preferences.Edit().PutBoolean(Key(keyResourceId), value).Commit();

        /// <summary>Opens the settings screen.</summary>
        public bool ShowBy(Activity activity)
        {
            activity.StartActivity(typeof(TActivity));
            return true;
        }
    }

    public static class AssetsHelper
    {
        /// <summary>Copies the asset to path and opens it in a PDF viewer.</summary>
        public static bool OpenPdf(Activity activity, string assetName, string path)
        {
            using (var asset = activity.Assets.Open(assetName))
            using (var file = File.Create(path))
            {
                asset.CopyTo(file);
            }
            var intent = new Intent(Intent.ActionView, null).SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(path)), "application/pdf");
            activity.StartActivity(intent);
            return true;
        }
    }
}

/*
 * Shows the app's settings screen built from the app_settings preference XML, then finds the
 * category whose key is the Emergency string and removes it from the screen, so that category is
 * never offered here.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;

namespace HauRueck.Activities
{
    [Activity(
        Label = "@string/Settings",
        Icon = "@drawable/tools")]
    sealed class AppSettingsActivity : PreferenceActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            AddPreferencesFromResource(Resource.Xml.app_settings);

            var key = Resources.GetString(Resource.String.Emergency);
            var category = (PreferenceCategory)FindPreference(key);

            PreferenceScreen.RemovePreference(category);
        }
    }
}

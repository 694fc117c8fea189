/*
 * Shows one rescue point together with cards for its contacts. Both arrive as serialized strings
 * in the launching intent, keyed by the type names RescuePoint and Contacts. The rescue point's id
 * and description go into a text view, and each contact gets its own ContactFragment in a
 * container layout. Any failure is logged and shown as a short toast instead of ending the
 * activity.
 */
using System;
using System.Linq;

using Android.App;
using Android.Support.V4.App;
using Android.Widget;

using HauRueck.Data;
using HauRueck.Data.Extensions;
using HauRueck.Fragments;

namespace HauRueck.Activities.Emergency
{
    [Activity(
        Label = "@string/Emergency",
        Icon = "@drawable/rescue_point")]
    sealed class DetailedRescuePointInfoActivity : FragmentActivity
    {
        TextView RescuePointIdAndDescriptionTextView { get { return FindViewById<TextView>(Resource.Id.detailedRescuePointInfoRescuePointIdAndDescriptionTextView); } }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.DetailedRescuePointInfoLayout);

                var rescuePoint = RescuePoint.Deserialize(Intent.GetStringExtra(typeof(RescuePoint).Name));
                // A missing contacts extra is treated as an empty array, and each string is
                // deserialized in the order it was sent.
                var contactsArray = (Intent.GetStringArrayExtra(typeof(Contacts).Name) ?? new string[0]).Select(s => Contact.Deserialize(s)).ToArray();

                if (contactsArray.Length == 0)
                {
                    // With no contacts at all, Contact.Default is shown, so the container always
                    // gets at least one fragment.
                    contactsArray = new[] { Contact.Default };
                }

                // All contact fragments go into a single transaction, so they are added together
                // in array order with one commit. A recreated activity gets them back from its saved
                // state, so they are only added on a fresh start.
                if (bundle == null)
                {
                    var tx = SupportFragmentManager.BeginTransaction();
                    foreach (var contact in contactsArray)
                    {
                        tx.Add(Resource.Id.detailedRescuePointInfoContactFragmentContainerLinearLayout, ContactFragment.NewInstance(contact));
                    }

                    tx.Commit();
                }
                RescuePointIdAndDescriptionTextView.Text = rescuePoint.ToFormattedIdDescriptionString();
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);
                Toast.MakeText(this, e.Message, ToastLength.Short).Show();
            }
        }
    }
}

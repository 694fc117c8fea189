/*
 * Shows one contact as a name heading followed by one dial button per phone number. The contact
 * travels as serialized text in the fragment arguments: NewInstance writes it and OnCreateView
 * reads it back. Each button is mapped to its phone in a dictionary, and the shared click handler
 * uses that dictionary to find which number to dial.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using HauRueck.Data;
using HauRueck.Data.Extensions;
using Util.M4A.Diagnostics;

namespace HauRueck.Fragments
{
	internal sealed class ContactFragment : Fragment
	{
		private readonly Dictionary<Button, Phone> _buttonPhoneNumberMappings = new Dictionary<Button, Phone>();
		/// <summary>
		/// Read from the arguments in OnCreateView; the system keeps them when it recreates the
		/// fragment.
		/// </summary>
		private Contact _contact;

		/// <summary>
		/// This factory fills the arguments bundle that OnCreateView needs to rebuild the contact.
		/// </summary>
		public static ContactFragment NewInstance(Contact contact)
		{
			if (contact == null) throw new ArgumentNullException(Member.GetName(() => contact));

			var fragment = new ContactFragment { Arguments = new Bundle() };
			fragment.Arguments.PutString(typeof(Contact).Name, contact.Serialize());

			return fragment;
		}

		/// <summary>
		/// Any failure of the dial attempt is logged and reported with a long toast, so it does not
		/// reach the caller.
		/// </summary>
		private void Dial(Phone phoneNumber)
		{
			try
			{
				phoneNumber.Dial(Activity);
			}
			catch (Exception e)
			{
				AppHelper.Log.Error("Call failed", e);
				Toast.MakeText(Activity, Resource.String.CallFailedText, ToastLength.Long).Show();
			}
		}

		public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

			_contact = Contact.Deserialize(Arguments.GetString(typeof(Contact).Name));
			// A view built again gets new buttons, so the old ones are dropped.
			_buttonPhoneNumberMappings.Clear();
			var rootView = (Android.Widget.LinearLayout)inflater.Inflate(Resource.Layout.ContactFragment, null, false);

			var contactNameTextView = rootView.FindViewById<TextView>(Resource.Id.contactNameTextView);
			contactNameTextView.Text = _contact.Name;

			foreach (var phoneNumber in _contact.Phones)
			{
				var phoneButton =
					new Button(Activity)
					{
						Text = phoneNumber.Number
					};
				// Filled each time the view is built.
				_buttonPhoneNumberMappings.Add(phoneButton, phoneNumber);

				int drawableId;
				// Fixed, Service and TollFree share the fixed-line icon, Mobile gets its own, and
				// Unknown and any other value fall back to the generic phone icon.
				switch (phoneNumber.Connection)
				{
					case PhoneConnectionEnum.Unknown:
						drawableId = Resource.Drawable.Phone;
						break;
					case PhoneConnectionEnum.Fixed:
						drawableId = Resource.Drawable.Fixed;
						break;
					case PhoneConnectionEnum.Mobile:
						drawableId = Resource.Drawable.Mobile;
						break;
					case PhoneConnectionEnum.Service:
						drawableId = Resource.Drawable.Fixed;
						break;
					case PhoneConnectionEnum.TollFree:
						drawableId = Resource.Drawable.Fixed;
						break;
					default:
						drawableId = Resource.Drawable.Phone;
						break;
				}
				// The icon is drawn to the left of the number at its own size.
				phoneButton.SetCompoundDrawablesWithIntrinsicBounds(drawableId, 0, 0, 0);

				phoneButton.Click +=
					(sender, e) =>
					{
						// The sender is the clicked button, which the dictionary maps back to its
						// phone.
						Dial(_buttonPhoneNumberMappings[(Button)sender]);
					};

				rootView.AddView(phoneButton);
			}

			return rootView;
		}
	}
}

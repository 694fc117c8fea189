using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Net;

namespace HauRueck.Data.Extensions
{
  // Name space needs to divided into multiple files
  // ReSharper disable CheckNamespace
  internal static class PhoneExtensions
  {
    // ReSharper restore CheckNamespace
    private static Resources Res
    { 
      get { return Application.Context.Resources; }
    }

    /// <summary>
    /// Opens the phone client with the specified phone number.
    /// </summary>
    /// <param name="phoneNumber">Phone number to call.</param>
    /// <param name="callingActivity">The calling activity.</param>
    public static void Dial(this Phone phoneNumber, Activity callingActivity)
    {
      // ActionDial opens the dialer with the number; the user places the call there.
      Uri phoneUri = Uri.Parse("tel:" + phoneNumber.NumberWithDigitsOnly);
      Intent dialIntent = new Intent(Intent.ActionDial, phoneUri);
      callingActivity.StartActivity(dialIntent);
    }
  }
}

/*
 * Holds app-wide static state: the settings, logger, current order positions and selected working
 * area. It also reads package version, connectivity and GPS state from Application.Context.
 * OrderPositions starts empty and is only ever replaced as a whole array. The selected working
 * area filters the results of GetOrderPositionsOfSelectedWorkingArea and
 * GetRescuePointsOfSelectedWorkingArea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Locations;
using Android.Media;
using Android.Net;
using HauRueck.Data;
using HauRueck.Properties;
using Util.M4A.Helper;

namespace HauRueck
{
  internal static class AppHelper
  {
    public static readonly AppSettings Settings = new AppSettings();
    /// <summary>
    /// Reads the app name from resources during static initialization, so Application.Context must
    /// be available when AppHelper is first touched.
    /// </summary>
    public static readonly LogHelper Log = new LogHelper(ApplicationName);

    static AppHelper()
    {
      // Starts as an empty array, so readers get no null before the first SetOrderPositions call.
      OrderPositions = new WoodLoggerOrderPosition[0];
    }

    public static string ApplicationName
    {
      get { return Application.Context.Resources.GetString(Resource.String.app_name); }
    }

    public static int VersionCode
    {
      get
      {
        try
        {
          var appContext = Application.Context;
          // Flags 0 requests no optional package details; VersionCode is filled regardless.
          var info = appContext.PackageManager.GetPackageInfo(appContext.PackageName, 0); // flags: 0!
          return info.VersionCode;
        }
        catch (Exception)
        {
          Log.Error("Couldn't read VersionCode.");
          // Failure yields 0 here, while VersionName yields null.
          return 0;
        }
      }
    }

    public static string VersionName
    {
      get
      {
        try
        {
          var appContext = Application.Context;
          var info = appContext.PackageManager.GetPackageInfo(appContext.PackageName, 0); // flags: 0!
          return info.VersionName;
        }
        catch (Exception)
        {
          Log.Error("Couldn't read VersionName.");
          return null;
        }
      }
    }

    public static bool IsOnline
    {
      get
      {
        bool result = false;

        var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Activity.ConnectivityService);
        if (connectivityManager != null)
        {
          var networkInfo = connectivityManager.ActiveNetworkInfo;
          // A connection still being established also counts as online.
          result = networkInfo != null && networkInfo.IsConnectedOrConnecting;
        }

        return result;
      }
    }

    public static bool IsGpsActivated
    {
      get
      {
        bool result = false;

        var locationManager = (LocationManager)Application.Context.GetSystemService(Activity.LocationService);
        if (locationManager != null)
        {
          result = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
        }

        return result;
      }
    }

    public static WoodLoggerOrderPosition[] OrderPositions { get; private set; }

    public static WorkingArea SelectedWorkingArea { get; set; }

    public static void SetOrderPositions(params WoodLoggerOrderPosition[] orderPositions)
    {
      OrderPositions = orderPositions;
    }

    public static void RemoveOrderPositions(params WoodLoggerOrderPosition[] orderPositions)
    {
      var orderPositionList = OrderPositions.ToList();
      // List.Remove drops the first equal entry per argument and ignores ones not present; a new
      // array then replaces the old one.
      foreach (WoodLoggerOrderPosition orderPosition in orderPositions) { orderPositionList.Remove(orderPosition); }
      SetOrderPositions(orderPositionList.ToArray());
    }

    public static WoodLoggerOrderPosition[] GetOrderPositionsOfSelectedWorkingArea()
    {
      // No selection means no filter: the whole current array is returned as is.
      if (SelectedWorkingArea == null) { return OrderPositions; }
      return OrderPositions.Where(op => op.WorkingArea.Equals(SelectedWorkingArea)).ToArray();
    }

    public static RescuePoint[] GetRescuePointsOfSelectedWorkingArea()
    {
      // Duplicates shared by several order positions are removed first; the stable second OrderBy
      // then sorts by District, then Number.
      return GetOrderPositionsOfSelectedWorkingArea().Select(op => op.RescuePoint).Distinct().OrderBy(rp => rp.Number).OrderBy(rp => rp.District).ToArray();
    }

    public static void TryPlayNotificationSoundOnGpsFix()
    {
      // Does nothing when the setting is off, and stays silent if no ringtone can be obtained.
      if (Settings.PlaySoundOnGpsFix)
      {
        Android.Net.Uri notificationUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
        var ringtone = RingtoneManager.GetRingtone(Application.Context, notificationUri);
        if (ringtone != null) { ringtone.Play(); }
      }
    }
  }
}

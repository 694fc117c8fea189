/*
 * Shows the selected working area's cut pieces and rescue points that have valid geo coordinates
 * as markers on an OpenLayers page inside a WebView. OnCreate prepares the image and API files,
 * then loads both entity sets into fields. It registers script listeners for the first GPS fix and
 * for marker clicks. Finally it fills an html template from the assets and loads it. A cut piece
 * click looks the piece up by Guid, flips and saves its fetch state, and shows a toast. A wake
 * lock is held from resume until the back press.
 */
namespace HauRueck.Activities.Work
{
  using System;
  using System.IO;
  using System.Linq;
  using Environment = System.Environment;

  using Android.App;
  using Android.OS;
  using Android.Support.V4.App;
  using Android.Webkit;
  using Android.Widget;

  using HauRueck.Data;
  using HauRueck.Data.Extensions;

  using Util.M4A.Geodetic;
  using Util.M4A.Web;
  using Util.M4A.Web.JavascriptBuilder;
  using Util.M4A.Web.JavascriptBuilder.Locations;

  /// <summary>
  /// Displays an OpenLayers map showing all cut pieces
  /// based on their fetch status, and the rescue points.
  /// </summary>
  [Activity]
  internal sealed class FetchWoodMapActivity : FragmentActivity
  {
    #region Fields

    private WebView _mapWebView;
    private PowerManager.WakeLock _wakeLock;

    /// <summary>
    /// Kept as fields because the page's click callbacks look up the clicked entry by Guid or Id in
    /// these arrays.
    /// </summary>
    private WoodLoggerCutPiece[] _cutPieces;
    private RescuePoint[] _rescuePoints;

    #endregion

    #region Base Methods

    protected override void OnCreate(Bundle bundle)
    {
      try
      {
        base.OnCreate(bundle);
  
        this.SetContentView(Resource.Layout.FetchWoodMapActivity);

        var settings = AppHelper.Settings;

        // The configured images and the OpenLayers API archive are set up under the temp and API
        // paths before BuildHtml writes those paths into the page.
        var map = new OpenLayers(this.Assets, settings.PathToTempDir);        
        map.InitImage(settings.RescuePointImageFileName);
        map.InitImage(settings.LocationPinImageFileName);
        map.InitImage(settings.TargetImageFileName);
        map.InitImage(settings.FetchedCutPieceImageFileName);
        map.InitImage(settings.UnfetchedCutPieceImageFileName);
        map.InitApi(settings.OpenLayersDirectoryName + ".zip", settings.PathToOpenLayersDir);

        // Load required cutpieces from current workingarea and that have valid geo coordinates
        _cutPieces = AppHelper
                      .GetOrderPositionsOfSelectedWorkingArea()
                      .SelectMany(op => op.WoodLoggerCutPieces)
                      .Where(cp => cp.HasValidGeoCoordinates)
                      .ToArray();

        // Load required rescue points from current workingarea and that have valid geo coordinates.
        _rescuePoints = AppHelper
                          .GetRescuePointsOfSelectedWorkingArea()
                          .Where(rp => rp.HasValidGeoCoordinates)
                          .ToArray();

        var powerManager = (PowerManager)this.GetSystemService(FragmentActivity.PowerService);
        // The lock is taken in OnResume and released on back press, keeping the screen on while
        // the map is used outdoors. It is not reference-counted, so one release frees it however
        // often the activity was resumed.
        _wakeLock = powerManager.NewWakeLock(WakeLockFlags.ScreenDim, typeof(FetchWoodMapActivity).Name);
        _wakeLock.SetReferenceCounted(false);

        // Add one notification listener for each notification type
        Action<string> gpsOnSuccess = notUsed => 
          {
            // Called on the first GPS fix; the string argument is ignored.
            AppHelper.TryPlayNotificationSoundOnGpsFix();
            Toast.MakeText(this, Resource.String.current_location_aquired, ToastLength.Short).Show();
          };
        Action<string> onCutPieceClick = guid => 
          {
            // Single expects exactly one loaded cut piece with this Guid.
            var cutPiece = _cutPieces.Single(cp => cp.Guid == guid);

            cutPiece.IsFetched = !cutPiece.IsFetched;
            cutPiece.OwnerOrderPosition.Save();

            // The toast says modified when the piece is now fetched and reset when it is not. It
            // then lists lumber, number, grade and amount, length and diameter.
            var resourceId = cutPiece.IsFetched ? Resource.String.modified : Resource.String.reset;
            var msg = this.Resources.GetString(resourceId) + Environment.NewLine + Environment.NewLine
                    + cutPiece.OwnerOrderPosition.Lumber + Environment.NewLine
                    + cutPiece.Number + Environment.NewLine
                    + cutPiece.GoodsGrade + Environment.NewLine
                    + cutPiece.ToFormattedAmountLengthDiameterString();
            Toast.MakeText(this, msg, ToastLength.Long).Show();
          };
        Action<string> onRescuePointClick = id => 
          {
            var rescuePoint = _rescuePoints.Single(rp => rp.Id == id);
            var msg = rescuePoint.ToFormattedIdDescriptionString();
            Toast.MakeText(this, msg, ToastLength.Long).Show();
          };

        _mapWebView = this.FindViewById<WebView>(Resource.Id.webview);
        _mapWebView.Settings.JavaScriptEnabled = true;
        _mapWebView.Settings.JavaScriptCanOpenWindowsAutomatically = true; // Is required for location to work!
        // The page's script calls these three listeners by the names given here. Each one wraps
        // one of the callbacks above.
        _mapWebView.AddJavascriptInterface(new JavascriptNotificationListener(gpsOnSuccess), "FirstGpsFix");
        _mapWebView.AddJavascriptInterface(new JavascriptNotificationListener(onCutPieceClick), "CutPieceClick");
        _mapWebView.AddJavascriptInterface(new JavascriptNotificationListener(onRescuePointClick), "RescuePointClick");
        _mapWebView.SetWebChromeClient(new GeoWebChromeClient());

        // Clearing the cache, disk files included, before loading keeps the page from using
        // earlier copies of its files.
        _mapWebView.ClearCache(true);

        // Populate the html and display the map
        var html = this.BuildHtml();
        // The html is passed as data with a base URL, and the history URL is left null.
        _mapWebView.LoadDataWithBaseURL("notreal/", html, "text/html", "utf-8", null /* History URL */);
      }
      catch (Exception ex)
      {
        AppHelper.Log.Fatal(ex.Message);
        AppHelper.Log.Fatal(ex.StackTrace);
        Toast.MakeText(this, ex.Message, ToastLength.Short).Show();
        // On any setup failure the error is logged and the activity closes.
        this.Finish();
      }
    }

    protected override void OnResume()
    {
      base.OnResume(); 
      // The lock is not reference-counted, so acquiring on every resume still leaves a single
      // hold.
      _wakeLock.Acquire();
    }

    public override void OnBackPressed()
    {
      try
      {
        // Loading an empty URL replaces the page. A failure here is only logged, so the wake lock
        // is still released and back navigation proceeds.
        _mapWebView.LoadUrl(string.Empty);
      }
      catch (Exception ex)
      {
        AppHelper.Log.Error(ex.Message);
      }

      // Release frees the lock taken in OnResume.
      _wakeLock.Release();

      base.OnBackPressed();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Gets the html javascript built OpenLayers representation.
    /// </summary>
    /// <returns>The html OpenLayers representation.</returns>
    private string BuildHtml()
    {
      // Cut pieces are split by fetch state once, when the page is built, so each marker's image
      // shows the state at that time.
      WoodLoggerCutPiece[] fetchedArray = _cutPieces.Where(cp => cp.IsFetched).ToArray();
      WoodLoggerCutPiece[] unfetchedArray = _cutPieces.Where(cp => !cp.IsFetched).ToArray();

      using (var reader = new StreamReader(this.Assets.Open(AppHelper.Settings.OpenLayersGeoLocationMapFileName)))
      {
        // Each [[...]] placeholder in the asset template is replaced by a file path or a
        // comma-separated list. A group's locations and its ids or guids come from the same array.
        string map = reader.ReadToEnd()
                           // Replace ressource file names and path-to-api by dynamically generated references
                           .Replace("[[PATH_TO_API]]", AppHelper.Settings.PathToOpenLayersDir)
                           .Replace("[[ME_IMAGE]]", AppHelper.Settings.PathToLocationPinImageFile)
                           .Replace("[[TA_IMAGE]]", AppHelper.Settings.PathToTargetImageFile)
                           .Replace("[[RP_IMAGE]]", AppHelper.Settings.PathToRescuePointImageFile)
                           .Replace("[[RP_LOCATIONS]]", OpenLayersLocation.CreateCommaSeparatedList(_rescuePoints))
                           .Replace("[[RP_IDS]]", OpenLayersLocation.CreateCommaSeparatedList(_rescuePoints.Select(rp => rp.Id)))
                           .Replace("[[CP_FETCHED_IMAGE]]", AppHelper.Settings.PathToFetchedCutPieceImageFile)
                           .Replace("[[CP_FETCHED_LOCATIONS]]", OpenLayersLocation.CreateCommaSeparatedList(fetchedArray))
                           .Replace("[[CP_FETCHED_GUIDS]]", OpenLayersLocation.CreateCommaSeparatedList(fetchedArray.Select(cp => cp.Guid)))
                           .Replace("[[CP_UNFETCHED_IMAGE]]", AppHelper.Settings.PathToUnfetchedCutPieceImageFile)
                           .Replace("[[CP_UNFETCHED_LOCATIONS]]", OpenLayersLocation.CreateCommaSeparatedList(unfetchedArray))
                           .Replace("[[CP_UNFETCHED_GUIDS]]", OpenLayersLocation.CreateCommaSeparatedList(unfetchedArray.Select(cp => cp.Guid)));      

        // The using block disposes the reader, and with it the asset stream, when the method
        // returns.
        return map;
      }
    }

    #endregion
  }
}

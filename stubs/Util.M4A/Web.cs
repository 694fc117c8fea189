// Replaces Util.M4A (the helper library): the OpenLayers map helpers for a WebView.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using Android.Content.Res;
using Android.Webkit;
using Util.M4A.Geodetic;

namespace Util.M4A.Web
{
    /// <summary>Prepares the files the map page loads: images and the OpenLayers API, from the assets.</summary>
    public class OpenLayers
    {
        readonly AssetManager _assets;
        readonly string _tempDir;

        public OpenLayers(AssetManager assets, string tempDir)
        {
            _assets = assets;
            _tempDir = tempDir;
        }

        public void InitImage(string imageName)
        {
            using (var asset = _assets.Open(imageName))
            using (var file = File.Create(Path.Combine(_tempDir, imageName)))
            {
                asset.CopyTo(file);
            }
        }

        public void InitApi(string zipAssetName, string dir)
        {
            using (var asset = _assets.Open(zipAssetName))
            using (var zip = new ZipArchive(asset))
            {
                zip.ExtractToDirectory(dir, true);
            }
        }
    }

    /// <summary>Handed to the page; the page calls Notify with a string.</summary>
    public class JavascriptNotificationListener : Java.Lang.Object
    {
        readonly Action<string> _action;

        public JavascriptNotificationListener(Action<string> action)
        {
            _action = action;
        }

        [JavascriptInterface]
        public void Notify(string value) => _action(value);
    }

    /// <summary>Grants the page's request for the position.</summary>
    public class GeoWebChromeClient : WebChromeClient
    {
        public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback) => callback.Invoke(origin, true, false);
    }
}

namespace Util.M4A.Web.JavascriptBuilder.Locations
{
    /// <summary>JavaScript list items for the map template.</summary>
    public static class OpenLayersLocation
    {
        /// <summary>[lon, lat] pairs.</summary>
        public static string CreateCommaSeparatedList(IEnumerable<IGeodetic> locations)
            => string.Join(", ", locations.Select(l => string.Format(CultureInfo.InvariantCulture, "[{0}, {1}]", l.Long, l.Lat)));

        /// <summary>Quoted strings.</summary>
        public static string CreateCommaSeparatedList(IEnumerable<string> values) => string.Join(", ", values.Select(v => JsonSerializer.Serialize(v)));
    }
}

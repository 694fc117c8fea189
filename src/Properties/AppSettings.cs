/*
 * Exposes the app's preferences, read through the inherited helper by string-resource keys, plus
 * fixed file and directory names. Numeric and enum settings are parsed from stored strings with
 * fallbacks, and HasValidEmailPop3Settings combines the POP3 values into one check. The path
 * properties build on each other: PathToHauRueckDir joins the external storage root with the app
 * folder, and every other path is combined from it.
 */
using System;
using System.IO;
using Android.Content;
using Android.OS;
using HauRueck.Activities;
using OpenPop.Pop3;
using Util.M4A.Helper;

namespace HauRueck.Properties
{
    internal sealed class AppSettings : SharedPreferencesHelper<AppSettingsActivity>
    {
        #region public

        #region methods

        public AppSettings()
            : base(Resource.Xml.app_settings)
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// This is the only setting with a setter here; all the others are read-only in this class.
        /// </summary>
        public bool IsLicenseAccepted
        {
            get { return GetBoolean(Resource.String.prefs_license_accepted_key); }
            set { SetBoolean(Resource.String.prefs_license_accepted_key, value); }
        }

        public string Pop3Server
        {
            get { return GetString(Resource.String.prefs_pop3_server_key); }
        }

        public int Pop3Port
        {
            get
            {
                int port;
                // A null, empty or non-numeric value gives 0, which HasValidEmailPop3Settings
                // rejects; for example "110" gives 110 and "abc" gives 0.
                if (!int.TryParse(GetString(Resource.String.prefs_pop3_port_key), out port))
                {
                    port = 0;
                }
                return port;
            }
        }

        public bool Pop3UsesSsl
        {
            get { return GetBoolean(Resource.String.prefs_pop3_uses_ssl_key); }
        }

        public string Pop3UserName
        {
            get { return GetString(Resource.String.prefs_pop3_user_name_key); }
        }

        public string Pop3Password
        {
            get { return GetString(Resource.String.prefs_pop3_password_key); }
        }

        public AuthenticationMethod Pop3AuthenticationMethod
        {
            get
            {
                AuthenticationMethod authenticationMethod;
                // A null or unrecognized name falls back to Auto, so a missing preference still
                // yields a method.
                if (!Enum.TryParse(GetString(Resource.String.prefs_pop3_authentication_method_option_key),
                    out authenticationMethod))
                {
                    authenticationMethod = AuthenticationMethod.Auto;
                }
                return authenticationMethod;
            }
        }

        public int Pop3ReceiveTimeout
        {
            get
            {
                int timeout;
                // Same fallback as the port: any text TryParse rejects becomes 0.
                if (!int.TryParse(GetString(Resource.String.prefs_pop3_receive_timeout_key), out timeout))
                {
                    timeout = 0;
                }
                return timeout;
            }
        }

        public int Pop3SendTimeout
        {
            get
            {
                int timeout;
                // Parsed like the receive timeout; unparsable text gives 0.
                if (!int.TryParse(GetString(Resource.String.prefs_pop3_send_timeout_key), out timeout))
                {
                    timeout = 0;
                }
                return timeout;
            }
        }

        public int GpsAccuracyTolerance
        {
            get
            {
                // Uses int.Parse with no fallback, so a null or non-numeric stored value throws
                // instead of returning a default.
                return int.Parse(GetString(Resource.String.prefs_gps_accuracy_tolerance_option_key));
            }
        }

        public string AppDirectoryName
        {
            // Fixed name of the app folder under the storage root; every dependent path below
            // includes it.
            get { return "HauRueck"; }
        }

        public bool HasValidEmailPop3Settings
        {
            get
            {
                // Requires a non-blank server, user name and password and a port above 0; a port
                // of "-1" parses but still fails, as does unparsable text turned into 0. SSL,
                // authentication method and timeouts are not checked.
                return !string.IsNullOrWhiteSpace(Pop3Server) &&
                       Pop3Port > 0 &&
                       !string.IsNullOrWhiteSpace(Pop3UserName) &&
                       !string.IsNullOrWhiteSpace(Pop3Password);
            }
        }

        /// <summary>
        /// Every path below starts from this external storage root.
        /// </summary>
        public string PathToFiles { get { return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath; } }

        public string DataDirectoryName { get { return "Data"; } }

        public string TempDirectoryName { get { return "Temp"; } }

        public string OpenLayersDirectoryName { get { return "OpenLayers_Reduced"; } }

        public string OpenLayersGeoLocationMapFileName { get { return "OpenLayersGeoLocationMap.html"; } }

        public string LocationPinImageFileName { get { return "location_pin.png"; } }

        public string RescuePointImageFileName { get { return "rescue_point_framed.png"; } }

        public string ManualFileName { get { return "HauRueck-App-DE.pdf"; } }

        public string FetchedCutPieceImageFileName { get { return "Button-Circular-Green.png"; } }

        public string UnfetchedCutPieceImageFileName { get { return "Sign-Red.png"; } }

        public string TargetImageFileName { get { return "Target1.png"; } }

        public string AttachmentFileName { get { return "HMM2HRA.zip"; } }

        public bool PlaySoundOnGpsFix
        {
            get { return GetBoolean(Resource.String.prefs_play_sound_on_gps_fix_key); }
        }

        #region dependent properties

        /// <summary>
        /// With a root of R this gives R/HauRueck, and PathToDataDir gives R/HauRueck/Data.
        /// </summary>
        public string PathToHauRueckDir { get { return Path.Combine(PathToFiles, AppDirectoryName); } }

        public string PathToDataDir { get { return Path.Combine(PathToHauRueckDir, DataDirectoryName); } }

        public string PathToTempDir { get { return Path.Combine(PathToHauRueckDir, TempDirectoryName); } }

        public string PathToOpenLayersDir
        {
            // Placed under the Temp directory, not directly under the app folder, e.g.
            // R/HauRueck/Temp/OpenLayers_Reduced; the image and manual paths below follow the same
            // pattern.
            get { return Path.Combine(PathToHauRueckDir, TempDirectoryName, OpenLayersDirectoryName); }
        }

        public string PathToRescuePointImageFile
        {
            get { return Path.Combine(PathToHauRueckDir, TempDirectoryName, RescuePointImageFileName); }
        }

        public string PathToLocationPinImageFile
        {
            get { return Path.Combine(PathToHauRueckDir, TempDirectoryName, LocationPinImageFileName); }
        }

        public string PathToTargetImageFile
        {
            get { return Path.Combine(PathToHauRueckDir, TempDirectoryName, TargetImageFileName); }
        }

        public string PathToManualFile
        {
            get { return Path.Combine(PathToHauRueckDir, TempDirectoryName, ManualFileName); }
        }

        public string PathToFetchedCutPieceImageFile
        {
            get { return Path.Combine(PathToHauRueckDir, TempDirectoryName, FetchedCutPieceImageFileName); }
        }

        public string PathToUnfetchedCutPieceImageFile
        {
            get { return Path.Combine(PathToHauRueckDir, TempDirectoryName, UnfetchedCutPieceImageFileName); }
        }

        #endregion

        #endregion

        #endregion
    }
}

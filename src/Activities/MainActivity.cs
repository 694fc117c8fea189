/*
 * Runs the launcher screen, which keeps the shared order-position list in AppHelper filled and
 * lets the user pick a working area. Each OnResume checks the license, prepares the data and temp
 * directories, and reloads order positions from the XML files in the data directory through
 * LoadOrderPositionsTask. The retrieve button chains a mail connection, FindEmailsTask and
 * DownloadEmailsTask, merges the downloaded positions, saves them as files, and then reloads from
 * disk. The button is made unclickable while a retrieval runs, and every exit path of that chain
 * makes it clickable again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

using HauRueck.Activities.Work;
using HauRueck.Adapters;
using HauRueck.Data;
using HauRueck.Dialogs;
using HauRueck.Extensions;
using HauRueck.Models;
using HauRueck.Tasks;

using Util.M4A.AndroidFS.FilenameFilters;
using Util.M4A.Extensions;
using Util.M4A.Helper;
using Util.M4A.Pools;

namespace HauRueck.Activities
{
    [Activity(
        MainLauncher = true,
        ScreenOrientation = ScreenOrientation.Portrait)]
    sealed class MainActivity : FragmentActivity
    {
        Button RetrieveOrderPositionsButton { get { return FindViewById<Button>(Resource.Id.mainRetrieveOrderPositionsButton); } }
        LinearLayout ControlLinearLayout { get { return FindViewById<LinearLayout>(Resource.Id.mainControlLinearLayout); } }
        Spinner WorkingAreaSpinner { get { return FindViewById<Spinner>(Resource.Id.mainWorkingAreaSpinner); } }
        Button FetchWoodButton { get { return FindViewById<Button>(Resource.Id.mainFetchWoodButton); } }
        TextView ErrorTextView { get { return FindViewById<TextView>(Resource.Id.mainErrorTextView); } }

        /// <summary>
        /// Rebuilds the working-area spinner from AppHelper.OrderPositions. The controls are shown
        /// only while at least one position exists and are hidden completely (Gone) otherwise.
        /// </summary>
        void UpdateGui()
        {
            var adapter = (WorkingAreaSelectionAdapter)WorkingAreaSpinner.Adapter;
            adapter.Clear();

            var hasElements = AppHelper.OrderPositions.Any();
            if (hasElements)
            {
                adapter.Fill();

                ControlLinearLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                ControlLinearLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// A resource id of 0 means "no error": the text is cleared and the view hidden. Any other
        /// id is looked up and shown.
        /// </summary>
        void UpdateErrorTextView(int errorTextResourceId = 0)
        {
            if (errorTextResourceId == 0)
            {
                ErrorTextView.Text = string.Empty;
                ErrorTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                ErrorTextView.Text = Resources.GetString(errorTextResourceId);
                ErrorTextView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Empties the shared order positions and refreshes the screen before throwing, so the UI
        /// already shows the error and an empty list when the exception propagates.
        /// </summary>
        void ThrowError(int errorTextResourceId)
        {
            AppHelper.SetOrderPositions(new WoodLoggerOrderPosition[0]);
            UpdateGui();
            UpdateErrorTextView(errorTextResourceId);

            var exceptionText = Resources.GetString(errorTextResourceId);

            throw new Exception(exceptionText);
        }

        /// <summary>
        /// Loads every *.xml file in the data directory on a background task. The work is handed to
        /// DoMaxPool.Default keyed by LoadOrderPositionsTask with a limit of 1.
        /// </summary>
        void LoadOnceOrderPositionsAsync()
        {
            Action act = () =>
                {
                    var dataDirFiles = new Java.IO.File(AppHelper.Settings.PathToDataDir).ListFiles(RegexFilenameFilter.EndsWithXml);

                    var loadOrderPositionsTask = new LoadOrderPositionsTask(this);
                    loadOrderPositionsTask.PostExecuted += (sender, args) =>
                        {
                            try
                            {
                                // Sorts positions by retrieval time before they become the shared
                                // list, so the spinner is filled in that order.
                                var result = loadOrderPositionsTask.GetResult().OrderBy(op => op.DateTimeRetrieved).ToArray();
                                AppHelper.SetOrderPositions(result);
                                UpdateGui();

                                // Fewer positions than files means some files could not be turned
                                // into positions. For example, 10 files with 8 results show a
                                // warning with 10 and a mismatch of 2. A non-cancelable dialog
                                // makes the user acknowledge it.
                                if (result.Length < dataDirFiles.Length)
                                {
                                    var mismatch = dataDirFiles.Length - result.Length;
                                    var errorMsg = Resources.GetString(Resource.String.DataDirFilesCountMismatchModel, dataDirFiles.Length, mismatch);

                                    new AlertDialog.Builder(this)
                                        .SetIcon(Resource.Drawable.Danger128)
                                        .SetTitle(Resources.GetString(Resource.String.Warning))
                                        .SetView(new TextView(this) { Text = errorMsg })
                                        .SetNegativeButton(Resource.String.TakeNote, (s, ea) => { })
                                        .SetCancelable(false)
                                        .Create()
                                        .Show();
                                }

                                // A non-empty result clears any earlier error and reports the
                                // update. An empty result falls through to the NoDataAvailable
                                // message.
                                if (result.Any())
                                {
                                    UpdateErrorTextView(0);
                                    Toast.MakeText(this, Resource.String.DataUpdatedText, ToastLength.Long).Show();
                                    return;
                                }

                                UpdateErrorTextView(Resource.String.NoDataAvailable);
                            }
                            catch (Exception e)
                            {
                                AppHelper.Log.Error(e.Message);
                                this.ShowDangerDialog(Resource.String.Error, e.Message);
                            }
                            finally
                            {
                                // Runs after success, failure or an early return, so a retrieval
                                // that ends in a reload always leaves the button clickable.
                                RetrieveOrderPositionsButton.Clickable = true;
                            }
                        };
                    loadOrderPositionsTask.Execute(dataDirFiles);
                };

            DoMaxPool.Default.Do<LoadOrderPositionsTask>(act, 1);
        }

        /// <summary>
        /// Creates the app, data and temp directories in that order, each only if it is missing,
        /// using Mkdir (single level). The work goes through DoMaxPool keyed by MainActivity with a
        /// limit of 1.
        /// </summary>
        void InitSdCardOnce()
        {
            Action act = () =>
            {
                var hauRueckFile = new Java.IO.File(AppHelper.Settings.PathToHauRueckDir);
                if (!hauRueckFile.Exists()) { hauRueckFile.Mkdir(); }

                var dataFile = new Java.IO.File(AppHelper.Settings.PathToDataDir);
                if (!dataFile.Exists()) { dataFile.Mkdir(); }

                var tempFile = new Java.IO.File(AppHelper.Settings.PathToTempDir);
                if (!tempFile.Exists()) { tempFile.Mkdir(); }

                var files = tempFile.ListFiles();
                // Each entry in the temp directory is deleted separately, so one failure is only
                // logged and does not stop the rest from being removed.
                foreach (var file in files)
                {
                    try
                    {
                        file.DeleteRecursive();
                    }
                    catch (Exception e)
                    {
                        AppHelper.Log.Error(e.Message);
                    }
                }
            };

            DoMaxPool.Default.Do<MainActivity>(act, 1);
        }

        /// <summary>
        /// Connect and Authenticate run directly in this method before any task starts. Their
        /// exceptions land in the outer catch, which makes the button clickable again and shows a
        /// toast.
        /// </summary>
        void RetrieveOrderPositionsAsync()
        {
            try
            {
                RetrieveOrderPositionsButton.Clickable = false;

                if (!AppHelper.Settings.HasValidEmailPop3Settings)
                {
                    Toast.MakeText(this, Resource.String.MissingEmailPop3Settings, ToastLength.Long).Show();
                    // Without valid POP3 settings nothing is fetched; the settings screen is
                    // opened instead and the button is released.
                    AppHelper.Settings.ShowBy(this);

                    RetrieveOrderPositionsButton.Clickable = true;
                    return;
                }

                var email = new EmailRetriever();
                email.Connect();
                email.Authenticate();

                var findEmailsTask = new FindEmailsTask(this, email);
                findEmailsTask.PostExecuted += (sender, args) =>
                    {
                        try
                        {
                            var downloadEmailsTask = new DownloadEmailsTask(this, email);
                            downloadEmailsTask.PostExecuted += (c, o) =>
                                {
                                    try
                                    {
                                        var hasChanges = false;
                                        // Works on a copy of the shared list that is used only for
                                        // duplicate detection. The shared list itself changes only
                                        // through the later reload.
                                        var orderPositions = new List<WoodLoggerOrderPosition>(AppHelper.OrderPositions);
                                        var dublicates = new List<WoodLoggerOrderPosition>();

                                        var emailsResult = downloadEmailsTask.GetResult();
                                        foreach (var emailResult in emailsResult)
                                        {
                                            foreach (var orderPosition in emailResult.OrderPositions)
                                            {
                                                // A position with the same FullXmlFileName is
                                                // treated as the same order. Removing the old entry
                                                // before adding the new one keeps at most one entry
                                                // per name, which SingleOrDefault relies on.
                                                var dublicate = orderPositions.SingleOrDefault(op => op.FullXmlFileName == orderPosition.FullXmlFileName);
                                                if (dublicate != null)
                                                {
                                                    // An existing position that already has a fetched
                                                    // cut piece is not overwritten. The download is set
                                                    // aside in the duplicates list for the user to
                                                    // decide, and nothing is saved.
                                                    var containsPiece = dublicate.WoodLoggerCutPieces.Any(cp => cp.IsFetched);
                                                    if (containsPiece)
                                                    {
                                                        var otherDuplicate = dublicates.SingleOrDefault(op => op.FullXmlFileName == orderPosition.FullXmlFileName);
                                                        if (otherDuplicate != null)
                                                        {
                                                            // When the same file name arrives again within this
                                                            // retrieval, only the most recently downloaded copy
                                                            // stays in the duplicates list.
                                                            dublicates.Remove(otherDuplicate);
                                                        }

                                                        dublicates.Add(orderPosition);
                                                        continue;
                                                    }

                                                    // An existing position without fetched pieces is
                                                    // simply replaced: the new one is saved, and
                                                    // hasChanges triggers a reload later.
                                                    orderPositions.Remove(dublicate);
                                                }

                                                orderPosition.Save();
                                                hasChanges = true;
                                                orderPositions.Add(orderPosition);
                                            }

                                            // The mail is deleted once all its positions are
                                            // handled, including when some of them went to the
                                            // duplicates list.
                                            email.Delete(emailResult.MessageNumber);
                                        }

                                        // Compares the server's message count with the number of
                                        // downloaded results. For example, 5 messages and 3
                                        // results give 2, which raises the MissingDataDirFiles
                                        // warning.
                                        var missingMessageCount = email.MessageCount - emailsResult.Length;
                                        if (missingMessageCount > 0)
                                        {
                                            this.ShowDangerDialog(Resource.String.Warning, Resource.String.MissingDataDirFiles);
                                        }

                                        email.Disconnect();
                                        email = null;

                                        // With no downloaded mails there is nothing to merge, so
                                        // the chain stops here after releasing the button.
                                        if (!emailsResult.Any())
                                        {
                                            Toast.MakeText(this, Resource.String.NoEmailsFound, ToastLength.Long).Show();
                                            RetrieveOrderPositionsButton.Clickable = true;
                                            return;
                                        }

                                        // Reloads from disk when something was saved or when the
                                        // caller asks for it, and otherwise only releases the
                                        // button. On the reload path the button is released by the
                                        // load's finally block instead.
                                        Action<bool> callback = (reload) =>
                                            {
                                                if (hasChanges || reload)
                                                {
                                                    // The LoadOrderPositionsTask entry in DoMaxPool is
                                                    // released before the new load is started under the
                                                    // limit of 1 given at its Do call.
                                                    DoMaxPool.Default.Release<LoadOrderPositionsTask>();
                                                    LoadOnceOrderPositionsAsync();
                                                    return;
                                                }

                                                RetrieveOrderPositionsButton.Clickable = true;
                                            };

                                        if (dublicates.Any())
                                        {
                                            // Duplicates are resolved in a dialog that later calls
                                            // the callback with its own reload flag. Without
                                            // duplicates, the callback runs at once with reload
                                            // equal to hasChanges.
                                            new DublicateOrderPositionsDialog(dublicates, callback).Show(SupportFragmentManager, typeof(DublicateOrderPositionsDialog).Name);
                                        }
                                        else
                                        {
                                            callback(hasChanges);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        RetrieveOrderPositionsButton.Clickable = true;
                                        Toast.MakeText(this, e.Message, ToastLength.Long).Show();
                                    }
                                };
                            // Passes the result of the finished find task to the download, so the
                            // download starts only after the search has completed.
                            downloadEmailsTask.Execute(findEmailsTask.GetResult());
                        }
                        catch (Exception exc)
                        {
                            RetrieveOrderPositionsButton.Clickable = true;
                            Toast.MakeText(this, exc.Message, ToastLength.Long).Show();
                        }
                    };
                findEmailsTask.Execute();
            }
            catch (Exception e)
            {
                RetrieveOrderPositionsButton.Clickable = true;
                Toast.MakeText(this, e.Message, ToastLength.Long).Show();
            }
        }

        void WorkingAreaSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var adapter = WorkingAreaSpinner.Adapter as WorkingAreaSelectionAdapter;
            if (adapter != null)
            {
                // Position 0 of the spinner stands for "no working area" and clears the selection.
                // Every other position selects the adapter's item at that position.
                AppHelper.SelectedWorkingArea = e.Position > 0 ? adapter.GetItem(e.Position) : null;
            }
        }

        /// <summary>
        /// Sets up the spinner adapter and the button handlers once. Loading data is left to
        /// OnResume.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.MainLayout);

                var adapter = new WorkingAreaSelectionAdapter(this);
                adapter.SetDropDownViewResource(Resource.Layout.SpinnerRowLayout);

                WorkingAreaSpinner.Adapter = adapter;
                WorkingAreaSpinner.ItemSelected += WorkingAreaSpinner_ItemSelected;

                RetrieveOrderPositionsButton.Click += (s, e) => RetrieveOrderPositionsAsync();
                FetchWoodButton.Click += (s, e) => StartActivity(typeof(FetchWoodListActivity));
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);
                Toast.MakeText(this, e.Message, ToastLength.Long).Show();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                if (!AppHelper.Settings.IsLicenseAccepted)
                {
                    // Shows the license dialog when the license has not been accepted, but the
                    // directory setup and data load below still start in the same call.
                    LicenseDialog.Show(this, true);
                }

                InitSdCardOnce();
                LoadOnceOrderPositionsAsync();
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);
                this.ShowDangerDialog(Resource.String.Error, e.Message);
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);

            MenuInflater.Inflate(Resource.Menu.MainMenu, menu);
            return true;
        }

        /// <summary>
        /// Each known menu id hands off to a helper, and the helper's boolean result is returned as
        /// "handled". On an exception, the error is logged, shown in a danger dialog, and false is
        /// returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    case Resource.Id.ActionSettings:
                        return AppHelper.Settings.ShowBy(this);

                    case Resource.Id.ActionAbbreviations:
                        return AbbreviationsDialog.Show(this);

                    case Resource.Id.ActionManual:
                        return AssetsHelper.OpenPdf(this, AppHelper.Settings.ManualFileName, AppHelper.Settings.PathToManualFile);

                    case Resource.Id.ActionLicenseInfo:
                        return LicenseDialog.Show(this, false);

                    case Resource.Id.ActionInfoAbout:
                        return InfoAboutDialog.Show(this);

                    default:
                        return base.OnOptionsItemSelected(item);
                }
            }
            catch (Exception e)
            {
                AppHelper.Log.Error(e.Message);
                this.ShowDangerDialog(Resource.String.Error, e.Message);
                return false;
            }
        }
    }
}

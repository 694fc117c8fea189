/*
 * Loads order positions from a set of files on a background thread behind a horizontal progress
 * dialog, producing one WoodLoggerOrderPosition per file in the order given.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Util;
using Java.IO;
using HauRueck.Data;
using Util.M4A;

namespace HauRueck.Tasks
{
    #region class LoadOrderPositionsTask

    internal class LoadOrderPositionsTask : AsyncProgressDialogTask<File, object, WoodLoggerOrderPosition[]>
    {
        #region public

        #region methods

        public LoadOrderPositionsTask(Activity activity)
            : base(activity)
        {
            this.Dialog.SetIcon(Resource.Drawable.import_);
            this.Dialog.SetTitle(activity.Resources.GetString(Resource.String.Title_LoadingOrderPositions));
            this.Dialog.SetMessage(activity.Resources.GetString(Resource.String.Text_LoadingNeedsAFewSeconds));
            this.Dialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
        }

        /// <summary>
        /// Invoked on the background thread.
        /// </summary>
        protected override WoodLoggerOrderPosition[] RunInBackground(params File[] files)
        {
            // Max is the file count, with one PublishProgress after each load; three files give
            // Max 3, three progress calls and a three-element array, and no files give an empty
            // array.
            Dialog.Max = files.Length;

            var orderPositions = new List<WoodLoggerOrderPosition>();

            foreach (var file in files)
            {
                // Each file is loaded by its absolute path; an exception here ends the loop and no
                // array is returned.
                var orderPosition = WoodLoggerOrderPosition.Load(file.AbsolutePath);

                orderPositions.Add(orderPosition);
                PublishProgress();
            }

            return orderPositions.ToArray();
        }

        #endregion

        #endregion
    }

    #endregion
}

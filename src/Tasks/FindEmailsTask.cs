/*
 * Asks the EmailRetriever for the valid message numbers on a background thread while a spinner
 * dialog is shown, and returns them as an int array.
 */
using System;
using Android.App;
using Android.Util;
using HauRueck.Data;
using HauRueck.Models;
using Util.M4A;

namespace HauRueck.Tasks
{
    #region class FindEmailsTask

    internal class FindEmailsTask : AsyncProgressDialogTask<object, object, int[]>
    {
        #region private

        #region fields

        private readonly EmailRetriever _email;

        #endregion

        #endregion

        #region public

        #region methods

        public FindEmailsTask(Activity activity, EmailRetriever email)
            : base(activity)
        {
            this.Dialog.SetIcon(Resource.Drawable.import_);
            this.Dialog.SetTitle(activity.Resources.GetString(Resource.String.Title_RetrievingNewOrderPositions));
            this.Dialog.SetMessage(activity.Resources.GetString(Resource.String.Text_LookingForNewEmails));
            // Spinner style is used because no count is known before GetValidMessageNumbers
            // returns.
            this.Dialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            this._email = email;
        }

        /// <summary>
        /// Invoked on the background thread.
        /// </summary>
        protected override int[] RunInBackground(params object[] notUsed)
        {
            // The params argument is ignored, so the task can be executed with no arguments.
            return _email.GetValidMessageNumbers();
        }

        #endregion

        #endregion
    }

    #endregion
}

/*
 * Retrieves messages by number on a background thread behind a horizontal progress dialog and
 * returns one EmailResult per message, in input order. Its int parameters have the same form as
 * the int[] that FindEmailsTask returns.
 */
using System;
using Android.App;
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using HauRueck.Data;
using HauRueck.Models;
using Util.M4A;

namespace HauRueck.Tasks
{
    #region class DownloadEmailsTask

    internal class DownloadEmailsTask : AsyncProgressDialogTask<int, object, EmailResult[]>
    {
        #region private

        #region fields

        private readonly EmailRetriever _email;

        #endregion

        #endregion

        #region public

        #region methods

        public DownloadEmailsTask(Activity activity, EmailRetriever email)
            : base(activity)
        {
            this.Dialog.SetIcon(Resource.Drawable.import_);
            this.Dialog.SetTitle(activity.Resources.GetString(Resource.String.Title_RetrievingNewOrderPositions));
            this.Dialog.SetMessage(activity.Resources.GetString(Resource.String.Text_DownloadingNewEmails));
            this.Dialog.SetProgressStyle(ProgressDialogStyle.Horizontal);

            this._email = email;
        }

        /// <summary>
        /// Invoked on the background thread.
        /// </summary>
        protected override EmailResult[] RunInBackground(params int[] messageNumbers)
        {
            // Max equals the message count, with one PublishProgress call per message; for input
            // {3, 7} Max is 2 and the result holds the results for 3 and 7 in that order. Empty
            // input returns an empty array.
            Dialog.Max = messageNumbers.Length;

            var emailResults = new List<EmailResult>();

            foreach (var messageNumber in messageNumbers)
            {
                // An exception from Retrieve leaves the loop, so no later message is retrieved.
                var emailResult = _email.Retrieve(messageNumber);

                emailResults.Add(emailResult);
                PublishProgress();
            }

            return emailResults.ToArray();
        }

        #endregion

        #endregion
    }

    #endregion
}

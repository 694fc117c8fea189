// Replaces Util.M4A (the helper library): a background task with a progress dialog, on the
// Android AsyncTask.
using System;
using Android.App;
using Android.OS;

namespace Util.M4A
{
    public abstract class AsyncProgressDialogTask<TParams, TProgress, TResult> : AsyncTask
    {
        TParams[] _params;
        TResult _result;
        Exception _exception;

        protected AsyncProgressDialogTask(Activity activity)
        {
            Dialog = new ProgressDialog(activity);
        }

        /// <summary>Shown while the task runs.</summary>
        public ProgressDialog Dialog { get; }

        /// <summary>Raised when the work is done, whether it succeeded or threw.</summary>
        public event EventHandler PostExecuted;

        protected abstract TResult RunInBackground(params TParams[] parameters);

        /// <summary>Advances the dialog by one.</summary>
        protected void PublishProgress(params TProgress[] values) => Dialog.IncrementProgressBy(1);

        public void Execute(params TParams[] parameters)
        {
            _params = parameters;
            base.Execute();
        }

        /// <summary>The result, or the exception that the background work threw.</summary>
        public TResult GetResult()
        {
            if (_exception != null) throw _exception;
            return _result;
        }

        protected override void OnPreExecute() => Dialog.Show();

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms)
        {
            try
            {
                _result = RunInBackground(_params);
            }
            catch (Exception e)
            {
                _exception = e;
            }
            return null;
        }

        protected override void OnPostExecute(Java.Lang.Object result)
        {
            Dialog.Dismiss();
            PostExecuted?.Invoke(this, EventArgs.Empty);
        }
    }
}

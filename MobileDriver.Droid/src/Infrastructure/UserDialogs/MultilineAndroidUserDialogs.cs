/*
 * Implements two IUserDialogs calls over one Activity: Toast shows a fire-and-forget Android
 * toast, and ConfirmAsync returns a task that one of the dialog's buttons completes. Each call
 * hands its view work to the activity through RunOnUiThread, so callers may be on any thread.
 */
using System;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Widget;

namespace NorbeVel.Mobile.Droid.Infrastructure.UserDialogs
{
    /// <summary>
    /// Shows toasts as Android toasts with the caption on its own line above the message, however
    /// many lines that takes, and confirmations as alert dialogs; both on the UI thread.
    /// </summary>
    public class MultilineAndroidUserDialogs : IUserDialogs
    {
        private readonly Activity _activity;

        /// <summary>
        /// The constructor is private, so instances come only from Create, and each is tied to the
        /// Activity passed in.
        /// </summary>
        private MultilineAndroidUserDialogs(Activity activity)
        {
            _activity = activity;
        }

        public static IUserDialogs Create(Activity activity) => new MultilineAndroidUserDialogs(activity);

        public IDisposable Toast(ToastConfig config)
        {
            // Title "Saved" with Message "Done" gives the text "Saved\nDone"; a null or empty
            // Title shows the message alone.
            var text = string.IsNullOrEmpty(config.Title) ? config.Message : config.Title + "\n" + config.Message;
            // Only durations strictly over two seconds get Long, so exactly 2 s or 1.5 s both give
            // Short.
            var length = config.Duration > TimeSpan.FromSeconds(2) ? ToastLength.Long : ToastLength.Short;
            _activity.RunOnUiThread(() => Android.Widget.Toast.MakeText(_activity, text, length).Show());
            // A shown toast is not withdrawn here, so disposing the returned handle does nothing.
            return Disposable.Empty;
        }

        public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
        {
            // The task completes with true from the positive button and false from the negative
            // one; TrySetResult ignores any second press.
            var answer = new TaskCompletionSource<bool>();
            _activity.RunOnUiThread(() => new AlertDialog.Builder(_activity)
                .SetTitle(config.Title)
                .SetMessage(config.Message)
                .SetPositiveButton(config.OkText, (s, e) => answer.TrySetResult(true))
                .SetNegativeButton(config.CancelText, (s, e) => answer.TrySetResult(false))
                .Show());
            return answer.Task;
        }
    }
}

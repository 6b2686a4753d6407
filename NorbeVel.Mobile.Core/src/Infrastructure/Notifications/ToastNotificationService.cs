/*
 * Shows a timed toast and an OK/cancel confirmation through Acr.UserDialogs. ShowToastAsync plays
 * the sound for the notice's kind, shows a toast titled by Caption and coloured by BackgroundOf,
 * and then waits out the toast's duration, so callers can await its end.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using NorbeVel.Mobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace NorbeVel.Mobile.Core.Infrastructure.Notifications
{
    public interface IToastNotificationService
    {
        Task ShowToastAsync(string message, NotificationType notificationType = NotificationType.Information, int toastDurationDelay = 2);

        Task<bool> ShowConfirm(string message, string okText, string cancelText);
    }

    /// <summary>
    /// Shows notices through Acr.UserDialogs, playing the platform sound of the notice's kind.
    /// </summary>
    public class ToastNotificationService : IToastNotificationService
    {
        /// <summary>
        /// The toast stays up for toastDurationDelay seconds; the task completes when that time is
        /// over.
        /// </summary>
        public async Task ShowToastAsync(string message, NotificationType notificationType = NotificationType.Information, int toastDurationDelay = 2)
        {
            // The ?. means that, without a registered ISoundService, the toast still shows but
            // makes no sound.
            DependencyService.Get<ISoundService>()?.Play(notificationType);

            var duration = TimeSpan.FromSeconds(toastDurationDelay);
            UserDialogs.Instance.Toast(new ToastConfig(message)
            {
                Title = Caption(notificationType),
                Duration = duration,
                BackgroundColor = BackgroundOf(notificationType)
            });

            // The toast call does not block, so this delay is what makes the task last as long as
            // the toast; with the default of 2, it completes after two seconds.
            await Task.Delay(duration);
        }

        /// <summary>
        /// True when the user picks okText.
        /// </summary>
        public Task<bool> ShowConfirm(string message, string okText, string cancelText)
        {
            return UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
            {
                Message = message,
                OkText = okText,
                CancelText = cancelText
            });
        }

        private static string Caption(NotificationType notificationType)
        {
            // Info and Warn carry the values of Information and Warning, so they get the same
            // captions; Information and any value outside the enum fall to the default.
            switch (notificationType)
            {
                case NotificationType.Success: return "Success";
                case NotificationType.Warning: return "Warning";
                case NotificationType.Error: return "Error";
                case NotificationType.Failure: return "Failure";
                case NotificationType.Alert: return "Alert";
                default: return "Information";
            }
        }

        private static System.Drawing.Color BackgroundOf(NotificationType notificationType)
        {
            // Warning shares its colour with Alert, and Error shares one with Failure;
            // Information, Info and any other value take the default colour.
            switch (notificationType)
            {
                case NotificationType.Success: return System.Drawing.Color.FromArgb(0x5C, 0xB8, 0x5C);
                case NotificationType.Warning:
                case NotificationType.Alert: return System.Drawing.Color.FromArgb(0xF0, 0xAD, 0x4E);
                case NotificationType.Error:
                case NotificationType.Failure: return System.Drawing.Color.FromArgb(0xFF, 0x44, 0x44);
                default: return System.Drawing.Color.FromArgb(0x2B, 0x62, 0x92);
            }
        }
    }
}

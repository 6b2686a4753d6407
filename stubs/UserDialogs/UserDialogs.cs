// Stands in for Acr.UserDialogs' entry point and dialog contract (toasts and confirmations shown
// by the platform): the platform head sets Instance to its own implementation at start-up.
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Toast(ToastConfig config);

        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
    }

    public static class UserDialogs
    {
        private static IUserDialogs _instance;

        public static IUserDialogs Instance
        {
            get => _instance ?? throw new InvalidOperationException(
                "UserDialogs.Instance is not set: the platform must set it at start-up.");
            set => _instance = value;
        }
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; set; }

        /// <summary>Short caption shown with the message, such as the kind of notice.</summary>
        public string Title { get; set; }

        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(2.5);

        public Color? BackgroundColor { get; set; }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string OkText { get; set; } = "Ok";

        public string CancelText { get; set; } = "Cancel";
    }
}

namespace NorbeVel.Mobile.Core.Infrastructure.Notifications
{
    /// <summary>
    /// The kind of a notice, which sets its sound and colour. Warn and Info are short names of
    /// Warning and Information.
    /// </summary>
    public enum NotificationType
    {
        Information,
        Success,
        Warning,
        Error,
        Failure,
        Alert,
        Info = Information,
        Warn = Warning
    }
}

namespace MobileDriver.Data.Entities.Common
{
    /// <summary>
    /// What a tapped notification's Update opens, as MainActivity.OnNewIntent reads the
    /// "SpecialAction" extra.
    /// </summary>
    public enum NotificationSpecialAction
    {
        UpdateUnUpdatedOFD = 1,
        OpenDeliveryUpdatePage = 2
    }
}

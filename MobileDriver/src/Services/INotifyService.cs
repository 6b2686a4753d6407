/*
 * Abstracts showing a notification, chosen by a string type, with extra untyped arguments.
 */
namespace MobileDriver.Services
{
    public interface INotifyService
    {
        void ShowNotify(string notifyType, object[] additionalInfo);
    }
}

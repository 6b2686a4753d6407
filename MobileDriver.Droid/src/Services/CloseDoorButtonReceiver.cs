using Android.App;
using Android.Content;

namespace MobileDriver.Droid.Services
{
    /// <summary>
    /// Receives the Skip action's "CloseDoorButtonHit" broadcast and dismisses the notification
    /// whose id it carries.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Exported = false)]
    [IntentFilter(new[] { "CloseDoorButtonHit" })]
    public class CloseDoorButtonReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var manager = (NotificationManager) context.GetSystemService(Context.NotificationService);
            manager.Cancel(intent.GetIntExtra("NotificationId", 0));
        }
    }
}

/*
 * Posts the app's action notifications. ShowNotify picks a layout by notifyType. Each known type
 * builds an Update action that reopens MainActivity with a SpecialAction extra, and a Skip action
 * that sends a broadcast carrying the notification id. Each type posts under its own fixed id, so
 * showing it again replaces the earlier one. Any other type posts the bare builder under id 0.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NorbeVel.Mobile.Core.Services.Contracts;
using System;
using MobileDriver.Data.Entities.Common;
using MobileDriver.Services;
using Xamarin.Forms;

namespace MobileDriver.Droid.Services
{
    public class DroidNotifyService : Java.Lang.Object, INotifyService
    {
        public void ShowNotify(string notifyType,object[] additionalInfo)
        {
            // Id 0 is the warehouse alert and id 1 is the near-order alert. The id also goes into
            // both intents, so each intent carries which notification it came from.
            int notificationId = 0;
            // Instantiate the builder and set notification elements:
            Notification.Builder builder = null;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                builder = new Notification.Builder(Forms.Context, "10001");
            else
                builder = new Notification.Builder(Forms.Context);


            if (notifyType == "OFDWarehouseAlert")
            {

                notificationId = 0;
                var closeIntent = new Intent("CloseDoorButtonHit").PutExtra("NotificationId", notificationId);
                // The request code is the current tick count cast to int, and CancelCurrent drops
                // any earlier matching pending intent, so each post gets a fresh Skip intent.
                var closePendingIntent = PendingIntent.GetBroadcast(Xamarin.Forms.Forms.Context, (int)DateTime.Now.Ticks, closeIntent, PendingIntentFlags.CancelCurrent);

                // Instantiate the Result Intent:
                var resultIntent = new Intent(Forms.Context, typeof(MainActivity)).AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop).PutExtra("SpecialAction", (int)NotificationSpecialAction.UpdateUnUpdatedOFD).PutExtra("NotificationId",notificationId);
                // The task stack puts MainActivity's declared parents under the result intent.
                // SingleTop together with ClearTop reuses an already running MainActivity instead
                // of stacking a new one.
                var stackBuilder = TaskStackBuilder.Create(Forms.Context);
                stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(MainActivity)));
                stackBuilder.AddNextIntent(resultIntent);
                // Each alert's request code is its notification id, so the two alerts keep their own
                // pending intents; UpdateCurrent gives a repeated alert the latest extras.
                PendingIntent resultPendingIntent = stackBuilder.GetPendingIntent(notificationId, PendingIntentFlags.UpdateCurrent);

                // Create the action:
                Notification.Action action = new Notification.Action.Builder(Resource.Drawable.entry_rounded_filled,
                            "Update", resultPendingIntent)
                            .Build();

                Notification.Action Skipaction = new Notification.Action.Builder(Resource.Drawable.entry_rounded_filled,
                            "Skip", closePendingIntent)
                            .Build();

                // Build the notification:

                builder = builder
                    .SetAutoCancel(true)
                    .SetStyle(new Notification.BigTextStyle().BigText("Some orders are not out for delivery. Would you like to update them?"))
                    .SetContentTitle("NorbeVel Mobile Driver")
                    .SetSmallIcon(Resource.Drawable.icon_notification)
                    .SetContentText("Some orders are not out for delivery..")
                    .AddAction(action)
                     .AddAction(Skipaction)
                    .SetVisibility(NotificationVisibility.Public);

            }

            if (notifyType == "NearOrderAlert")
            {
                 notificationId = 1;
                // additionalInfo must hold at least five items in this order: the order number,
                // two address lines and the city as strings, then the order id as an int. A
                // shorter array or other types throw here.
                var OrderNo = (string)additionalInfo[0];
                var OrderAddress1 = (string)additionalInfo[1];
                var OrderAddress2 = (string)additionalInfo[2];
                var OrderDestinationCity = (string)additionalInfo[3];
                var OrderId = (int)additionalInfo[4];

                var closeIntent = new Intent("CloseDoorButtonHit").PutExtra("NotificationId", notificationId);
                var closePendingIntent = PendingIntent.GetBroadcast(Xamarin.Forms.Forms.Context, (int)DateTime.Now.Ticks, closeIntent, PendingIntentFlags.CancelCurrent);

                // Unlike the warehouse alert, this intent also carries OrderId.
                var resultIntent = new Intent(Forms.Context, typeof(MainActivity)).AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop).PutExtra("SpecialAction", (int)NotificationSpecialAction.OpenDeliveryUpdatePage).PutExtra("OrderId", OrderId).PutExtra("NotificationId", notificationId);
                var stackBuilder = TaskStackBuilder.Create(Forms.Context);
                stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(MainActivity)));
                stackBuilder.AddNextIntent(resultIntent);
                PendingIntent resultPendingIntent = stackBuilder.GetPendingIntent(notificationId, PendingIntentFlags.UpdateCurrent);

                // Create the action:
                Notification.Action action = new Notification.Action.Builder(Resource.Drawable.entry_rounded_filled,
                            "Update", resultPendingIntent)
                            .Build();

                Notification.Action Skipaction = new Notification.Action.Builder(Resource.Drawable.entry_rounded_filled,
                            "Skip", closePendingIntent)
                            .Build();

                // A fresh builder replaces the one created at the top, so this path never uses the
                // channel constructor; on Android O and later the channel is still attached by
                // SetChannelId below. With order 123 and address parts A, B and C, the big text
                // reads: You are near the location of Order 123, A, B, C, would you like to update
                // this order as arrived?
                builder = new Notification.Builder(Xamarin.Forms.Forms.Context).SetAutoCancel(true)
                              .SetStyle(new Notification.BigTextStyle().BigText("You are near the location of Order "+ OrderNo+", "+OrderAddress1+", "+OrderAddress2+", "+OrderDestinationCity+", would you like to update this order as arrived?"))
                    .SetContentTitle("NorbeVel Mobile Driver")
                    .SetSmallIcon(Resource.Drawable.icon_notification)
                    .SetContentText("You are near the location of Order..")
                    .AddAction(action)
                     .AddAction(Skipaction)
                    .SetVisibility(NotificationVisibility.Public);

            }


            // Both builder paths reach this point, so the channel is set once for whichever
            // builder was used.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                builder.SetChannelId("10001");

            NotificationManager notificationManager = (NotificationManager)Forms.Context.GetSystemService(Context.NotificationService);
            // Posting under an id that is already shown replaces that notification instead of
            // adding another.
            notificationManager.Notify(notificationId, builder.Build());

        }
    }
}

/*
 * Plays one of three bundled raw sounds, chosen by notification type.
 */
using Android.Media;
using NorbeVel.Mobile.Core.Infrastructure.Notifications;
using NorbeVel.Mobile.Core.Services.Contracts;
using MobileDriver.Droid;

namespace MobileDriver.Droid.Services
{
    public class DroidSoundService : ISoundService
    {
        public void Play(NotificationType soundType)
        {
            int Sound;
            // Warn plays dull, Error plays beep, and Info or any other type plays ding.
            switch (soundType)
            {
                case NotificationType.Warn:
                    Sound = Resource.Raw.dull;
                    break;
                case NotificationType.Error:
                    Sound = Resource.Raw.beep;
                    break;
                case NotificationType.Info:
                    Sound = Resource.Raw.ding;
                    break;
                default:
                    Sound = Resource.Raw.ding;
                    break;
            }
            // A new player is made for every call and is released once its sound has played.
            var player = MediaPlayer.Create(Android.App.Application.Context, Sound);
            player.Completion += (sender, e) => player.Release();
            // Start returns without waiting, so the method ends while the sound is still playing.
            player.Start();
        }
    }
}

/*
 * Exercises GeolocationService against Handset with no Xamarin platform. Each test points Handset
 * at a fresh data folder whose permissions.txt names fine location, moves the fix by setting
 * Handset.Gps, and reads positions through GetPositionAsync. The first test watches the intervals
 * the service gives the recording IAdvancedTimer. The second checks IsInLocationAsync near a point
 * and away from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Android;
using NorbeVel.Mobile.Core.Services.Contracts;
using NorbeVel.Mobile.Core.Services.Geolocation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace MobileDriver.Tests.Core
{
    public class GeolocationServiceTests
    {
        [Fact]
        public async Task Small_moves_switch_to_stationary_tracking_and_a_long_one_back_to_moving()
        {
            NoPlatform.Install();
            DependencyService.Register<IAdvancedTimer, RecordingTimer>();
            Handset.DataFolder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Handset.DataFile("permissions.txt"), Manifest.Permission.AccessFineLocation);
            Handset.Gps = null;
            var service = new GeolocationService(new GrantedPermission());
            // Register<T, TImpl> gives one shared instance to every Get, so this is the same timer
            // the service uses.
            var timer = (RecordingTimer)DependencyService.Get<IAdvancedTimer>();

            // The first fix is taken before StartPositionUpdate, and starting the updates sets the
            // 60000 interval.
            await MoveTo(service, 52.0);
            service.StartPositionUpdate();
            // Three steps of 0.001 degrees, about 111 m each, leave the interval unchanged.
            for (var step = 1; step <= 3; step++)
            {
                await MoveTo(service, 52.0 + step * 0.001);
            }

            Assert.Equal(new[] { 60000 }, timer.Intervals);

            // The fourth small step in a row switches the interval to 300000.
            await MoveTo(service, 52.004);
            Assert.Equal(new[] { 60000, 300000 }, timer.Intervals);

            // A 0.006 degree move, about 667 m, keeps the stationary interval. A 0.03 degree move,
            // about 3.3 km, restores 60000.
            await MoveTo(service, 52.01);
            Assert.Equal(new[] { 60000, 300000 }, timer.Intervals);

            await MoveTo(service, 52.04);
            Assert.Equal(new[] { 60000, 300000, 60000 }, timer.Intervals);
        }

        [Fact]
        public async Task Without_a_fix_there_is_no_position_and_at_the_warehouse_itself_the_driver_is_there()
        {
            NoPlatform.Install();
            Handset.DataFolder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Handset.DataFile("permissions.txt"), Manifest.Permission.AccessFineLocation);
            Handset.Gps = null;
            var service = new GeolocationService(new GrantedPermission());

            Assert.True((await service.GetPositionAsync(false)).IsNone);
            // Without any fix, IsInLocationAsync still answers true. Its arguments are longitude,
            // latitude and radius.
            Assert.True(await service.IsInLocationAsync("21.0", "40.0032", "100"));

            Handset.Gps = (40.0032, 21.0);
            Assert.True(await service.IsInLocationAsync("21.0", "40.0032", "100"));
            // 0.002 degrees of latitude, about 222 m, is outside a radius of 100.
            Assert.False(await service.IsInLocationAsync("21.0", "40.0052", "100"));
        }

        private static async Task MoveTo(GeolocationService service, double latitude)
        {
            Handset.Gps = (latitude, 21.0);
            var position = await service.GetPositionAsync(true);
            // IfNone(0) turns a missing fix into 0, so the assertion fails if no position comes
            // back.
            Assert.Equal(latitude, position.Map(p => p.Latitude).IfNone(0));
        }

        private class GrantedPermission : IGeolocationPermissionChecker
        {
            public PermissionCheckResult Check() => PermissionCheckResult.Granted;
        }

        public class RecordingTimer : IAdvancedTimer
        {
            public List<int> Intervals { get; } = new List<int>();

            public bool IsTimerEnabled { get; private set; }

            public void InitTimer(int interval, EventHandler elapsed, bool autoReset) => Intervals.Add(interval);

            public void StartTimer() => IsTimerEnabled = true;

            public void StopTimer() => IsTimerEnabled = false;
        }

        /// <summary>
        /// The least of a platform Xamarin.Forms' DependencyService needs: no assemblies to scan.
        /// </summary>
        public class NoPlatform : DispatchProxy
        {
            public static void Install() => Device.PlatformServices = Create<IPlatformServices, NoPlatform>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // An empty assembly list gives DependencyService nothing to scan, so only explicit
                // Register calls supply services.
                if (method.Name == nameof(IPlatformServices.GetAssemblies))
                {
                    return new Assembly[0];
                }

                // Every other call returns its type's default: a zeroed value type, or null for
                // reference types and void.
                return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
            }
        }
    }
}

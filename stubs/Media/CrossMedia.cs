// Stands in for Plugin.Media (Xam.Plugin.Media): CrossMedia and its implementation. The camera takes
// the photo file set on the phone (the phone's `camera PATH` command); with none set there is no
// camera.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation : IMedia
    {
        /// <summary>
        /// The picture the camera sees: a photo taken now holds this file's bytes. Null means the
        /// phone has no camera.
        /// </summary>
        public static string PhotoPath { get; set; }

        public bool IsCameraAvailable => !string.IsNullOrEmpty(PhotoPath);

        public bool IsTakePhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        /// <summary>
        /// Gives null, as a cancelled photo does, when there is no camera or its file is missing.
        /// </summary>
        public async Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default(CancellationToken))
        {
            var path = PhotoPath;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }

            using (var file = File.OpenRead(path))
            using (var photo = new MemoryStream())
            {
                await file.CopyToAsync(photo, 81920, token);
                return new MediaFile(path, photo.ToArray());
            }
        }
    }
}

// Stands in for Plugin.Media.Abstractions (Xam.Plugin.Media): the camera's contract, the photo it
// gives and the options the app passes.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        Task<bool> Initialize();

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default(CancellationToken));
    }

    /// <summary>
    /// A taken photo: its bytes as they were when it was taken, read anew on every GetStream.
    /// </summary>
    public class MediaFile
    {
        private readonly byte[] _photo;

        public MediaFile(string path, byte[] photo)
        {
            Path = path;
            _photo = photo;
        }

        public string Path { get; }

        public Stream GetStream() => new MemoryStream(_photo, false);
    }

    public enum CameraDevice
    {
        Rear,
        Front
    }

    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full
    }

    public class StoreCameraMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }

        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;

        public int CompressionQuality { get; set; } = 100;
    }
}

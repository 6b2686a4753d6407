namespace NorbeVel.Mobile.Core.Services.HostIdentification
{
    public interface IHostIdentifierService
    {
        /// <summary>
        /// Names this installation to the server, as "deviceId-And-NorbeVelDriver1.0.3".
        /// </summary>
        string Identifier { get; }
    }
}

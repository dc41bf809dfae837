/*
 * Carries a USB storage device's identifier, name and description as read-only values fixed at
 * construction, and reports only the name when converted to a string.
 */
namespace DaldaLor.Code.DocEngines
{
    /// <summary>
    /// Information about a USB storage device
    /// </summary>
    public class USBDeviceInfo
    {
        public USBDeviceInfo(string deviceId, string name, string description)
        {
            DeviceId = deviceId;
            Name = name;
            Description = description;
        }

        public string DeviceId { get; }
        public string Name { get; }
        public string Description { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}

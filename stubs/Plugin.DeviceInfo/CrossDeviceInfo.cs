// Stand-in for Plugin.DeviceInfo (not served): the device id of a phone is this machine's name here.
namespace Plugin.DeviceInfo
{
    public class CrossDeviceInfo
    {
        public static CrossDeviceInfo Current { get; } = new CrossDeviceInfo();

        public string Id => System.Environment.MachineName;
    }
}

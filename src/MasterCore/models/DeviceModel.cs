/*
 * Integer codes for the device type: none, tag or band.
 */
namespace MasterCore.models
{
    public class DeviceModel
    {
        public const int DEVICE_TYPE_NONE = 0;
        public const int DEVICE_TYPE_TAG = 1;
        public const int DEVICE_TYPE_BAND = 2;
    }
}

/*
 * Internal contract that checks for a PnP device by name, with a present-devices flag.
 */
using System.Windows.Forms;

namespace CommonUtils.OsSystem
{
    internal interface IPnPDevice
    {
        bool IsPnPDeviceExists(string pnpDevice, bool presentDevices);
    }
}

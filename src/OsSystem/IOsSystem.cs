/*
 * System queries: operating system version, Windows Forms power-line status, battery percentage,
 * and whether a given PnP device is present.
 */
using System;
using System.Windows.Forms;

namespace CommonUtils.OsSystem
{
    public interface IOsSystem
    {
        Version GetOSVersion();

        PowerLineStatus GetPowerLineStatus();

        float GetBatteryLifePercent();

        bool IsPnPDevicePresent(string pnpDevice, bool presentDevices);
    }
}

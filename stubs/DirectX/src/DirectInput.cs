// Stand-in for Managed DirectX DirectInput (keyboard and mouse devices): plain devices that can be
// set up and acquired; the views take their input from Windows Forms events.
using System;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
    public static class SystemGuid
    {
        public static readonly Guid Keyboard = Guid.NewGuid();
        public static readonly Guid Mouse = Guid.NewGuid();
    }

    [Flags]
    public enum CooperativeLevelFlags { NonExclusive = 1, Background = 2 }

    public class DeviceProperties
    {
        public bool AxisModeAbsolute { get; set; }
    }

    public class Device
    {
        public Device(Guid deviceGuid)
        {
            Properties = new DeviceProperties();
        }

        public DeviceProperties Properties { get; private set; }

        public void SetCooperativeLevel(Control parent, CooperativeLevelFlags flags)
        {
        }

        public void Acquire()
        {
        }
    }
}

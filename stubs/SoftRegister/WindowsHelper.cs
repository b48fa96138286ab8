// Stands in for the helper that goes with the licence registration (SoftReg): it tells whether
// HKLM\SOFTWARE has the 32-bit view Wow6432Node that 64-bit Windows keeps, where the main program
// then keeps its trial counter and registration keys.
using Microsoft.Win32;

namespace SoftRegister
{
    public static class WindowsHelper
    {
        public enum WindowsBits
        {
            Bit32,
            Bit64,
            Is64Bit = Bit64
        }

        public static WindowsBits GetWindowsBits()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node"))
            {
                return key != null ? WindowsBits.Bit64 : WindowsBits.Bit32;
            }
        }
    }
}

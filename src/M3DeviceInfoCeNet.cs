/*
 * Reads device details from native functions in M3DeviceInfoCe.dll, and each public instance
 * method passes its arguments unchanged to one matching import and returns that import's bool
 * result.
 */
using System;
using System.Runtime.InteropServices;

[module: DefaultCharSet(CharSet.Unicode)]

namespace M3DeviceInfoCeNet
{
    public class M3DeviceInfoCeNet
    {
        /// <summary>
        /// Under the module's Unicode charset, Char arrays go to native code as UTF-16 buffers that
        /// it writes into in place; no length goes with them, so the caller sizes the array.
        /// </summary>
        [DllImport("M3DeviceInfoCe.dll")]
        private static extern bool GetM3CeOsVersion(Char[] pszOsVer);

        [DllImport("M3DeviceInfoCe.dll")]
        private static extern bool GetM3CeCpuType(Char[] pszCpuType);

        /// <summary>
        /// Results come back through the ref parameters, and the values they hold are also passed
        /// in.
        /// </summary>
        [DllImport("M3DeviceInfoCe.dll")]
        private static extern bool GetM3CeMemorySize(ref double dRam, ref double dRom);

        [DllImport("M3DeviceInfoCe.dll")]
        private static extern bool GetM3CeDisplayInfo(Char[] pszDisplaySize, ref int nDisplayColor);

        [DllImport("M3DeviceInfoCe.dll")]
        private static extern bool GetM3CeGuid(ref Guid pGUID);

        public bool GetOsVersionCe(Char[] pszOsVer)
        {
            return GetM3CeOsVersion(pszOsVer);
        }
        public bool GetCpuTypeCe(Char[] pszCpuType)
        {
            return GetM3CeCpuType(pszCpuType);
        }
        public bool GetMemorySizeCe(ref double dRam, ref double dRom)
        {
            return GetM3CeMemorySize(ref dRam, ref dRom);
        }
        public bool GetDisplayInfoCe(Char[] pszDisplaySize, ref int nDisplayColor)
        {
            return GetM3CeDisplayInfo(pszDisplaySize, ref nDisplayColor);
        }
        public bool GetGuidCe(ref Guid pGuid)
        {
            return GetM3CeGuid(ref pGuid);
        }
    }
}

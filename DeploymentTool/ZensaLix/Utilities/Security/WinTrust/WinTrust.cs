using System;
using System.Runtime.InteropServices;

namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// Authenticode check of a file through WinVerifyTrust (wintrust.dll).
    /// </summary>
    internal static class WinTrust
    {
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        // WINTRUST_ACTION_GENERIC_VERIFY_V2
        private static readonly Guid GenericVerifyV2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        private static extern WinVerifyTrustResult WinVerifyTrust(
            [In] IntPtr hwnd,
            [In] [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID,
            [In] WinTrustData pWVTData);

        /// <summary>
        /// True only when the file carries an embedded signature that verifies and chains to a
        /// trusted root; any other result, an unsigned file included, gives false.
        /// </summary>
        public static bool VerifyEmbeddedSignature(string fileName)
        {
            var fileInfo = new WinTrustFileInfo(fileName);
            var data = new WinTrustData(fileInfo);
            var result = WinVerifyTrust(INVALID_HANDLE_VALUE, GenericVerifyV2, data);
            GC.KeepAlive(fileInfo);
            return result == WinVerifyTrustResult.Success;
        }
    }
}

/*
 * Holds a file path for a WinTrust signature check, with sequential layout and Unicode strings so
 * it can be marshaled. The constructor copies the path into COM task memory, and only the
 * finalizer releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace ZensaLix.Utilities.Security.WinTrust
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal class WinTrustFileInfo
    {
        /// <summary>
        /// Computed from the class itself, so the size stays correct if fields are added.
        /// </summary>
        private uint StructSize = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo));        //Size of this structure in bytes.
        private IntPtr pszFilePath;        //Required, file name to be verified.
        private IntPtr hFile = IntPtr.Zero;        //Optional.
        private IntPtr pgKnownSubject = IntPtr.Zero;        //Optional.

        public WinTrustFileInfo(String _filePath)
        {
            pszFilePath = Marshal.StringToCoTaskMemAuto(_filePath);
        }

        ~WinTrustFileInfo()
        {
            Marshal.FreeCoTaskMem(pszFilePath);
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// WINTRUST_DATA for a file check: no UI, whole-chain revocation, no state kept after the call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal class WinTrustData
    {
        /// <summary>
        /// Field order and types must stay as they are, because the sequential layout is what
        /// native code reads. The size comes from this class itself.
        /// </summary>
        private uint StructSize = (uint)Marshal.SizeOf(typeof(WinTrustData));        //Size of this structure in bytes.
        private IntPtr PolicyCallbackData = IntPtr.Zero;        //Optional.
        private IntPtr SIPClientData = IntPtr.Zero;        //Optional.
        private WinTrustDataUIChoice UIChoice = WinTrustDataUIChoice.None;
        private WinTrustDataRevocationChecks RevocationChecks = WinTrustDataRevocationChecks.WholeChain;
        private WinTrustDataChoice UnionChoice = WinTrustDataChoice.File;
        private IntPtr FileInfoPtr;        //Points to a WINTRUST_FILE_INFO.
        private WinTrustDataStateAction StateAction = WinTrustDataStateAction.Ignore;
        private IntPtr StateData = IntPtr.Zero;
        private IntPtr URLReference = IntPtr.Zero;        //Reserved.
        private uint ProvFlags = 0;
        private WinTrustDataUIContext UIContext = WinTrustDataUIContext.Execute;
        private IntPtr SignatureSettings = IntPtr.Zero;        //Optional.

        public WinTrustData(WinTrustFileInfo fileInfo)
        {
            // This object owns the buffer and frees it only in its finalizer, so keep the object
            // alive until the native call returns.
            FileInfoPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(WinTrustFileInfo)));
            Marshal.StructureToPtr(fileInfo, FileInfoPtr, false);
        }

        ~WinTrustData()
        {
            Marshal.FreeCoTaskMem(FileInfoPtr);
        }
    }
}

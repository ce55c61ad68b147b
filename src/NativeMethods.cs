/*
 * Exposes the Windows kernel32 CreateSymbolicLinkW function to managed code, marshalling both
 * paths as Unicode strings.
 */
using System.Runtime.InteropServices;

namespace steamcmdplugin {
    internal class NativeMethods {
        [DllImport ("kernel32.dll", EntryPoint = "CreateSymbolicLinkW", CharSet = CharSet.Unicode)]
        public static extern int CreateSymbolicLink (string lpSymlinkFileName, string lpTargetFileName, int dwFlags);

    }
}

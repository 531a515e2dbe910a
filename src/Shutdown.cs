using System;
using System.Diagnostics;

namespace wInPTV
{
    /// <summary>
    /// Asks the operating system to end the session. The flags are those of ExitWindowsEx: 1 shuts
    /// down, 2 reboots, 4 forces, so 5 is a forced shutdown.
    /// </summary>
    public static class Shutdown
    {
        public static void DoExitWin(int flags)
        {
            bool reboot = (flags & 2) != 0;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("shutdown", reboot ? "-r now" : "-h now");
            }
            else
            {
                Process.Start("shutdown", (reboot ? "/r" : "/s") + ((flags & 4) != 0 ? " /f" : string.Empty) + " /t 0");
            }
        }
    }
}

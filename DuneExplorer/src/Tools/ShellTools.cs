using System;
using System.Diagnostics;

namespace Dune_Explorer.Tools
{
    internal static class ShellTools
    {
        /// <summary>
        /// Opens a folder, a file or a web address with the desktop's own handler. On Linux that
        /// is xdg-open, which Mono's Process.Start no longer calls for anything but a program.
        /// </summary>
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + target + "\"");
            else
                Process.Start(target);
        }
    }
}

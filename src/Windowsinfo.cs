/*
 * Reads two platform facts on demand: whether Windows itself is 64-bit, and whether the current
 * Windows identity is in the built-in Administrators role.
 */
using System;
using System.Security.Principal;

namespace Sjekk_programvare
{
    static class sjekk_windows_bit
    {
        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }
    }

    static class UacHelper
    {
        /// <summary>True when the program runs with administrator rights.</summary>
        public static bool IsProcessElevated
        {
            get { return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); }
        }
    }
}

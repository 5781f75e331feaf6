using System;
using System.Runtime.InteropServices;

namespace BraretiaGlobal {
    /// <summary>
    /// The user32 functions RuTast calls.
    /// </summary>
    public class BraretiaAPI {
        /// <summary>Maps a virtual key to a scan code (uMapType 0) or back (1).</summary>
        [DllImport("user32.dll")]
        public static extern uint MapVirtualKey(uint uCode, uint uMapType);

        /// <summary>Sends a key press (dwFlags 0) or release (2) as the keyboard would.</summary>
        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
    }
}

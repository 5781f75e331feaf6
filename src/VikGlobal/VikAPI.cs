namespace VikGlobal {
    /// <summary>
    /// The Win32 word macros.
    /// </summary>
    public class VikAPI {
        /// <summary>LOWORD: the low 16 bits of n.</summary>
        public static int LoWord(int n) {
            return n & 0xFFFF;
        }

        /// <summary>MAKELONG: low 16 bits of low, below the low 16 bits of high.</summary>
        public static int MakeLong(int low, int high) {
            return (low & 0xFFFF) | (high << 16);
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace nsCyriVel
{
    /// <summary>構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IP_OPTION_INFORMATION
    {
        /// <summary>Time To Live</summary>
        public byte Ttl;
        /// <summary>Type of Service</summary>
        public byte Tos;
        /// <summary>IP header flags</summary>
        public byte Flags;
        /// <summary>Size in bytes of options data</summary>
        public byte OptionsSize;
        /// <summary>Pointer to options data</summary> 
        public IntPtr OptionsData;
    }
}

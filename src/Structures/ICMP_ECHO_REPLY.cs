using System.Runtime.InteropServices;
using System;

namespace nsCyriVel
{
    /// <summary>構造体</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ICMP_ECHO_REPLY
    {
        /// <summary>Replying address</summary>
        public UInt32 Address;
        /// <summary>Reply IP_STATUS</summary>
        public UInt32 Status;
        /// <summary>RTT in milliseconds</summary>
        public UInt32 RoundTripTime;
        /// <summary>Reply data size in bytes</summary>
        public UInt16 DataSize;
        /// <summary>Reserved for system use</summary> 
        public UInt16 Reserved;
        /// <summary>Pointer to the reply data</summary>
        public IntPtr Data;
        /// <summary>Reply options</summary>
        public IP_OPTION_INFORMATION ip_option_info;
    }
}

using System;
using System.Runtime.InteropServices;
using nsCyriVel;
using Xunit;

public class StructureTests
{
    // As in the native headers: a pointer takes IntPtr.Size bytes and is aligned to it.
    [Fact]
    public void IcmpStructuresMatchNativeLayout()
    {
        int p = IntPtr.Size;
        Assert.Equal(p, (int)Marshal.OffsetOf(typeof(IP_OPTION_INFORMATION), "OptionsData"));
        Assert.Equal(2 * p, Marshal.SizeOf(typeof(IP_OPTION_INFORMATION)));
        // With p = 8 the options start at 24 and the reply takes 40 bytes. With p = 4 they are 20
        // and 28.
        Assert.Equal(16 + p, (int)Marshal.OffsetOf(typeof(ICMP_ECHO_REPLY), "ip_option_info"));
        Assert.Equal(16 + 3 * p, Marshal.SizeOf(typeof(ICMP_ECHO_REPLY)));
    }
}

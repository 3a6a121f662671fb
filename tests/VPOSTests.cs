#:package xunit.v3@3.2.2
#:project ../src
using com.bitmick.marshall.protocol.vmc_link;
using Service.Device;
using Xunit;

public class LinkJobs
{
    [Fact]
    public void ReadyKeepsSerialReversedWithPadding()
    {
        var vpos = new VPOS();
        vpos.Start();
        vpos.LinkEvents.onReady(new vpos_config_t { vpos_serial = new byte[] { (byte)'1', (byte)'2', 0 } });
        Assert.Equal("\0" + "21", vpos.SerialNumber);
    }

    [Fact]
    public void CommErrorLeavesNewHandler()
    {
        var vpos = new VPOS();
        vpos.Start();
        var old = vpos.LinkEvents;
        old.onCommError();
        Assert.NotNull(vpos.LinkEvents);
        Assert.NotSame(old, vpos.LinkEvents);
    }
}

/*
 * Checks how link events change the wrapper: ready stores the serial reversed, and a communication
 * error logs an alert and installs a fresh callback.
 */
#:package xunit.v3@3.2.2
#:project ../src
using com.bitmick.marshall.protocol.vmc_link;
using NLog;
using Service.Device;
using Xunit;

public class LinkJobs
{
    [Fact]
    public void ReadyKeepsSerialReversedWithPadding()
    {
        var vpos = new VPOS();
        vpos.Start();
        vpos.LinkEvents.onReady(new vpos_config_t { vpos_serial = "12\0"u8.ToArray() });
        // The bytes '1', '2', NUL come back as NUL, '2', '1', so the trailing NUL is kept rather
        // than trimmed.
        Assert.Equal("\0" + "21", vpos.SerialNumber);
    }

    [Fact]
    public void CommErrorAlertsAndRestarts()
    {
        var logs = new NLog.Targets.MemoryTarget { Layout = "${level} ${message}" };
        // Sends every logger to memory, rendering level then message, so the alert line can be
        // matched.
        LogManager.Setup().LoadConfiguration(c => c.ForLogger().WriteTo(logs));
        var vpos = new VPOS();
        vpos.Start();
        var old = vpos.LinkEvents;
        old.onCommError();
        Assert.NotNull(vpos.LinkEvents);
        Assert.NotSame(old, vpos.LinkEvents);
        Assert.Contains("Warn DeviceAlert: Nayax VPOS onCommError", logs.Logs);
    }
}

/*
 * Starts the device wrapper, then fires a ready event with the first argument as serial, then a
 * communication error.
 */
#:project ../src
using com.bitmick.marshall.protocol.vmc_link;
using NLog;
using Service.Device;

LogManager.Setup().LoadConfiguration(c => c.ForLogger().WriteToConsole());
var vpos = new VPOS();
vpos.Start();
vpos.LinkEvents.onReady(new vpos_config_t { vpos_serial = System.Text.Encoding.ASCII.GetBytes(args[0]) });
vpos.LinkEvents.onCommError();

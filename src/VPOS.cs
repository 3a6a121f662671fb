/*
 * Wraps the device link: Start installs a callback bound to this instance as LinkEvents, Stop
 * clears it, and alerts become log warnings.
 */
using com.bitmick.marshall.protocol.vmc_link;

namespace Service.Device
{
    public class VPOS
    {
        private readonly static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public string SerialNumber { get; set; }

        /// <summary>
        /// Null until Start and after Stop, so events can only be raised in between.
        /// </summary>
        public vmc_link_events_t LinkEvents { get; private set; }

        public void Start()
        {
            LinkEvents = new vmc_link_callback(this);
            logger.Info("Nayax VPOS Start");
        }

        public void Stop()
        {
            LinkEvents = null;
            logger.Info("Nayax VPOS Stop");
        }

        public void CreateDeviceAlert(string type, string message)
        {
            logger.Warn(type + ": " + message);
        }
    }
}

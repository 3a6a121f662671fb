/*
 * Handles vmc_link events for a VPOS context: communication errors raise an alert and restart it,
 * and readiness records the serial number.
 */
using System;
using System.Text;
using com.bitmick.marshall.protocol.vmc_link;

namespace Service.Device
{
    public class vmc_link_callback : vmc_link_events_t
    {
        private readonly static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private VPOS context;

        public vmc_link_callback(VPOS context)
        {
            this.context = context;
        }

        public void onCommError()
        {
            string message = "Nayax VPOS onCommError";
            logger.Error(message);
            context.CreateDeviceAlert("DeviceAlert", message);
            // The alert is created before the restart, then the context is stopped and started
            // again.
            context.Stop();
            context.Start();
        }

        public void onReady(vpos_config_t config)
        {
            // The serial bytes are decoded as ASCII over their full length and the characters
            // reversed, e.g. "4321" becomes "1234".
            context.SerialNumber = reverse(Encoding.ASCII.GetString(config.vpos_serial, 0, config.vpos_serial.Length));
            logger.Info("Nayax VPOS onCommReady: " + context.SerialNumber);
        }

        public static string reverse(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}

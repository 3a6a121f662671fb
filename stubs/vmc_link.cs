// Stands in for the device's SDK.
namespace com.bitmick.marshall.protocol.vmc_link
{
    public interface vmc_link_events_t
    {
        void onCommError();

        void onReady(vpos_config_t config);
    }

    public class vpos_config_t
    {
        public byte[] vpos_serial;
    }
}

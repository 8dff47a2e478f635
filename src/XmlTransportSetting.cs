/*
 * Plain address and port pair for a site's transports; it starts with a null address and port 0.
 */
namespace Expand.Core.Setting
{
    public class XmlTransportSetting : ITransportSetting
    {

        string fAddress;

        int fPort;

        public string Address
        {
            get
            {
                return fAddress;
            }
            set
            {
                fAddress = value;
            }
        }

        /// <summary>
        /// Copies Address and Port from any ITransportSetting, which keeps this instance in place;
        /// a null argument leaves it unchanged.
        /// </summary>
        public void CloneFrom(ITransportSetting Setting)
        {
            if (Setting == null)
                return;

            Address = Setting.Address;
            Port = Setting.Port;
        }

        public int Port
        {
            get
            {
                return fPort;
            }
            set
            {
                fPort = value;
            }
        }
    }
}

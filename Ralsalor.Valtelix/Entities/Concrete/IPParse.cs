/*
 * Carries the four octets of an IP address as strings, plus BaseMessage's error and success text.
 * IPAddressParse.Parse fills it.
 */
namespace Ralsalor.Valtelix.Entities.Concrete
{
    public class IPParse : BaseMessage
    {
        public string IpAddress1 { get; set; }
        public string IpAddress2 { get; set; }
        public string IpAddress3 { get; set; }
        public string IpAddress4 { get; set; }
    }
}

/*
 * Carries an IP address in dotted, undotted and four-octet string forms, with BaseMessage's error
 * and success text. The IPAddressParse methods fill it.
 */
namespace Ralsalor.Valtelix.Entities.Concrete
{
    public class IPAddressEdit : BaseMessage
    {
        public string IpAddressWithoutDots { get; set; }
        public string IpAddressWithDots { get; set; }
        public string IpAddress1 { get; set; }
        public string IpAddress2 { get; set; }
        public string IpAddress3 { get; set; }
        public string IpAddress4 { get; set; }
    }
}

using Ralsalor.Valtelix.Entities.Abstract;

namespace Ralsalor.Valtelix.Services.Requests
{
    /// <summary>
    /// Address and identity of one panel. Every request sent through IPanelService.GetPanelData
    /// derives from it.
    /// </summary>
    public class BaseRequest : IBasePanel
    {
        public string LocalIpAddress { get; set; }
        public int LocalTcpPort { get; set; }
        public byte PanelNo { get; set; }
        public string PanelSerialNo { get; set; }
    }
}

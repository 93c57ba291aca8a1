using Ralsalor.Valtelix.Entities.Abstract;
using Ralsalor.Valtelix.Entities.Concrete;

namespace Ralsalor.Valtelix.Services.Responses
{
    /// <summary>
    /// Outcome of one panel command: the messages of BaseMessage, the answering panel and its
    /// operation code, and Status.
    /// </summary>
    public class BaseResponse : BaseMessage, IBasePanel, IOperationCode
    {
        public bool Status { get; set; }
        public string PanelSerialNo { get; set; }
        public byte PanelNo { get; set; }
        public string OperationCode { get; set; }
    }
}

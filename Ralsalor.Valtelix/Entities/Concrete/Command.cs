/*
 * Holds the parts of a panel command as strings, plus AllCommandCode. PanelId comes from
 * BaseEntity.
 */
namespace Ralsalor.Valtelix.Entities.Concrete
{
    public class Command : BaseEntity
    {
        public string CommandCode { get; set; }
        public string EndCode { get; set; }
        public string CarriageReturn { get; set; }
        public string FinishValue { get; set; }
        public string AllCommandCode { get; set; }
    }
}

/*
 * Join row linking a reader to an LED panel. The reader side holds one reference and LedPanel a
 * collection, so one panel can be shared by several readers.
 */
using Core.Entities.Abstract;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    public class Valtelix_ReaderLedPanel : IBaseEntity, IEntity
    {

        public int Id { get; set; }
        public int Valtelix_ReaderId { get; set; }
        public int LedPanelId { get; set; }
        [ForeignKey("Valtelix_ReaderId")]
        public virtual Valtelix_Reader Valtelix_Reader { get; set; }
        [ForeignKey("LedPanelId")]
        public virtual LedPanel LedPanel { get; set; }

    }
}

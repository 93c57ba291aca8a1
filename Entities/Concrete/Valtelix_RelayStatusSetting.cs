using Core.Entities.Concrete;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    /// <summary>
    /// State of one relay number within a calendar period. RelayNo is a plain number, not a key to
    /// Valtelix_MasterRelay.
    /// </summary>
    public class Valtelix_RelayStatusSetting : CreatedModifiableEntity
    {
        public bool RelayActive { get; set; } 
        public bool RelayStatusActive { get; set; }
        public int RelayCalendarSettingID { get; set; }
        public int RelayNo { get; set; }

        [ForeignKey("RelayCalendarSettingID")]
        public virtual Valtelix_RelayCalendarSetting Valtelix_RelayCalendarSetting {  get; set; }
    }
}

using Core.Entities.Concrete;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entities.Concrete
{
    /// <summary>
    /// Access group holding pass limits and flags for its members. Its per-reader time zone rules
    /// are kept in Valtelix_AccessGroupSettings.
    /// </summary>
    public class Valtelix_AccessGroup : CreatedModifiableEntity
    {
        /// <summary>
        /// All sets start empty rather than null, so a new group can be filled before saving.
        /// </summary>
        public Valtelix_AccessGroup()
        {
            Valtelix_PersonSettings = new HashSet<Valtelix_PersonSetting>();
            Valtelix_AccessGroupSettings = new HashSet<Valtelix_AccessGroupSetting>();
            Visits = new HashSet<Visit>();
        }
        /// <summary>
        /// No is kept apart from the entity key. Settings and person rows refer to the group
        /// through the key, not through No.
        /// </summary>
        public int No { get; set; }
        public string Name { get; set; }
        public int AccessCount { get; set; }
        /// <summary>
        /// The zone fields are plain numbers with no navigation, so the database does not check
        /// them against Valtelix_GlobalZone.
        /// </summary>
        public int GlobalZoneNoForAccessCount { get; set; }
        public int MaxNumberOfPeopleInsideForAccessGroup { get; set; }
        public int GlobalZoneNoForMaxPersonVehicleCount { get; set; }
        public bool RepetitiveAccessBlocking { get; set; }
        public bool LocalCapacityControlForAccessGroup { get; set; }
        public bool MaxPersonCountDeleteNight { get; set; }
        public bool AntipassbackForAccessGroup { get; set; }

        public virtual ICollection<Valtelix_PersonSetting> Valtelix_PersonSettings { get; set; }
        public virtual ICollection<Valtelix_AccessGroupSetting> Valtelix_AccessGroupSettings { get; set; }
        public virtual ICollection<Visit> Visits { get; set; }
    }
}

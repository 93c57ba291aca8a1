/*
 * Maps master relays to their table, storing for each relay a device setting id, a number and a
 * time value, and sets nothing beyond table and column names.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_MasterRelayMap : CreatedModifiableEntityMap<Valtelix_MasterRelay>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_MasterRelay> builder)
        {
            builder.ToTable("Valtelix_MasterRelays", "dbo");
            builder.Property(x => x.DeviceSettingID).HasColumnName("DeviceSettingID");
            builder.Property(x => x.No).HasColumnName("No");
            builder.Property(x => x.Time).HasColumnName("Time");
        }
    }
}

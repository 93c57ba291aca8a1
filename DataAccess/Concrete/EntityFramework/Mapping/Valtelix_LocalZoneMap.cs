/*
 * Maps local zones to their table. Each row holds a device setting id, a zone number, an active
 * flag, capacity settings and antipassback settings, and apart from the explicit column names all
 * of them follow EF Core conventions.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_LocalZoneMap : CreatedModifiableEntityMap<Valtelix_LocalZone>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_LocalZone> builder)
        {
            builder.ToTable("Valtelix_LocalZones", "dbo");

            // DeviceSettingID is mapped only as a plain column, and this map declares no
            // relationship to the device setting table.
            builder.Property(x => x.DeviceSettingID).HasColumnName("DeviceSettingID");
            builder.Property(x => x.No).HasColumnName("No");
            builder.Property(x => x.IsActive).HasColumnName("IsActive");
            builder.Property(x => x.LocalCapacityClearActive).HasColumnName("LocalCapacityClearActive");
            builder.Property(x => x.LocalCapacityValue).HasColumnName("LocalCapacityValue");
            builder.Property(x => x.LokalAntipassbackSettings).HasColumnName("LokalAntipassbackSettings");
        }
    }
}

/*
 * Maps the link rows between global zones and device settings to their own table and makes both
 * ids required. Only columns are set here, with no foreign keys or uniqueness, so the same zone
 * and device pair can be stored twice.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_GlobalZoneDeviceSettingMap : BaseEntityMap<Valtelix_GlobalZoneDeviceSetting>
    {

        public override void Configure(EntityTypeBuilder<Valtelix_GlobalZoneDeviceSetting> builder)
        {
            builder.ToTable("Valtelix_GlobalZoneDeviceSettings", "dbo");
            builder.Property(x => x.Valtelix_GlobalZoneId).HasColumnName("Valtelix_GlobalZoneId").IsRequired();
            builder.Property(x => x.Valtelix_DeviceSettingId).HasColumnName("Valtelix_DeviceSettingId").IsRequired();
        }
    }
}

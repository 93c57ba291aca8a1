/*
 * Maps access group settings onto dbo.Valtelix_AccessGroupSettings, where each row ties an access
 * group to a device setting, a time zone and a reader, with a flag for whether that reader is
 * active.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_AccessGroupSettingMap : CreatedModifiableEntityMap<Valtelix_AccessGroupSetting>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_AccessGroupSetting> builder)
        {
            builder.ToTable("Valtelix_AccessGroupSettings", "dbo");
            // These ID columns are not configured as foreign keys here.
            builder.Property(x => x.AccessGroupID).HasColumnName("AccessGroupID");
            builder.Property(x => x.DeviceSettingID).HasColumnName("DeviceSettingID");
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID");
            builder.Property(x => x.ReaderID).HasColumnName("ReaderID");
            builder.Property(x => x.ReaderActive).HasColumnName("ReaderActive");
        }
    }
}

/*
 * Maps Valtelix_RelayStatusSetting to dbo.Valtelix_RelayStatusSettings with four required columns:
 * RelayCalendarSettingID, the two active flags and RelayNo.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_RelayStatusSettingMap : CreatedModifiableEntityMap<Valtelix_RelayStatusSetting>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_RelayStatusSetting> builder)
        {
            builder.ToTable(@"Valtelix_RelayStatusSettings", "dbo");

            // RelayCalendarSettingID is mapped as a plain column with no foreign key configured in
            // this map, and RelayNo has no range limit at this layer.
            builder.Property(x => x.RelayCalendarSettingID).HasColumnName("RelayCalendarSettingID").IsRequired();
            builder.Property(x => x.RelayActive).HasColumnName("RelayActive").IsRequired();
            builder.Property(x => x.RelayStatusActive).HasColumnName("RelayStatusActive").IsRequired();
            builder.Property(x => x.RelayNo).HasColumnName("RelayNo").IsRequired();


        }
    }

}

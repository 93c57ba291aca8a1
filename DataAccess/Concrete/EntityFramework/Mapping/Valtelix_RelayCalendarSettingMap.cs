/*
 * Maps Valtelix_RelayCalendarSetting to dbo.Valtelix_RelayCalendarSettings, marking all five
 * columns as required. RelayCalendarID is stored as a plain required value, and this map
 * configures no relationship for it.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_RelayCalendarSettingMap : CreatedModifiableEntityMap<Valtelix_RelayCalendarSetting>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_RelayCalendarSetting> builder)
        {
            builder.ToTable(@"Valtelix_RelayCalendarSettings", "dbo");

            builder.Property(x => x.RelayCalendarID).HasColumnName("RelayCalendarID").IsRequired();
            builder.Property(x => x.TimePeriod).HasColumnName("TimePeriod").IsRequired();
            builder.Property(x => x.TimePeriodActive).HasColumnName("TimePeriodActive").IsRequired();
            // StartHour and EndHour are only marked required; this layer enforces no range or
            // ordering between the two values.
            builder.Property(x => x.StartHour).HasColumnName("StartHour").IsRequired();
            builder.Property(x => x.EndHour).HasColumnName("EndHour").IsRequired();

        }
    }

}

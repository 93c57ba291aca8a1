/*
 * Maps Valtelix_RelayCalendar to dbo.Valtelix_RelayCalendars with a required DeviceSettingID,
 * DayID and a Name of at most 50 characters.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_RelayCalendarMap : CreatedModifiableEntityMap<Valtelix_RelayCalendar>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_RelayCalendar> builder)
        {
            builder.ToTable(@"Valtelix_RelayCalendars", "dbo");

            // Only columns are configured in this map; DeviceSettingID and DayID are plain
            // required values, and no relationship or value range is set up for them here.
            builder.Property(x => x.DeviceSettingID).HasColumnName("DeviceSettingID").IsRequired();
            builder.Property(x => x.DayID).HasColumnName("DayID").IsRequired();
            builder.Property(x => x.Name).HasMaxLength(50).HasColumnName("Name").IsRequired();

        }
    }
  
}

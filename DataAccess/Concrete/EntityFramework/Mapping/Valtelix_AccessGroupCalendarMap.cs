/*
 * Maps access group calendar entries onto dbo.Valtelix_AccessGroupCalendars, setting column names
 * and a 100-character Name limit. No column is marked required, so nullability follows the entity
 * property types.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_AccessGroupCalendarMap : CreatedModifiableEntityMap<Valtelix_AccessGroupCalendar>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_AccessGroupCalendar> builder)
        {
            builder.ToTable("Valtelix_AccessGroupCalendars", "dbo");
            builder.Property(x => x.No).HasColumnName("No");
            builder.Property(x => x.Name).HasColumnName("Name").HasMaxLength(100);
            builder.Property(x => x.WorkingMode).HasColumnName("WorkingMode");
            // The three access group IDs are plain columns, and no relationship or foreign key is
            // declared for them in this map.
            builder.Property(x => x.AccessGroupIDForCalendar1).HasColumnName("AccessGroupIDForCalendar1");
            builder.Property(x => x.AccessGroupIDForCalendar2).HasColumnName("AccessGroupIDForCalendar2");
            builder.Property(x => x.AccessGroupIDForCalendar3).HasColumnName("AccessGroupIDForCalendar3");
            // Date and hour are kept as separate columns, paired as Date1/Hour1 and Date2/Hour2.
            builder.Property(x => x.Date1).HasColumnName("Date1");
            builder.Property(x => x.Hour1).HasColumnName("Hour1");
            builder.Property(x => x.Date2).HasColumnName("Date2");
            builder.Property(x => x.Hour2).HasColumnName("Hour2");
        }
    }
}

/*
 * Maps Valtelix_PlanSixHourAccess onto dbo.Valtelix_PlanSixHourAccess. It configures a time zone
 * plus six numbered start/end time pairs, and every one of these thirteen columns is required.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanSixHourAccessMap : BaseEntityMap<Valtelix_PlanSixHourAccess>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanSixHourAccess> builder)
        {
            // The table name is singular, unlike the pluralised names of the other plan tables,
            // and must match the database exactly as written.
            builder.ToTable("Valtelix_PlanSixHourAccess", "dbo");
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID").IsRequired();
            // The pairs run from 1 to 6, each with a start and an end column of the same number.
            // Adding a seventh period needs a new entity property, a line here and a matching
            // database column.
            builder.Property(x => x.TimePeriodStartTime1).HasColumnName("TimePeriodStartTime1").IsRequired();
            builder.Property(x => x.TimePeriodEndTime1).HasColumnName("TimePeriodEndTime1").IsRequired();
            builder.Property(x => x.TimePeriodStartTime2).HasColumnName("TimePeriodStartTime2").IsRequired();
            builder.Property(x => x.TimePeriodEndTime2).HasColumnName("TimePeriodEndTime2").IsRequired();
            builder.Property(x => x.TimePeriodStartTime3).HasColumnName("TimePeriodStartTime3").IsRequired();
            builder.Property(x => x.TimePeriodEndTime3).HasColumnName("TimePeriodEndTime3").IsRequired();
            builder.Property(x => x.TimePeriodStartTime4).HasColumnName("TimePeriodStartTime4").IsRequired();
            builder.Property(x => x.TimePeriodEndTime4).HasColumnName("TimePeriodEndTime4").IsRequired();
            builder.Property(x => x.TimePeriodStartTime5).HasColumnName("TimePeriodStartTime5").IsRequired();
            builder.Property(x => x.TimePeriodEndTime5).HasColumnName("TimePeriodEndTime5").IsRequired();
            builder.Property(x => x.TimePeriodStartTime6).HasColumnName("TimePeriodStartTime6").IsRequired();
            builder.Property(x => x.TimePeriodEndTime6).HasColumnName("TimePeriodEndTime6").IsRequired();
        }
    }
}

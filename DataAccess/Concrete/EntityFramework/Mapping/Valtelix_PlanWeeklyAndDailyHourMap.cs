/*
 * Maps Valtelix_PlanWeeklyAndDailyHour onto dbo.Valtelix_PlanWeeklyAndDailyHours. It configures a
 * time zone plus seven numbered groups, each made of an active flag, a start time and an end time.
 * All twenty-two columns are required, so each row stores every group even when its flag is off.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanWeeklyAndDailyHourMap : BaseEntityMap<Valtelix_PlanWeeklyAndDailyHour>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanWeeklyAndDailyHour> builder)
        {
            builder.ToTable("Valtelix_PlanWeeklyAndDailyHours", "dbo");
            // TimeZoneID is required here as in the other plan maps.
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID").IsRequired();
            // Groups are numbered 1 to 7, and each group contributes DayActiveN, DayStartTimeN and
            // DayEndTimeN. For example, group 3 maps to the DayActive3, DayStartTime3 and
            // DayEndTime3 columns. Changing the number of groups means editing the entity, these
            // lines and the table together.
            builder.Property(x => x.DayActive1).HasColumnName("DayActive1").IsRequired();
            builder.Property(x => x.DayStartTime1).HasColumnName("DayStartTime1").IsRequired();
            builder.Property(x => x.DayEndTime1).HasColumnName("DayEndTime1").IsRequired();
            builder.Property(x => x.DayActive2).HasColumnName("DayActive2").IsRequired();
            builder.Property(x => x.DayStartTime2).HasColumnName("DayStartTime2").IsRequired();
            builder.Property(x => x.DayEndTime2).HasColumnName("DayEndTime2").IsRequired();
            builder.Property(x => x.DayActive3).HasColumnName("DayActive3").IsRequired();
            builder.Property(x => x.DayStartTime3).HasColumnName("DayStartTime3").IsRequired();
            builder.Property(x => x.DayEndTime3).HasColumnName("DayEndTime3").IsRequired();
            builder.Property(x => x.DayActive4).HasColumnName("DayActive4").IsRequired();
            builder.Property(x => x.DayStartTime4).HasColumnName("DayStartTime4").IsRequired();
            builder.Property(x => x.DayEndTime4).HasColumnName("DayEndTime4").IsRequired();
            builder.Property(x => x.DayActive5).HasColumnName("DayActive5").IsRequired();
            builder.Property(x => x.DayStartTime5).HasColumnName("DayStartTime5").IsRequired();
            builder.Property(x => x.DayEndTime5).HasColumnName("DayEndTime5").IsRequired();
            builder.Property(x => x.DayActive6).HasColumnName("DayActive6").IsRequired();
            builder.Property(x => x.DayStartTime6).HasColumnName("DayStartTime6").IsRequired();
            builder.Property(x => x.DayEndTime6).HasColumnName("DayEndTime6").IsRequired();
            builder.Property(x => x.DayActive7).HasColumnName("DayActive7").IsRequired();
            builder.Property(x => x.DayStartTime7).HasColumnName("DayStartTime7").IsRequired();
            builder.Property(x => x.DayEndTime7).HasColumnName("DayEndTime7").IsRequired();
        }
    }
}

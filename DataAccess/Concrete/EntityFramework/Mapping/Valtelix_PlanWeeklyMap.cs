/*
 * Maps Valtelix_PlanWeekly onto dbo.Valtelix_PlanWeeklies, with required TimeZoneID, StartTime,
 * EndTime and AdditionalHour columns.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanWeeklyMap : BaseEntityMap<Valtelix_PlanWeekly>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanWeekly> builder)
        {
            builder.ToTable("Valtelix_PlanWeeklies", "dbo");
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID").IsRequired();
            builder.Property(x => x.StartTime).HasColumnName("StartTime").IsRequired();
            builder.Property(x => x.EndTime).HasColumnName("EndTime").IsRequired();
            // AdditionalHour is marked required here, whereas the multi-hour plan map leaves its
            // AdditionalHour without IsRequired.
            builder.Property(x => x.AdditionalHour).HasColumnName("AdditionalHour").IsRequired();
        }
    }
}

/*
 * Maps Valtelix_PlanWeeklyDayOfWeek onto dbo.Valtelix_PlanWeeklyDayOfWeeks. PlanWeeklyID,
 * DayOfWeekID and IsActive are explicitly named, required columns.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanWeeklyDayOfWeekMap : BaseEntityMap<Valtelix_PlanWeeklyDayOfWeek>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanWeeklyDayOfWeek> builder)
        {
            builder.ToTable("Valtelix_PlanWeeklyDayOfWeeks", "dbo");
            // No relationship or unique index is declared here, so this mapping alone does not
            // stop duplicate PlanWeeklyID/DayOfWeekID pairs.
            builder.Property(x => x.PlanWeeklyID).HasColumnName("PlanWeeklyID").IsRequired();
            builder.Property(x => x.DayOfWeekID).HasColumnName("DayOfWeekID").IsRequired();
            builder.Property(x => x.IsActive).HasColumnName("IsActive").IsRequired();
        }
    }
}

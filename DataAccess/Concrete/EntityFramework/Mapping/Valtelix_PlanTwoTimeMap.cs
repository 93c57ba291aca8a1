/*
 * Maps Valtelix_PlanTwoTime onto dbo.Valtelix_PlanTwoTimes, with required TimeZoneID, StartTime
 * and EndTime columns.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanTwoTimeMap : BaseEntityMap<Valtelix_PlanTwoTime>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanTwoTime> builder)
        {
            builder.ToTable("Valtelix_PlanTwoTimes", "dbo");
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID").IsRequired();
            // This mapping places no constraint on how StartTime relates to EndTime.
            builder.Property(x => x.StartTime).HasColumnName("StartTime").IsRequired();
            builder.Property(x => x.EndTime).HasColumnName("EndTime").IsRequired();
        }
    }
}

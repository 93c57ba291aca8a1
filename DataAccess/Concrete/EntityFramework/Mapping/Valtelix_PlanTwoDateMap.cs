/*
 * Maps Valtelix_PlanTwoDate onto dbo.Valtelix_PlanTwoDates, with required TimeZoneID, StartDate
 * and EndDate columns.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanTwoDateMap : BaseEntityMap<Valtelix_PlanTwoDate>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanTwoDate> builder)
        {
            builder.ToTable("Valtelix_PlanTwoDates", "dbo");
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID").IsRequired();
            // No ordering between StartDate and EndDate is enforced by this mapping.
            builder.Property(x => x.StartDate).HasColumnName("StartDate").IsRequired();
            builder.Property(x => x.EndDate).HasColumnName("EndDate").IsRequired();
        }
    }
}

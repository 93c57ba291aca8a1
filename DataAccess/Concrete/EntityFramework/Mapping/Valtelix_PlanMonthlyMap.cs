/*
 * Maps Valtelix_PlanMonthly onto dbo.Valtelix_PlanMonthlies. TimeZoneID is the only property
 * configured here; the others follow conventions or the base map.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanMonthlyMap : BaseEntityMap<Valtelix_PlanMonthly>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanMonthly> builder)
        {
            builder.ToTable("Valtelix_PlanMonthlies", "dbo");
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID").IsRequired();
        }
    }
}

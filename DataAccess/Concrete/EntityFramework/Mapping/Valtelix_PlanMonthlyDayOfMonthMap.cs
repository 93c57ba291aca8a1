/*
 * Maps the Valtelix_PlanMonthlyDayOfMonth entity onto the dbo.Valtelix_PlanMonthlyDayOfMonths
 * table. PlanMonthlyID, DayOfMonthID and IsActive each get an explicit column name and are marked
 * required. Other properties keep EF Core conventions or whatever the base map sets.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanMonthlyDayOfMonthMap : BaseEntityMap<Valtelix_PlanMonthlyDayOfMonth>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanMonthlyDayOfMonth> builder)
        {
            builder.ToTable("Valtelix_PlanMonthlyDayOfMonths", "dbo");
            // Column names are given explicitly, so renaming a C# property leaves the database
            // column name unchanged.
            builder.Property(x => x.PlanMonthlyID).HasColumnName("PlanMonthlyID").IsRequired();
            builder.Property(x => x.DayOfMonthID).HasColumnName("DayOfMonthID").IsRequired();
            builder.Property(x => x.IsActive).HasColumnName("IsActive").IsRequired();
        }
    }
}

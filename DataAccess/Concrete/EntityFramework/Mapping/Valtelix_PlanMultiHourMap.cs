/*
 * Maps Valtelix_PlanMultiHour onto dbo.Valtelix_PlanMultiHours. It pins the time zone and three
 * start-hour columns as required and leaves AdditionalHour optional at the mapping level.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PlanMultiHourMap : BaseEntityMap<Valtelix_PlanMultiHour>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PlanMultiHour> builder)
        {
            builder.ToTable("Valtelix_PlanMultiHours", "dbo");
            builder.Property(x => x.TimeZoneID).HasColumnName("TimeZoneID").IsRequired();
            builder.Property(x => x.FirstStartHour).HasColumnName("FirstStartHour").IsRequired();
            builder.Property(x => x.SecondStartHour).HasColumnName("SecondStartHour").IsRequired();
            builder.Property(x => x.ThirdStartHour).HasColumnName("ThirdStartHour").IsRequired();
            // Unlike the three start hours, AdditionalHour has no IsRequired call, so whether the
            // column allows null depends on the property's own CLR type.
            builder.Property(x => x.AdditionalHour).HasColumnName("AdditionalHour");
        }
    }
}

/*
 * Maps Visit to dbo.Visits and gives its guest, host, date, explanation and access group
 * properties explicit column names.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class VisitMap : CreatedModifiableEntityMap<Visit>
    {
        public override void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Visit> builder)
        {
            builder.ToTable(@"Visits", "dbo");
            // No IsRequired, length or relationship is set here, so each column's nullability and
            // type follow EF Core conventions for its property type.
            builder.Property(x => x.GuestPersonID).HasColumnName("GuestPersonID");
            builder.Property(x => x.HostPersonID).HasColumnName("HostPersonID");
            builder.Property(x => x.StartDate).HasColumnName("StartDate");
            builder.Property(x => x.EndDate).HasColumnName("EndDate");
            builder.Property(x => x.Explanation).HasColumnName("Explanation");
            builder.Property(x => x.Valtelix_AccessGroupID).HasColumnName("Valtelix_AccessGroupID");


        }
    }
}

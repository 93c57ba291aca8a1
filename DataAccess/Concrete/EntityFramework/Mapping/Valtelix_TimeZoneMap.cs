/*
 * Maps Valtelix_TimeZone to dbo.Valtelix_TimeZones with a required No, a Name of up to 50
 * characters, Plan and AccessActive, and seeds one time zone row with Id 1.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_TimeZoneMap : CreatedModifiableEntityMap<Valtelix_TimeZone>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_TimeZone> builder)
        {
            builder.ToTable(@"Valtelix_TimeZones", "dbo");
            builder.Property(x => x.No).HasColumnName("No").IsRequired();
            builder.Property(x => x.Name).HasMaxLength(50).HasColumnName("Name").IsRequired();
            builder.Property(x => x.Plan).HasColumnName("Plan").IsRequired();
            builder.Property(x => x.AccessActive).HasColumnName("AccessActive").IsRequired();
            // The seed row sets No and Plan to 1 and AccessActive to true; because HasData needs
            // the key and every required column, CreatedUserID and CreatedDate are set as well.
            // Editing any of these values makes the next migration update the row.
            builder.HasData(new Valtelix_TimeZone[]
            {
                new Valtelix_TimeZone
                {
                    Id=1,
                    No=1,
                    Plan=1,
                    Name="Sınırsız",
                    AccessActive=true,
                    CreatedUserID=1,                    
                    CreatedDate=DateTime.Parse("2021-03-05")
                }
            }) ;
        }
    }
}

/*
 * Maps the weekday lookup entity onto dbo.DayOfWeeks for Entity Framework Core, limits and
 * requires its Name and Code columns, and seeds seven fixed rows so every database built from
 * migrations holds the same Ids and codes.
 */
using Core.DataAccess.Mapping;
using Core.Entities.Concrete;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using DayOfWeek = Entities.Concrete.DayOfWeek;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    /// <summary>
    /// Weekday lookup table. System is imported project-wide, so the alias above keeps DayOfWeek
    /// on Entities.Concrete rather than making it ambiguous with System.DayOfWeek.
    /// </summary>
    public class DayOfWeekMap : BaseEntityMap<DayOfWeek>
    {
        public override void Configure(EntityTypeBuilder<DayOfWeek> builder)
        {
            builder.ToTable("DayOfWeeks", "dbo");
            // Ten characters covers the longest seeded name, Cumartesi at nine, so a longer name
            // added to the seed would exceed the column.
            builder.Property(x => x.Name).HasColumnName("Name").HasMaxLength(10).IsRequired(true);
            // Code holds the Id as two zero-padded digits, as in Id 5 with Code "05", which is why
            // two characters are enough.
            builder.Property(x => x.Code).HasColumnName("Code").HasMaxLength(2).IsRequired(true);

            // Seed rows need explicit Ids, and changing or removing one here makes the next
            // migration update or delete that row.
            builder.HasData(new DayOfWeek()
            {
                Id = 1,
                Name = "Pazartesi",
                Code = "01",
            },
             new DayOfWeek
             {
                 Id = 2,
                 Name = "Salı",
                 Code = "02",
             },
             new DayOfWeek
             {
                 Id = 3,
                 Name = "Çarşamba",
                 Code = "03",
             },
             new DayOfWeek
             {
                 Id = 4,
                 Name = "Perşembe",
                 Code = "04",
             },
             new DayOfWeek
             {
                 Id = 5,
                 Name = "Cuma",
                 Code = "05",
             },
             new DayOfWeek
             {
                 Id = 6,
                 Name = "Cumartesi",
                 Code = "06",
             },
             new DayOfWeek
             {
                 Id = 7,
                 Name = "Pazar",
                 Code = "07",
             }
            );
        }
    }
}

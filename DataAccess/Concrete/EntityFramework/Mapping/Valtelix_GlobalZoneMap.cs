/*
 * Maps global zones to their table and seeds twenty fixed zones through HasData, so the migration
 * that creates the table also inserts them. The class derives from CreatedModifiableEntityMap, and
 * the seed rows fill in CreatedDate and CreatedUserID themselves.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_GlobalZoneMap : CreatedModifiableEntityMap<Valtelix_GlobalZone>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_GlobalZone> builder)
        {
            builder.ToTable("Valtelix_GlobalZones", "dbo");

            // No has no uniqueness rule here, and each seeded row keeps it equal to its Id.
            builder.Property(x => x.No).HasColumnName("No");
            // Fifty characters leave ample room for the seeded names, whose longest, Global 20,
            // has nine characters.
            builder.Property(x => x.Name).HasColumnName("Name").HasMaxLength(50).IsRequired();


            // EF Core needs explicit key values for seed rows, which is why every entry sets Id.
            // Id, No and the number in Name all run together from 1 to 20. The created date is a
            // fixed parsed value and not the current time, because seed data is compared against
            // the model snapshot, and a changing value would make every new migration update these
            // rows. Editing or removing an entry here likewise becomes an update or delete in the
            // next migration.
            builder.HasData(
                 new Valtelix_GlobalZone { Id = 1, Name = "Global 1", No = 1, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 2, Name = "Global 2", No = 2, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 3, Name = "Global 3", No = 3, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 4, Name = "Global 4", No = 4, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 5, Name = "Global 5", No = 5, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 6, Name = "Global 6", No = 6, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 7, Name = "Global 7", No = 7, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 8, Name = "Global 8", No = 8, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 9, Name = "Global 9", No = 9, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 10, Name = "Global 10", No = 10, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 11, Name = "Global 11", No = 11, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 12, Name = "Global 12", No = 12, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 13, Name = "Global 13", No = 13, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 14, Name = "Global 14", No = 14, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 15, Name = "Global 15", No = 15, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 16, Name = "Global 16", No = 16, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 17, Name = "Global 17", No = 17, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 18, Name = "Global 18", No = 18, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 19, Name = "Global 19", No = 19, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 },
                 new Valtelix_GlobalZone { Id = 20, Name = "Global 20", No = 20, CreatedDate = DateTime.Parse("2021-03-05"), CreatedUserID = 1 }
                 );
        }
    }
}

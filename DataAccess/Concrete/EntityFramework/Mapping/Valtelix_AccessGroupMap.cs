/*
 * Maps access groups onto dbo.Valtelix_AccessGroups with explicit column names and a 150-character
 * Name, and seeds one default group so a fresh database already has a group with Id 1.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_AccessGroupMap : CreatedModifiableEntityMap<Valtelix_AccessGroup>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_AccessGroup> builder)
        {
            builder.ToTable("Valtelix_AccessGroups", "dbo");
            builder.Property(x => x.No).HasColumnName("No");
            builder.Property(x => x.Name).HasColumnName("Name").HasMaxLength(150);
            builder.Property(x => x.AccessCount).HasColumnName("AccessCount");
            // This map ties neither zone-number column to another table, so both are stored as
            // plain values.
            builder.Property(x=>x.GlobalZoneNoForAccessCount).HasColumnName("GlobalZoneNoForAccessCount");
            builder.Property(x => x.MaxNumberOfPeopleInsideForAccessGroup).HasColumnName("MaxNumberOfPeopleInsideForAccessGroup");
            builder.Property(x => x.GlobalZoneNoForMaxPersonVehicleCount).HasColumnName("GlobalZoneNoForMaxPersonVehicleCount");
            builder.Property(x => x.RepetitiveAccessBlocking).HasColumnName("RepetitiveAccessBlocking");
            builder.Property(x => x.LocalCapacityControlForAccessGroup).HasColumnName("LocalCapacityControlForAccessGroup");
            builder.Property(x => x.MaxPersonCountDeleteNight).HasColumnName("MaxPersonCountDeleteNight");
            builder.Property(x => x.AntipassbackForAccessGroup).HasColumnName("AntipassbackForAccessGroup");
            // Seed values must be constants, so CreatedDate is parsed from a fixed literal rather
            // than read from the clock. A value that changed on every run would make each new
            // migration rewrite this row. The counts are 0, all flags are false, and the row is
            // created by user 1.
            builder.HasData(
              new Valtelix_AccessGroup() { Id = 1, Name = "Sınırsız Geçiş", No = 1, AccessCount = 0, GlobalZoneNoForAccessCount = 1, MaxNumberOfPeopleInsideForAccessGroup = 0, GlobalZoneNoForMaxPersonVehicleCount = 1, RepetitiveAccessBlocking = false, LocalCapacityControlForAccessGroup = false, MaxPersonCountDeleteNight = false, AntipassbackForAccessGroup = false, CreatedUserID = 1, CreatedDate = DateTime.Parse("2021-03-05") }
            );
        }
    }
}

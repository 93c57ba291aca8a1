/*
 * Maps Valtelix_Reader onto dbo.Valtelix_Readers through the CreatedModifiableEntityMap base
 * rather than BaseEntityMap. Only Name, No and MasterRelayNo are marked required, and Name gets a
 * length limit. The remaining listed columns are named explicitly but take their nullability from
 * their CLR types.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_ReaderMap : CreatedModifiableEntityMap<Valtelix_Reader>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_Reader> builder)
        {
            builder.ToTable("Valtelix_Readers", "dbo");
            // DeviceSettingID, IsActive and the properties from PassType onward have no IsRequired
            // call, so they are nullable only if their property types are.
            builder.Property(x => x.DeviceSettingID).HasColumnName("DeviceSettingID");
            builder.Property(x => x.IsActive).HasColumnName("IsActive");
            // Name is limited to 16 characters. By default EF Core does not check the length
            // before saving, so a longer value reaches the database, which enforces the column
            // size.
            builder.Property(x => x.Name).HasColumnName("Name").IsRequired().HasMaxLength(16);
            // No and MasterRelayNo are required, so their columns are created as not null.
            builder.Property(x => x.No).HasColumnName("No").IsRequired();
            builder.Property(x => x.MasterRelayNo).HasColumnName("MasterRelayNo").IsRequired();
            builder.Property(x => x.PassType).HasColumnName("PassType");
            builder.Property(x => x.LocalZoneID).HasColumnName("LocalZoneID");
            builder.Property(x => x.ControlMode).HasColumnName("ControlMode");
            builder.Property(x => x.ReaderModel).HasColumnName("ReaderModel");
            builder.Property(x => x.ButtonDetectorInput).HasColumnName("ButtonDetectorInput");
            builder.Property(x => x.RelayOption).HasColumnName("RelayOption");


        }
    }
}

/*
 * Maps the device setting entity to its table, giving each property a fixed column name, putting
 * length limits on the network and identity strings and making the name required. It derives from
 * CreatedModifiableEntityMap and overrides Configure, which EF Core runs while building the model,
 * so any change here alters the schema and needs a new migration.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_DeviceSettingMap : CreatedModifiableEntityMap<Valtelix_DeviceSetting>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_DeviceSetting> builder)
        {
            // The table name and schema are set explicitly, so renaming the entity class leaves
            // the database table unchanged.
            builder.ToTable("Valtelix_DeviceSettings", "dbo");

            // Name is the only column in this map that is both required and length-limited, so
            // saving a setting with a null Name fails.
            builder.Property(x => x.Name).HasColumnName("Name").HasMaxLength(100).IsRequired();
            // Fifteen characters fit the longest dotted IPv4 text, for example 192.168.100.200.
            // Gateway, SubnetMask and RemoteIPAddress use the same limit, so longer IPv6 text
            // would not fit.
            builder.Property(x => x.IPAddress).HasColumnName("IPAddress").HasMaxLength(15);
            // Port and every setting from DeviceModel on set only a column name equal to the
            // property name, so type, nullability and length follow EF Core conventions for each
            // property's CLR type.
            builder.Property(x => x.Port).HasColumnName("Port");
            builder.Property(x => x.Gateway).HasColumnName("Gateway").HasMaxLength(15);
            builder.Property(x => x.SubnetMask).HasColumnName("SubnetMask").HasMaxLength(15);
            // MacAddress and SerialNumber allow up to 100 characters, well beyond the 17 that a
            // colon-separated MAC address needs.
            builder.Property(x => x.MacAddress).HasColumnName("MacAddress").HasMaxLength(100);
            builder.Property(x => x.SerialNumber).HasColumnName("SerialNumber").HasMaxLength(100);
            builder.Property(x => x.DeviceModel).HasColumnName("DeviceModel");
            builder.Property(x => x.No).HasColumnName("No");
            builder.Property(x => x.WorkingMode).HasColumnName("WorkingMode");
            builder.Property(x => x.RemoteIPAddress).HasColumnName("RemoteIPAddress").HasMaxLength(15);
            builder.Property(x => x.PortSettingRS485).HasColumnName("PortSettingRS485");
            builder.Property(x => x.StatusDataUpdateTime).HasColumnName("StatusDataUpdateTime");
            builder.Property(x => x.StatusDataUpdateActive).HasColumnName("StatusDataUpdateActive");
            builder.Property(x => x.StatusDataUpdateType).HasColumnName("StatusDataUpdateType");
            builder.Property(x => x.OutputButtonActive).HasColumnName("OutputButtonActive");
            builder.Property(x => x.InputFunction).HasColumnName("InputFunction");
            builder.Property(x => x.VehicleDetectorTriggerTime).HasColumnName("VehicleDetectorTriggerTime");
            builder.Property(x => x.GlobalAntipassback).HasColumnName("GlobalAntipassback");
            builder.Property(x => x.GlobalMaxInControl).HasColumnName("GlobalMaxInControl");
            builder.Property(x => x.GlobalPassCountControl).HasColumnName("GlobalPassCountControl");
            builder.Property(x => x.GlobalCapacityControl).HasColumnName("GlobalCapacityControl");
            builder.Property(x => x.SameTagBlockTime).HasColumnName("SameTagBlockTime");
            builder.Property(x => x.SameTagBlockType).HasColumnName("SameTagBlockType");
            builder.Property(x => x.SameTagBlockMinSecHour).HasColumnName("SameTagBlockMinSecHour");
            builder.Property(x => x.TemporaryEntryGroupForUsersActive).HasColumnName("TemporaryEntryGroupForUsersActive");
            builder.Property(x => x.FireAlarmInputActive).HasColumnName("FireAlarmInputActive");
            builder.Property(x => x.FireAlarmBroadcast).HasColumnName("FireAlarmBroadcast");
            builder.Property(x => x.SendSettingsWithTCP).HasColumnName("SendSettingsWithTCP");

            
        }
    }
}

/*
 * Maps access event records onto dbo.Valtelix_AccessEventDatas, where device, reader, event code
 * and time are required and the person, company and vehicle details may be absent. Three named
 * indexes serve lookups by user and time, by serial number and by tag.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_AccessEventDataMap : BaseEntityMap<Valtelix_AccessEventData>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_AccessEventData> builder)
        {
            builder.ToTable("Valtelix_AccessEventDatas", "dbo");
            builder.Property(x => x.DeviceNo).HasColumnName("DeviceNo").IsRequired(true);
            // SerialNumber is only four characters long, yet it still gets its own index below.
            builder.Property(x => x.SerialNumber).HasColumnName("SerialNumber").HasMaxLength(4).IsRequired(true);
            builder.Property(x => x.ReaderNo).HasColumnName("ReaderNo").IsRequired(true);
            builder.Property(x => x.ReaderName).HasColumnName("ReaderName").HasMaxLength(16).IsRequired(true);
            builder.Property(x => x.EventCodeName).HasColumnName("EventCodeName").HasMaxLength(50).IsRequired(true);
            builder.Property(x => x.EventCode).HasColumnName("EventCode").IsRequired(true);
            builder.Property(x => x.PassType).HasColumnName("PassType");
            builder.Property(x => x.UserNo).HasColumnName("UserNo");
            builder.Property(x => x.EventTime).HasColumnName("EventTime").IsRequired(true);
            // From here on the descriptive columns are optional, so an event can be stored with no
            // tag or person matched to it.
            builder.Property(x => x.TagId).HasColumnName("TagId").HasMaxLength(10).IsRequired(false);
            builder.Property(x => x.FirstName).HasColumnName("FirstName").HasMaxLength(100).IsRequired(false);
            builder.Property(x => x.LastName).HasColumnName("LastName").HasMaxLength(100).IsRequired(false);
            builder.Property(x => x.CompanyName).HasColumnName("CompanyName").HasMaxLength(100).IsRequired(false);
            builder.Property(x => x.DepartmentName).HasColumnName("DepartmentName").HasMaxLength(100).IsRequired(false);
            builder.Property(x => x.BlockName).HasColumnName("BlockName").HasMaxLength(50).IsRequired(false);
            builder.Property(x => x.PersonID).HasColumnName("PersonID").IsRequired(false);
            builder.Property(x => x.Plate).HasColumnName("Plate").HasMaxLength(11).IsRequired(false);
            // UserNo leads this composite index, so it serves queries filtered by user, optionally
            // with an EventTime range, but not queries filtered by time alone.
            builder.HasIndex(x => new { x.UserNo, x.EventTime }).HasName("IX_Valtelix_AccessEventDatas_UserNo_EventTime");
            // Explicit index names keep the database names fixed regardless of EF naming
            // conventions.
            builder.HasIndex(x => x.SerialNumber).HasName("IX_Valtelix_AccessEventDatas_SerialNumber");
            builder.HasIndex(x => x.TagId).HasName("IX_Valtelix_AccessEventDatas_TagId");
        }
    }
}

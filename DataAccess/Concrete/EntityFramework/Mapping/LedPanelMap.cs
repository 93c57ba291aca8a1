/*
 * Maps the LED panel entity onto dbo.LedPanels, with a required name and length limits on its
 * network settings.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class LedPanelMap : BaseEntityMap<LedPanel>
    {
        public override void Configure(EntityTypeBuilder<LedPanel> builder)
        {
            builder.ToTable("LedPanels", "dbo");
            builder.Property(x => x.Name).HasColumnName("Name").HasMaxLength(100).IsRequired(true);
            builder.Property(x => x.IPAddress).HasColumnName("IPAddress").HasMaxLength(15);
            builder.Property(x => x.Port).HasColumnName("Port");
            builder.Property(x => x.Gateway).HasColumnName("Gateway").HasMaxLength(15);
            builder.Property(x => x.SubnetMask).HasColumnName("SubnetMask").HasMaxLength(15);
            builder.Property(x => x.MacAddress).HasColumnName("MacAddress").HasMaxLength(100);
            // FixedWriting is made optional outright, while columns without IsRequired take their
            // nullability from the property type.
            builder.Property(x => x.FixedWriting).HasColumnName("FixedWriting").HasMaxLength(100).IsRequired(false);
        }
    }
}

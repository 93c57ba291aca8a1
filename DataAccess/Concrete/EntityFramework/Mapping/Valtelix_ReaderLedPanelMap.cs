/*
 * Maps Valtelix_ReaderLedPanel onto dbo.Valtelix_ReaderLedPanels.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_ReaderLedPanelMap : BaseEntityMap<Valtelix_ReaderLedPanel>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_ReaderLedPanel> builder)
        {
            // Only the table name is set; every column comes from conventions or the base map.
            builder.ToTable("Valtelix_ReaderLedPanels", "dbo");
            
        }
    }
}

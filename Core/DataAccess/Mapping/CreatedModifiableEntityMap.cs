using Core.Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Core.DataAccess.Mapping
{
    /// <summary>
    /// Base of the maps of audited entities; the audit columns keep their conventions.
    /// </summary>
    public abstract class CreatedModifiableEntityMap<T> : IEntityTypeConfiguration<T> where T : CreatedModifiableEntity
    {
        public abstract void Configure(EntityTypeBuilder<T> builder);
    }
}

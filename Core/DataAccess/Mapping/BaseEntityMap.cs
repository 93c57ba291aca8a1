using Core.Entities.Abstract;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Core.DataAccess.Mapping
{
    /// <summary>
    /// Base of the maps of entities with an integer key; the key comes from the Id convention.
    /// </summary>
    public abstract class BaseEntityMap<T> : IEntityTypeConfiguration<T> where T : class, IBaseEntity
    {
        public abstract void Configure(EntityTypeBuilder<T> builder);
    }
}

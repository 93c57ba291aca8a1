/*
 * Maps PersonType to dbo.PersonTypes, links it to many persons, and seeds two fixed types with Ids
 * 1 and 2.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class PersonTypeMap : BaseEntityMap<PersonType>
    {
        public override void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<PersonType> builder)
        {
            builder.ToTable(@"PersonTypes", "dbo");
            // With NoAction the database blocks deleting a type while persons still use it.
            builder.HasMany(a => a.Persons).WithOne(b => b.PersonType).OnDelete(DeleteBehavior.NoAction);
            builder.Property(x => x.Name).HasColumnName("Name");
            // The seed rows set only Id and Name, since this map derives from BaseEntityMap and
            // not from the created/modified base used by the other maps.
            builder.HasData(new PersonType[]
            {
                new PersonType{Id=1,Name="Üye"},
                new PersonType{Id=2,Name="Ziyaretçi"}
            });
        }
    }
}

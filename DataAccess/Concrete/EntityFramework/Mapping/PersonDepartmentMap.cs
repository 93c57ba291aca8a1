/*
 * Maps PersonDepartment to dbo.PersonDepartments with a required Name of up to 150 characters,
 * links it to many persons, and seeds one department with Id 1.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using System;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class PersonDepartmentMap : CreatedModifiableEntityMap<PersonDepartment>
    {
        public override void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<PersonDepartment> builder)
        {
            builder.ToTable(@"PersonDepartments", "dbo");
            // With NoAction the database refuses to delete a department while persons still
            // reference it, so those persons must point elsewhere first.
            builder.HasMany(x => x.Persons).WithOne(x => x.PersonDepartment).OnDelete(DeleteBehavior.NoAction);
            builder.Property(x => x.Name).HasMaxLength(150).HasColumnName("Name").IsRequired();
            // The seed row sets only the key, Name and the created fields, which is what HasData
            // needs for this entity.
            builder.HasData(new PersonDepartment[]
            {
                new PersonDepartment
                {
                    Id=1,
                    CreatedDate=DateTime.Parse("2021-03-05"),
                    CreatedUserID=1,
                    Name="Belirlenmedi"
                }
            });
        }
    }
}

/*
 * Maps PersonCompany to dbo.PersonCompanies with a required Name, optional contact fields with
 * their own length caps, and a one-to-many link to Person. It also seeds one company row with Id
 * 1, which migrations insert into the table.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using System;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class PersonCompanyMap : CreatedModifiableEntityMap<PersonCompany>
    {
        public override void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<PersonCompany> builder)
        {
            builder.ToTable(@"PersonCompanies", "dbo");
            // No foreign key is named here, so EF Core picks it by convention; with NoAction the
            // database rejects deleting a company that persons still reference, so those persons
            // must be moved or removed first.
            builder.HasMany(x => x.Persons).WithOne(x => x.PersonCompany).OnDelete(DeleteBehavior.NoAction);
            builder.Property(x => x.Name).HasMaxLength(150).HasColumnName("Name").IsRequired();

            builder.Property(x => x.AuthorizedFirstName).HasMaxLength(50).HasColumnName("AuthorizedFirstName").IsRequired(false);
            builder.Property(x => x.AuthorizedLastName).HasMaxLength(50).HasColumnName("AuthorizedLastName").IsRequired(false);
            builder.Property(x => x.Email).HasMaxLength(50).HasColumnName("Email").IsRequired(false);
            // Phone columns hold at most 14 characters, so a longer value will not fit the column
            // on save.
            builder.Property(x => x.PhoneNumber).HasMaxLength(14).HasColumnName("PhoneNumber").IsRequired(false);
            builder.Property(x => x.MobilePhoneNumber).HasMaxLength(14).HasColumnName("MobilePhoneNumber").IsRequired(false);
            // ImageUrl has no length cap here, unlike the other strings, so the provider's default
            // string column type applies.
            builder.Property(x => x.ImageUrl).HasColumnName("ImageUrl").IsRequired(false);

            // HasData rows need an explicit key and every required column, which is why Name and
            // the created fields are set; the optional fields get empty strings rather than null,
            // and changing any value makes the next migration update the seeded row.
            builder.HasData(new PersonCompany[]
            {
                new PersonCompany
                {
                    Id=1,
                    Name="Belirlenmedi",
                    CreatedDate=DateTime.Parse("2021-03-05"),
                    CreatedUserID=1,
                    PhoneNumber=string.Empty,
                    AuthorizedFirstName=string.Empty,
                    AuthorizedLastName=string.Empty,
                    Email=string.Empty,
                    ImageUrl=string.Empty,
                    MobilePhoneNumber=string.Empty
                }
            });
        }
    }
}

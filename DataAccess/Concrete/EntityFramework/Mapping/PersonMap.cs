/*
 * Maps Person to dbo.Persons: first and last names are required and capped at 100 characters,
 * while contact and address fields are optional with their own caps. TagId and Plate get named
 * indexes for lookups, and each person owns many Valtelix_AccessEventData rows through a nullable
 * PersonID.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class PersonMap : CreatedModifiableEntityMap<Person>
    {
        public override void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Person> builder)
        {
            builder.ToTable(@"Persons", "dbo");
            // Deleting a person keeps its access event rows and sets their PersonID to null, so
            // the event history outlives the person record.
            builder.HasMany(a => a.Valtelix_AccessEventDatas).WithOne(b => b.Person).HasForeignKey(x => x.PersonID).OnDelete(DeleteBehavior.SetNull).IsRequired(false);
            builder.Property(x => x.FirstName).HasMaxLength(100).HasColumnName("FirstName").IsRequired();
            builder.Property(x => x.LastName).HasMaxLength(100).HasColumnName("LastName").IsRequired();
            builder.Property(x => x.IdentityNumber).HasMaxLength(20).HasColumnName("IdentityNumber").IsRequired(false);
            builder.Property(x => x.Email).HasMaxLength(50).HasColumnName("Email").IsRequired(false);
            builder.Property(x => x.ImageUrl).HasMaxLength(150).HasColumnName("ImageUrl").IsRequired(false);          
            builder.Property(x => x.MobilePhoneNumber).HasMaxLength(14).HasColumnName("MobilePhoneNumber").IsRequired(false);
            builder.Property(x => x.ApartmentNumber).HasMaxLength(50).HasColumnName("ApartmentNumber").IsRequired(false);
            builder.Property(x => x.AddressDetail).HasMaxLength(250).HasColumnName("AddressDetail").IsRequired(false);
            // IsRequired(false) lets the BirthDate, TagId and Plate columns hold null, and none of
            // the three gets a length cap here.
            builder.Property(x => x.BirthDate).HasColumnName("BirthDate").IsRequired(false);
            builder.Property(x => x.TagId).HasColumnName("TagId").IsRequired(false);
            builder.Property(x => x.Plate).HasColumnName("Plate").IsRequired(false);

            // Neither index calls IsUnique, so two persons may share a TagId or a Plate; the
            // explicit names fix the index names that migrations create.
            builder.HasIndex(x => x.TagId).HasName("IX_Persons_TagId");
            builder.HasIndex(x => x.Plate).HasName("IX_Persons_Plate");


        }
    }
}

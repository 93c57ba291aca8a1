/*
 * Maps PersonBlock to dbo.PersonBlocks, requires a Name of at most 150 characters, and links each
 * block to many Person rows through a nullable PersonBlockID key.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class PersonBlockMap : CreatedModifiableEntityMap<PersonBlock>
    {
        public override void Configure(EntityTypeBuilder<PersonBlock> builder)
        {
            builder.ToTable(@"PersonBlocks", "dbo");
         
            // Deleting a block sets the PersonBlockID of its persons to null instead of deleting
            // them, and IsRequired(false) keeps that key optional so a person can exist without a
            // block.
            builder.HasMany(a => a.Persons).WithOne(b => b.PersonBlock).HasForeignKey(x => x.PersonBlockID).OnDelete(DeleteBehavior.SetNull).IsRequired(false);
            builder.Property(x => x.Name).HasMaxLength(150).HasColumnName("Name").IsRequired();

        }
    }
  
}

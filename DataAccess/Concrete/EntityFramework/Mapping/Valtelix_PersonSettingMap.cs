/*
 * Maps per-person device settings to their table with a required person id, a required user number
 * and an optional password of at most four characters, and adds lookup indexes on both ids.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class Valtelix_PersonSettingMap : CreatedModifiableEntityMap<Valtelix_PersonSetting>
    {
        public override void Configure(EntityTypeBuilder<Valtelix_PersonSetting> builder)
        {
            builder.ToTable("Valtelix_PersonSettings", "dbo");

            builder.Property(x => x.PersonID).HasColumnName("PersonID").IsRequired();
            builder.Property(x => x.UserNo).HasColumnName("UserNo").IsRequired();
            builder.Property(x => x.Password).HasColumnName("Password").HasMaxLength(4).IsRequired(false);
            builder.Property(x => x.AccessGroupCalendarActive).HasColumnName("AccessGroupCalendarActive");
            builder.Property(x => x.IsInside).HasColumnName("IsInside");

            // Both indexes are non-unique by default, so several rows may share a UserNo or a
            // PersonID. The explicit names fix the index names that migrations create.
            builder.HasIndex(x => x.UserNo).HasName("IX_Valtelix_PersonSettings_UserNo");
            builder.HasIndex(x => x.PersonID).HasName("IX_Valtelix_PersonSettings_PersonID");
        }
    }
}

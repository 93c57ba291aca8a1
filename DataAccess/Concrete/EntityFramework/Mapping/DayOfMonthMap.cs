/*
 * Maps the DayOfMonth entity to the dbo.DayOfMonths table and seeds it with one fixed row for each
 * day of the month, Ids 1 to 31.
 */
using Core.DataAccess.Mapping;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DataAccess.Concrete.EntityFramework.Mapping
{
    public class DayOfMonthMap : BaseEntityMap<DayOfMonth>
    {
        public override void Configure(EntityTypeBuilder<DayOfMonth> builder)
        {
            // The schema and table name are fixed here; renaming either one changes the migration
            // that the model produces.
            builder.ToTable("DayOfMonths", schema: "dbo");
            // Name is required and holds at most 10 characters; the longest seed value, such as
            // 31. Gün, has 7, so every seed fits.
            builder.Property(x => x.Name).HasColumnName("Name").HasMaxLength(10).IsRequired(true);
            // HasData rows are written by migrations and need explicit key values, so each Id is
            // set by hand. Editing, adding or removing a row here makes the next migration update,
            // insert or delete that row. The 31 rows cover Ids 1 to 31, each named from its day
            // number.
            builder.HasData(
                new DayOfMonth() { Id = 1, Name = "1. Gün" },
                new DayOfMonth() { Id = 2, Name = "2. Gün" },
                new DayOfMonth() { Id = 3, Name = "3. Gün" },
                new DayOfMonth() { Id = 4, Name = "4. Gün" },
                new DayOfMonth() { Id = 5, Name = "5. Gün" },
                new DayOfMonth() { Id = 6, Name = "6. Gün" },
                new DayOfMonth() { Id = 7, Name = "7. Gün" },
                new DayOfMonth() { Id = 8, Name = "8. Gün" },
                new DayOfMonth() { Id = 9, Name = "9. Gün" },
                new DayOfMonth() { Id = 10, Name = "10. Gün" },
                new DayOfMonth() { Id = 11, Name = "11. Gün" },
                new DayOfMonth() { Id = 12, Name = "12. Gün" },
                new DayOfMonth() { Id = 13, Name = "13. Gün" },
                new DayOfMonth() { Id = 14, Name = "14. Gün" },
                new DayOfMonth() { Id = 15, Name = "15. Gün" },
                new DayOfMonth() { Id = 16, Name = "16. Gün" },
                new DayOfMonth() { Id = 17, Name = "17. Gün" },
                new DayOfMonth() { Id = 18, Name = "18. Gün" },
                new DayOfMonth() { Id = 19, Name = "19. Gün" },
                new DayOfMonth() { Id = 20, Name = "20. Gün" },
                new DayOfMonth() { Id = 21, Name = "21. Gün" },
                new DayOfMonth() { Id = 22, Name = "22. Gün" },
                new DayOfMonth() { Id = 23, Name = "23. Gün" },
                new DayOfMonth() { Id = 24, Name = "24. Gün" },
                new DayOfMonth() { Id = 25, Name = "25. Gün" },
                new DayOfMonth() { Id = 26, Name = "26. Gün" },
                new DayOfMonth() { Id = 27, Name = "27. Gün" },
                new DayOfMonth() { Id = 28, Name = "28. Gün" },
                new DayOfMonth() { Id = 29, Name = "29. Gün" },
                new DayOfMonth() { Id = 30, Name = "30. Gün" },
                new DayOfMonth() { Id = 31, Name = "31. Gün" }
            );
        }
    }
}

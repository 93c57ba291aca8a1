/*
 * Entity Framework Core context over a local SQLite database file. It exposes one set per stored
 * entity, picks its provider and lazy loading in OnConfiguring, and builds the model from
 * per-entity map classes in OnModelCreating. Its SaveChanges override walks the change tracker
 * before writing and stamps creation and modification dates and user IDs onto audited entities. It
 * takes the user from the static LoginViewModel.ApplicationUserID, which is read at save time, so
 * that value must hold the current user before any save that should record who made the change.
 */
using DataAccess.Concrete.EntityFramework.Mapping;
using Entities.ComplexTypes;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Proxies;
using Core.Entities.Concrete;
using DayOfWeek = Entities.Concrete.DayOfWeek;

namespace DataAccess.Concrete.Contexts
{
    /// <summary>
    /// OnConfiguring sets the provider without checking for existing options, so every instance
    /// opens the same relative-path database with the same settings.
    /// </summary>
    public class Mw305Context : DbContext
    {
        /// <summary>
        /// Each set here has a same-named map applied in OnModelCreating; a new entity needs both a
        /// set and a map entry there to get its configured table shape rather than EF's
        /// conventions.
        /// </summary>
        public virtual DbSet<LedPanel> LedPanels { get; set; }
        /// <summary>
        /// DayOfWeek here is the entity type brought in by the using alias, not System.DayOfWeek.
        /// </summary>
        public virtual DbSet<DayOfWeek> DayOfWeeks { get; set; }
        public virtual DbSet<DayOfMonth> DayOfMonths { get; set; }
        public virtual DbSet<Person> Persons { get; set; }
        public virtual DbSet<PersonCompany> PersonCompanies { get; set; }
        public virtual DbSet<PersonDepartment> PersonDepartments { get; set; }
        public virtual DbSet<PersonBlock> PersonBlocks { get; set; }
        public virtual DbSet<PersonType> PersonTypes { get; set; }
        /// <summary>
        /// The live tracking and report contracts in DataAccess.Abstract are typed to this same
        /// entity, so all three read and write the rows in this one set.
        /// </summary>
        public virtual DbSet<Valtelix_AccessEventData> Valtelix_AccessEventDatas { get; set; }
        public virtual DbSet<Valtelix_AccessGroup> Valtelix_AccessGroups { get; set; }
        public virtual DbSet<Valtelix_AccessGroupCalendar> Valtelix_AccessGroupCalendars { get; set; }
        public virtual DbSet<Valtelix_AccessGroupSetting> Valtelix_AccessGroupSettings { get; set; }
        public virtual DbSet<Valtelix_DeviceSetting> Valtelix_DeviceSettings { get; set; }
        public virtual DbSet<Valtelix_GlobalZone> Valtelix_GlobalZones { get; set; }
        public virtual DbSet<Valtelix_LocalZone> Valtelix_LocalZones { get; set; }
        public virtual DbSet<Valtelix_MasterRelay> Valtelix_MasterRelays { get; set; }
        public virtual DbSet<Valtelix_PlanMonthlyDayOfMonth> Valtelix_PlanMonthlyDayOfMonths { get; set; }
        public virtual DbSet<Valtelix_PlanWeeklyDayOfWeek> Valtelix_PlanWeeklyDayOfWeeks { get; set; }
        public virtual DbSet<Valtelix_PlanMonthly> Valtelix_PlanMonthlies { get; set; }
        public virtual DbSet<Valtelix_PlanMultiHour> Valtelix_PlanMultiHours { get; set; }
        public virtual DbSet<Valtelix_PlanSixHourAccess> Valtelix_PlanSixHourAccesses { get; set; }
        public virtual DbSet<Valtelix_PlanTwoDate> Valtelix_PlanTwoDates { get; set; }
        public virtual DbSet<Valtelix_PlanTwoTime> Valtelix_PlanTwoTimes { get; set; }
        public virtual DbSet<Valtelix_PlanWeekly> Valtelix_PlanWeeklies { get; set; }
        public virtual DbSet<Valtelix_PlanWeeklyAndDailyHour> Valtelix_PlanWeeklyAndDailyHours { get; set; }
        public virtual DbSet<Valtelix_Reader> Valtelix_Readers { get; set; }
        public virtual DbSet<Valtelix_RelayCalendar> Valtelix_RelayCalendars { get; set; }
        public virtual DbSet<Valtelix_RelayCalendarSetting> Valtelix_RelayCalendarSettings { get; set; }
        public virtual DbSet<Valtelix_RelayStatusSetting> Valtelix_RelayStatusSettings { get; set; }
        public virtual DbSet<Valtelix_TimeZone> Valtelix_TimeZones { get; set; }
        public virtual DbSet<Valtelix_PersonSetting> Valtelix_PersonSettings { get; set; }
        public virtual DbSet<Valtelix_ReaderLedPanel> Valtelix_ReaderLedPanels { get; set; }
        public virtual DbSet<Valtelix_GlobalZoneDeviceSetting> Valtelix_GlobalZoneDeviceSettings { get; set; }
        public virtual DbSet<Visit> Visits { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // A relative Data Source resolves against the process working directory, so starting
            // from another folder opens or creates a different database file. Foreign keys are
            // turned on here, because the system's SQLite library leaves them off by default and
            // the cascade deletes rely on them.
            var connectionString = @"Data Source=mw305db;Foreign Keys=True;";
            // Lazy loading proxies make EF generate subclasses of the entities, so navigation
            // properties must be virtual and entity classes unsealed; reading an unloaded
            // navigation runs a query, which fails once the context has been disposed.
            optionsBuilder.UseSqlite(connectionString).UseLazyLoadingProxies();
        }

        /// <summary>
        /// The maps are applied one after another, and a later fluent call on the same entity and
        /// property wins over an earlier one.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new LedPanelMap());
            modelBuilder.ApplyConfiguration(new DayOfMonthMap());
            modelBuilder.ApplyConfiguration(new DayOfWeekMap());
            modelBuilder.ApplyConfiguration(new PersonMap());
            modelBuilder.ApplyConfiguration(new PersonCompanyMap());
            modelBuilder.ApplyConfiguration(new PersonDepartmentMap());
            modelBuilder.ApplyConfiguration(new PersonBlockMap());
            modelBuilder.ApplyConfiguration(new PersonTypeMap());
            modelBuilder.ApplyConfiguration(new Valtelix_AccessEventDataMap());
            modelBuilder.ApplyConfiguration(new Valtelix_AccessGroupMap());
            modelBuilder.ApplyConfiguration(new Valtelix_AccessGroupSettingMap());
            modelBuilder.ApplyConfiguration(new Valtelix_AccessGroupCalendarMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanMonthlyDayOfMonthMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanWeeklyDayOfWeekMap());
            modelBuilder.ApplyConfiguration(new Valtelix_DeviceSettingMap());
            modelBuilder.ApplyConfiguration(new Valtelix_LocalZoneMap());
            modelBuilder.ApplyConfiguration(new Valtelix_MasterRelayMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanMonthlyMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanMultiHourMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanSixHourAccessMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanTwoDateMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanTwoTimeMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanWeeklyMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PlanWeeklyAndDailyHourMap());
            modelBuilder.ApplyConfiguration(new Valtelix_ReaderMap());
            modelBuilder.ApplyConfiguration(new Valtelix_RelayCalendarMap());
            modelBuilder.ApplyConfiguration(new Valtelix_RelayCalendarSettingMap());
            modelBuilder.ApplyConfiguration(new Valtelix_RelayStatusSettingMap());
            modelBuilder.ApplyConfiguration(new Valtelix_TimeZoneMap());
            modelBuilder.ApplyConfiguration(new Valtelix_PersonSettingMap());
            modelBuilder.ApplyConfiguration(new Valtelix_GlobalZoneMap());
            modelBuilder.ApplyConfiguration(new Valtelix_ReaderLedPanelMap());
            modelBuilder.ApplyConfiguration(new Valtelix_GlobalZoneDeviceSettingMap());
            modelBuilder.ApplyConfiguration(new VisitMap());
#pragma warning disable EF1001 // Internal EF Core API usage.
            modelBuilder.HasDefaultSchema("dbo");
#pragma warning restore EF1001 // Internal EF Core API usage.
        }

        /// <summary>
        /// The filter admits three cases, because &amp;&amp; binds tighter than ||: a
        /// CreatedModifiableEntity when Added or Modified, a CreatedEntity only when Added, and a
        /// ModifiableEntity only when Modified. Entries() runs change detection first, so edits to
        /// tracked entities already count as Modified here. The base SaveChangesAsync does not call
        /// this override, so asynchronous saves skip all the stamping.
        /// </summary>
        public override int SaveChanges()
        {
            //Entity sınıflarında mapping yaparken seçmek durumundayız..Hepsine tek tek uygulamak yerine;
            //Sadece Createable & ModifiedEntity değişikliklerini buraya yolluyoruz..
            foreach (var entry in ChangeTracker
             .Entries()
             .Where(x => x.Entity is CreatedModifiableEntity && (x.State == EntityState.Added || x.State == EntityState.Modified) ||
             x.Entity is CreatedEntity && (x.State == EntityState.Added) ||
             x.Entity is ModifiableEntity && (x.State == EntityState.Modified)
             )
            )
            {
                // Added entries get creation fields and Modified entries get modification fields.
                // A Modified entry that is not a ModifiableEntity can only be a
                // CreatedModifiableEntity, and its CreatedDate and CreatedUserID are reloaded from
                // the stored row, so an entity attached with blank creation fields does not
                // overwrite them. Each GetDatabaseValues call queries the database, four times for
                // such an entry, and a stored null falls back to DateTime.MinValue or user 1.
                // ModifiedUserID is always set to ApplicationUserID, even when that is zero.
                if (entry.State == EntityState.Added)
                {
                    // Only a CreatedModifiableEntity reaches the else side, since the filter
                    // admits nothing else in the Added state. CreatedDate is always overwritten
                    // with local time, but CreatedUserID is replaced only when it is zero. For
                    // example, 0 becomes ApplicationUserID, while a preset 7 stays 7.
                    if (entry.Entity is CreatedEntity)
                    {
                        ((CreatedEntity)entry.Entity).CreatedDate = DateTime.Now;
                        ((CreatedEntity)entry.Entity).CreatedUserID = ((CreatedEntity)entry.Entity).CreatedUserID == 0
                                                                             ? LoginViewModel.ApplicationUserID
                                                                             : ((CreatedEntity)entry.Entity).CreatedUserID;
                    }
                    else
                    {
                        ((CreatedModifiableEntity)entry.Entity).CreatedDate = DateTime.Now;
                        ((CreatedModifiableEntity)entry.Entity).CreatedUserID = ((CreatedModifiableEntity)entry.Entity).CreatedUserID == 0
                                                                             ? LoginViewModel.ApplicationUserID
                                                                             : ((CreatedModifiableEntity)entry.Entity).CreatedUserID;
                    }
                }
                else if (entry.State == EntityState.Modified)
                {
                    //Sonuç: Aşağıdaki kod ile db'den get edilmemiş tüm alanlar db'den get ediliyor...
                    if (entry.Entity is ModifiableEntity)
                    {
                        ((ModifiableEntity)entry.Entity).ModifiedDate = DateTime.Now;
                        ((ModifiableEntity)entry.Entity).ModifiedUserID = LoginViewModel.ApplicationUserID;
                    }
                    else
                    {
                        ((CreatedModifiableEntity)entry.Entity).ModifiedDate = DateTime.Now;
                        ((CreatedModifiableEntity)entry.Entity).ModifiedUserID = LoginViewModel.ApplicationUserID;

                        ((CreatedModifiableEntity)entry.Entity).CreatedDate = entry.GetDatabaseValues()["CreatedDate"] != null ? Convert.ToDateTime(entry.GetDatabaseValues()["CreatedDate"])
                                                                                : DateTime.MinValue;
                        ((CreatedModifiableEntity)entry.Entity).CreatedUserID = entry.GetDatabaseValues()["CreatedUserID"] != null ? Convert.ToInt32(entry.GetDatabaseValues()["CreatedUserID"])
                                                                                : 1;
                    }
                }
            }

            // Stamping has to finish before this call, because base.SaveChanges writes the entity
            // values as they now stand and returns the count of entries written.
            return base.SaveChanges();
        }


    }
}

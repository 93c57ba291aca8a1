/*
 * Describes the full database model behind Mw305Context: every table, column, key, index, seed row
 * and foreign key, with the delete rule of each relationship. EF Core reads BuildModel when a new
 * migration is added and compares the live Mw305Context model against it, so whatever is written
 * here decides what the next migration creates, alters or drops. BuildModel makes three passes
 * over one ModelBuilder. The first gives each entity its columns, key, indexes, table and HasData
 * rows. The second wires the relationships and their delete rules. The third opens a block per
 * principal entity for the navigations that lead back to its dependents.
 */
using System;
using DataAccess.Concrete.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace DataAccess.Migrations
{
    [DbContext(typeof(Mw305Context))]
    partial class Mw305ContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// EF Core uses BuildModel only to rebuild the model as it stood after the newest
        /// migration; queries at run time use the context's own model. Editing this method changes
        /// no database. It changes only what the next migration is diffed against, so a hand edit
        /// with no matching migration makes the next diff skip or repeat that change.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // dbo becomes the default schema, and every ToTable call below also names dbo itself.
            // The INTEGER and TEXT column types are SQLite's, and SQLite has no schemas, so on
            // that database the name does not change where a table lives. The ProductVersion
            // annotation records which EF Core version last wrote this snapshot.
            modelBuilder
                .HasDefaultSchema("dbo")
                .HasAnnotation("ProductVersion", "6.0.36");

            // DayOfMonth is a fixed lookup of the days 1 to 31. Monthly plans point at it through
            // Valtelix_PlanMonthlyDayOfMonths.DayOfMonthID. Unlike most tables here it has no
            // CreatedDate, CreatedUserID or Modified columns.
            modelBuilder.Entity("Entities.Concrete.DayOfMonth", b =>
                {
                    // Every Id in this model follows this pattern: an int key that the database
                    // fills when a row is inserted without one. On SQLite an INTEGER primary key
                    // takes a value above the highest one in use, so a day added after the 31
                    // seeded rows would get Id 32.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // The longest seed value, '31. Gün', is 7 characters, three under the cap of
                    // 10. SQLite stores TEXT of any length, and EF Core does not check the cap on
                    // save, so the cap is model metadata rather than a rule the database enforces.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.HasKey("Id");

                    b.ToTable("DayOfMonths", "dbo");

                    // HasData seeds these 31 rows with fixed Ids, and a migration inserts them. In
                    // every row the Id equals the number that opens its Name, so DayOfMonthID 15
                    // points at '15. Gün'. If a seed value is changed here, the next migration
                    // updates that row. If a seed row is removed, the next migration deletes it.
                    b.HasData(new { Id = 1, Name = "1. Gün" }, new { Id = 2, Name = "2. Gün" }, new { Id = 3, Name = "3. Gün" }, new { Id = 4, Name = "4. Gün" }, new { Id = 5, Name = "5. Gün" }, new { Id = 6, Name = "6. Gün" }, new { Id = 7, Name = "7. Gün" }, new { Id = 8, Name = "8. Gün" }, new { Id = 9, Name = "9. Gün" }, new { Id = 10, Name = "10. Gün" }, new { Id = 11, Name = "11. Gün" }, new { Id = 12, Name = "12. Gün" }, new { Id = 13, Name = "13. Gün" }, new { Id = 14, Name = "14. Gün" }, new { Id = 15, Name = "15. Gün" }, new { Id = 16, Name = "16. Gün" }, new { Id = 17, Name = "17. Gün" }, new { Id = 18, Name = "18. Gün" }, new { Id = 19, Name = "19. Gün" }, new { Id = 20, Name = "20. Gün" }, new { Id = 21, Name = "21. Gün" }, new { Id = 22, Name = "22. Gün" }, new { Id = 23, Name = "23. Gün" }, new { Id = 24, Name = "24. Gün" }, new { Id = 25, Name = "25. Gün" }, new { Id = 26, Name = "26. Gün" }, new { Id = 27, Name = "27. Gün" }, new { Id = 28, Name = "28. Gün" }, new { Id = 29, Name = "29. Gün" }, new { Id = 30, Name = "30. Gün" }, new { Id = 31, Name = "31. Gün" });
                });

            // DayOfWeek is a seven-row lookup. Weekly plans use it through
            // Valtelix_PlanWeeklyDayOfWeeks.DayOfWeekID, and relay calendars use it through
            // Valtelix_RelayCalendars.DayID. Deleting one of its rows cascades into both of those
            // tables.
            modelBuilder.Entity("Entities.Concrete.DayOfWeek", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Code holds a two-character text form of the same number as Id. The seeds run
                    // from '01' to '07', which fill the cap of 2 exactly. Because Code is text, a
                    // lookup on '7' would not match the stored '07'.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasMaxLength(2)
                        .HasColumnType("TEXT")
                        .HasColumnName("Code");

                    // The longest seed names, 'Pazartesi' and 'Cumartesi', are 9 characters, one
                    // under the cap of 10.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.HasKey("Id");

                    b.ToTable("DayOfWeeks", "dbo");

                    // Ids 1 to 7 are fixed, and Id, Code and list order agree in every row: Id 1
                    // has Code '01' and Id 7 has Code '07'. Other tables store these Ids. Changing
                    // a seed Id makes the migration delete the old row and insert a new one, and
                    // that delete cascades to every plan-day and relay-calendar row that pointed
                    // at it.
                    b.HasData(new { Id = 1, Code = "01", Name = "Pazartesi" }, new { Id = 2, Code = "02", Name = "Salı" }, new { Id = 3, Code = "03", Name = "Çarşamba" }, new { Id = 4, Code = "04", Name = "Perşembe" }, new { Id = 5, Code = "05", Name = "Cuma" }, new { Id = 6, Code = "06", Name = "Cumartesi" }, new { Id = 7, Code = "07", Name = "Pazar" });
                });

            // The link to readers lives in Valtelix_ReaderLedPanels, so a panel row can exist with no
            // reader. Deleting a panel removes only its link rows.
            modelBuilder.Entity("Entities.Concrete.LedPanel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // FixedWriting is the only optional text on a panel. Gateway, IPAddress,
                    // MacAddress, Name and SubnetMask are all required, so they are stored NOT
                    // NULL.
                    b.Property<string>("FixedWriting")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("FixedWriting");

                    // FontSize and HorizontalAlignment have no explicit column name, so their
                    // columns take the property names. Both are plain ints, and the schema does
                    // not limit their values.
                    b.Property<int>("FontSize")
                        .HasColumnType("INTEGER");

                    // A dotted IPv4 address is at most four three-digit groups and three dots, 15
                    // characters, which fills this cap exactly. IPAddress and SubnetMask below use
                    // the same cap. Longer text, such as an IPv6 address, exceeds it, though
                    // SQLite still stores it.
                    b.Property<string>("Gateway")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("Gateway");

                    b.Property<int>("HorizontalAlignment")
                        .HasColumnType("INTEGER");

                    b.Property<string>("IPAddress")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("IPAddress");

                    // A MAC address written as six two-digit hex groups with five separators is 17
                    // characters, far under the cap of 100. The schema does not check the format.
                    b.Property<string>("MacAddress")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("MacAddress");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    // Port is an int, so the column accepts any 32-bit value, including values
                    // outside the 0 to 65535 range of TCP and UDP ports.
                    b.Property<int>("Port")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Port");

                    b.Property<string>("SubnetMask")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("SubnetMask");

                    b.HasKey("Id");

                    b.ToTable("LedPanels", "dbo");
                });

            // Each event row keeps its own copies of the reader, company, department, block and
            // person names as text, rather than keys to those rows. The copied names therefore
            // keep their text after the source rows are renamed or deleted. PersonID is the only
            // foreign key on this table.
            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessEventData", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // BlockName is capped at 50 and CompanyName and DepartmentName at 100. The
                    // PersonBlocks, PersonCompanies and PersonDepartments names allow 150, so a
                    // name that is valid there can exceed the cap here. SQLite still stores it.
                    b.Property<string>("BlockName")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("BlockName");

                    b.Property<string>("CompanyName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("CompanyName");

                    b.Property<string>("DepartmentName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("DepartmentName");

                    // DeviceNo and ReaderNo are bytes, 0 to 255, matching the byte No columns on
                    // Valtelix_DeviceSettings and Valtelix_Readers. SQLite does not hold the column to
                    // that range; only the byte property does.
                    b.Property<byte>("DeviceNo")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DeviceNo");

                    // EventCode is a byte, 0 to 255. It sits beside EventCodeName, which is
                    // required and capped at 50. No lookup table or key ties the two, so each row
                    // carries its own code and name.
                    b.Property<byte>("EventCode")
                        .HasColumnType("INTEGER")
                        .HasColumnName("EventCode");

                    b.Property<string>("EventCodeName")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("EventCodeName");

                    // EventTime is a DateTime stored as TEXT, so range filters and ORDER BY on it
                    // compare text. The stored value keeps neither a time-zone offset nor the
                    // DateTimeKind.
                    b.Property<System.DateTime>("EventTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("EventTime");

                    b.Property<string>("FirstName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("FirstName");

                    b.Property<string>("LastName")
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("LastName");

                    // PassType is a bool stored as 0 or 1. It has the same type as
                    // Valtelix_Readers.PassType, so a reader's value fits here without conversion.
                    b.Property<bool>("PassType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PassType");

                    // PersonID is nullable, so an event can be stored with no matching person. The
                    // index on it is the one EF Core adds for each foreign key.
                    b.Property<int?>("PersonID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PersonID");

                    b.Property<string>("Plate")
                        .HasMaxLength(11)
                        .HasColumnType("TEXT")
                        .HasColumnName("Plate");

                    b.Property<string>("ReaderName")
                        .IsRequired()
                        .HasMaxLength(16)
                        .HasColumnType("TEXT")
                        .HasColumnName("ReaderName");

                    b.Property<byte>("ReaderNo")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ReaderNo");

                    // SerialNumber is required and capped at 4 here, while
                    // Valtelix_DeviceSettings.SerialNumber allows 100. No key links the two
                    // columns.
                    b.Property<string>("SerialNumber")
                        .IsRequired()
                        .HasMaxLength(4)
                        .HasColumnType("TEXT")
                        .HasColumnName("SerialNumber");

                    // TagId is optional and capped at 10. Plate above is capped at 11. Both copy
                    // values that Persons stores without a cap.
                    b.Property<string>("TagId")
                        .HasMaxLength(10)
                        .HasColumnType("TEXT")
                        .HasColumnName("TagId");

                    // UserNo has the same type as Valtelix_PersonSettings.UserNo but no foreign key
                    // to it. An event keeps its number after that settings row is deleted.
                    b.Property<int>("UserNo")
                        .HasColumnType("INTEGER")
                        .HasColumnName("UserNo");

                    b.HasKey("Id");

                    b.HasIndex("PersonID");

                    b.ToTable("Valtelix_AccessEventDatas", "dbo");
                });

            // An access group is what Valtelix_AccessGroupSettings pair with readers and time
            // zones, and what person settings and visits point to. Deleting a group removes its
            // settings rows and person settings by cascade. Visits that point at the group are not
            // deleted.
            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessGroup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // AccessCount and the capacity fields below are plain ints and bools. The
                    // schema sets no range or check on them, and the seed row sets every one of
                    // them to 0 or false.
                    b.Property<int>("AccessCount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AccessCount");

                    b.Property<bool>("AntipassbackForAccessGroup")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AntipassbackForAccessGroup");

                    // CreatedDate and CreatedUserID are required on every table that has them,
                    // while ModifiedDate and ModifiedUserID are nullable. A row that has never
                    // been edited, such as each seed row, keeps both Modified columns null. No
                    // column in this model has a foreign key from CreatedUserID or ModifiedUserID
                    // to a user table.
                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    // Both GlobalZoneNo columns hold a zone number, not an Id, and have no foreign
                    // key to Valtelix_GlobalZones. The database does not check that the zone exists.
                    // The seed sets both to 1.
                    b.Property<int>("GlobalZoneNoForAccessCount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("GlobalZoneNoForAccessCount");

                    b.Property<int>("GlobalZoneNoForMaxPersonVehicleCount")
                        .HasColumnType("INTEGER")
                        .HasColumnName("GlobalZoneNoForMaxPersonVehicleCount");

                    b.Property<bool>("LocalCapacityControlForAccessGroup")
                        .HasColumnType("INTEGER")
                        .HasColumnName("LocalCapacityControlForAccessGroup");

                    b.Property<int>("MaxNumberOfPeopleInsideForAccessGroup")
                        .HasColumnType("INTEGER")
                        .HasColumnName("MaxNumberOfPeopleInsideForAccessGroup");

                    b.Property<bool>("MaxPersonCountDeleteNight")
                        .HasColumnType("INTEGER")
                        .HasColumnName("MaxPersonCountDeleteNight");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    // Name is required and capped at 150, the same cap as the person block,
                    // company and department names.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    // No is a plain int with no unique index, so two groups can share a number.
                    // The GlobalZoneNo columns above refer to zones by number in the same way.
                    b.Property<int>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    b.Property<bool>("RepetitiveAccessBlocking")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RepetitiveAccessBlocking");

                    b.HasKey("Id");

                    b.ToTable("Valtelix_AccessGroups", "dbo");

                    // One group is seeded, with Id 1 and No 1. All its counts are 0 and all its
                    // options are false. Its CreatedDate uses DateTimeKind.Unspecified, and the
                    // Kind is not kept by the TEXT column anyway. Because Id 1 is taken, groups
                    // created by users get Ids from 2 up.
                    b.HasData(new
                        {
                            Id = 1,
                            AccessCount = 0,
                            AntipassbackForAccessGroup = false,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            GlobalZoneNoForAccessCount = 1,
                            GlobalZoneNoForMaxPersonVehicleCount = 1,
                            LocalCapacityControlForAccessGroup = false,
                            MaxNumberOfPeopleInsideForAccessGroup = 0,
                            MaxPersonCountDeleteNight = false,
                            Name = "Sınırsız Geçiş",
                            No = 1,
                            RepetitiveAccessBlocking = false
                        });
                });

            // A calendar names three access groups by Id and carries two dates and two hours. The
            // three AccessGroupIDForCalendar columns are required ints with no foreign keys. The
            // database does not check that those groups exist, and it leaves the numbers in place
            // when a group is deleted.
            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessGroupCalendar", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AccessGroupIDForCalendar1")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AccessGroupIDForCalendar1");

                    b.Property<int>("AccessGroupIDForCalendar2")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AccessGroupIDForCalendar2");

                    b.Property<int>("AccessGroupIDForCalendar3")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AccessGroupIDForCalendar3");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    // Date1, Date2, Hour1 and Hour2 are all full DateTime values stored as text.
                    // The hours here are not TimeSpan as in the plan tables, so comparing them
                    // with a time of day needs their TimeOfDay part.
                    b.Property<System.DateTime>("Date1")
                        .HasColumnType("TEXT")
                        .HasColumnName("Date1");

                    b.Property<System.DateTime>("Date2")
                        .HasColumnType("TEXT")
                        .HasColumnName("Date2");

                    b.Property<System.DateTime>("Hour1")
                        .HasColumnType("TEXT")
                        .HasColumnName("Hour1");

                    b.Property<System.DateTime>("Hour2")
                        .HasColumnType("TEXT")
                        .HasColumnName("Hour2");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    // No is a plain int with no unique index, and WorkingMode is a bool stored as
                    // 0 or 1.
                    b.Property<int>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    b.Property<bool>("WorkingMode")
                        .HasColumnType("INTEGER")
                        .HasColumnName("WorkingMode");

                    b.HasKey("Id");

                    b.ToTable("Valtelix_AccessGroupCalendars", "dbo");
                });

            // Each row ties one access group to one reader, one device setting and one time zone,
            // with ReaderActive as a flag. DeviceSettingID and ReaderID are stored separately, and
            // nothing checks that DeviceSettingID is the device setting that the reader itself
            // belongs to.
            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessGroupSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AccessGroupID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AccessGroupID");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceSettingID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DeviceSettingID");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("ReaderActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ReaderActive");

                    b.Property<int>("ReaderID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ReaderID");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    // Only Id is a key. No unique index covers the group, reader and time zone
                    // together, so the same combination can be stored more than once.
                    b.HasKey("Id");

                    // These four indexes are the ones EF Core adds for the four foreign keys. None
                    // of them is unique.
                    b.HasIndex("AccessGroupID");

                    b.HasIndex("DeviceSettingID");

                    b.HasIndex("ReaderID");

                    b.HasIndex("TimeZoneID");

                    b.ToTable("Valtelix_AccessGroupSettings", "dbo");
                });

            // A device setting holds one device's network and feature configuration. It is the
            // parent of the device's readers, local zones, master relays, relay calendars and
            // access-group settings, and of its global-zone link. Deleting a device setting
            // cascades to all of these, then on to each reader's LED-panel link and access-group
            // settings, and to each relay calendar's settings and their relay statuses.
            modelBuilder.Entity("Entities.Concrete.Valtelix_DeviceSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    // DeviceModel is a byte, 0 to 255, with no lookup table or check behind it.
                    b.Property<byte>("DeviceModel")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DeviceModel");

                    b.Property<bool>("FireAlarmBroadcast")
                        .HasColumnType("INTEGER")
                        .HasColumnName("FireAlarmBroadcast");

                    b.Property<bool>("FireAlarmInputActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("FireAlarmInputActive");

                    // Gateway, IPAddress, RemoteIPAddress and SubnetMask share the 15-character
                    // cap that fits a dotted IPv4 address, and all four are required.
                    b.Property<string>("Gateway")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("Gateway");

                    b.Property<bool>("GlobalAntipassback")
                        .HasColumnType("INTEGER")
                        .HasColumnName("GlobalAntipassback");

                    b.Property<bool>("GlobalCapacityControl")
                        .HasColumnType("INTEGER")
                        .HasColumnName("GlobalCapacityControl");

                    b.Property<bool>("GlobalMaxInControl")
                        .HasColumnType("INTEGER")
                        .HasColumnName("GlobalMaxInControl");

                    b.Property<bool>("GlobalPassCountControl")
                        .HasColumnType("INTEGER")
                        .HasColumnName("GlobalPassCountControl");

                    b.Property<string>("IPAddress")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("IPAddress");

                    b.Property<bool>("InputFunction")
                        .HasColumnType("INTEGER")
                        .HasColumnName("InputFunction");

                    // MacAddress is required and allows 100 characters, well over the 17 of a
                    // separated six-group MAC address. The schema does not check its format.
                    b.Property<string>("MacAddress")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("MacAddress");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    // No is a byte, 0 to 255, and events store it as DeviceNo. No unique index
                    // covers it, so two device settings can share a No, and an event's DeviceNo
                    // then matches both of them.
                    b.Property<byte>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    b.Property<bool>("OutputButtonActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("OutputButtonActive");

                    // Port is an int with no range check, so values outside 0 to 65535 are stored
                    // as given.
                    b.Property<int>("Port")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Port");

                    b.Property<bool>("PortSettingRS485")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PortSettingRS485");

                    b.Property<string>("RemoteIPAddress")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("RemoteIPAddress");

                    b.Property<bool>("SameTagBlockMinSecHour")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SameTagBlockMinSecHour");

                    // SameTagBlockTime is a short, so it holds values up to 32767. The two bools
                    // beside it are stored as 0 or 1, and the schema records no unit for the time.
                    b.Property<short>("SameTagBlockTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SameTagBlockTime");

                    b.Property<bool>("SameTagBlockType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SameTagBlockType");

                    b.Property<bool>("SendSettingsWithTCP")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SendSettingsWithTCP");

                    // SerialNumber is required and capped at 100 here, against 4 for the
                    // SerialNumber copied into event rows.
                    b.Property<string>("SerialNumber")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("SerialNumber");

                    b.Property<bool>("StatusDataUpdateActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("StatusDataUpdateActive");

                    b.Property<bool>("StatusDataUpdateTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("StatusDataUpdateTime");

                    b.Property<bool>("StatusDataUpdateType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("StatusDataUpdateType");

                    b.Property<string>("SubnetMask")
                        .IsRequired()
                        .HasMaxLength(15)
                        .HasColumnType("TEXT")
                        .HasColumnName("SubnetMask");

                    b.Property<bool>("TemporaryEntryGroupForUsersActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TemporaryEntryGroupForUsersActive");

                    // VehicleDetectorTriggerTime is a short with no range check or unit in the
                    // schema.
                    b.Property<short>("VehicleDetectorTriggerTime")
                        .HasColumnType("INTEGER")
                        .HasColumnName("VehicleDetectorTriggerTime");

                    b.Property<bool>("WorkingMode")
                        .HasColumnType("INTEGER")
                        .HasColumnName("WorkingMode");

                    b.HasKey("Id");

                    b.ToTable("Valtelix_DeviceSettings", "dbo");
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_GlobalZone", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Capacity and Counter are separate stored ints. No check keeps Counter at or
                    // below Capacity, and the seeds start both at 0.
                    b.Property<int>("Capacity")
                        .HasColumnType("INTEGER");

                    // Counter is a stored number. It is not computed from Valtelix_AccessEventDatas,
                    // and it changes only when it is written.
                    b.Property<int>("Counter")
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    // The longest seed name, 'Global 20', is 9 characters, well under the cap of
                    // 50.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    // No has no unique index, so two zones can share a number. Access groups and
                    // local zones refer to zones by number, so a duplicate No makes those
                    // references ambiguous.
                    b.Property<int>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    b.HasKey("Id");

                    b.ToTable("Valtelix_GlobalZones", "dbo");

                    // Twenty zones are seeded, with Ids and numbers 1 to 20, names 'Global 1' to
                    // 'Global 20', and zero capacity and counter. In every seed row No equals Id,
                    // so looking a zone up by No or by Id finds the same row here. Nothing keeps
                    // that true for zones added later.
                    b.HasData(new
                        {
                            Id = 1,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 1",
                            No = 1
                        },
                        new
                        {
                            Id = 2,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 2",
                            No = 2
                        },
                        new
                        {
                            Id = 3,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 3",
                            No = 3
                        },
                        new
                        {
                            Id = 4,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 4",
                            No = 4
                        },
                        new
                        {
                            Id = 5,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 5",
                            No = 5
                        },
                        new
                        {
                            Id = 6,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 6",
                            No = 6
                        },
                        new
                        {
                            Id = 7,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 7",
                            No = 7
                        },
                        new
                        {
                            Id = 8,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 8",
                            No = 8
                        },
                        new
                        {
                            Id = 9,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 9",
                            No = 9
                        },
                        new
                        {
                            Id = 10,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 10",
                            No = 10
                        },
                        new
                        {
                            Id = 11,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 11",
                            No = 11
                        },
                        new
                        {
                            Id = 12,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 12",
                            No = 12
                        },
                        new
                        {
                            Id = 13,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 13",
                            No = 13
                        },
                        new
                        {
                            Id = 14,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 14",
                            No = 14
                        },
                        new
                        {
                            Id = 15,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 15",
                            No = 15
                        },
                        new
                        {
                            Id = 16,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 16",
                            No = 16
                        },
                        new
                        {
                            Id = 17,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 17",
                            No = 17
                        },
                        new
                        {
                            Id = 18,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 18",
                            No = 18
                        },
                        new
                        {
                            Id = 19,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 19",
                            No = 19
                        },
                        new
                        {
                            Id = 20,
                            Capacity = 0,
                            Counter = 0,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Global 20",
                            No = 20
                        });
                });

            // A link row that places one device setting in one global zone. Both keys are required
            // and both cascade, so deleting either the device setting or the zone removes the
            // link.
            modelBuilder.Entity("Entities.Concrete.Valtelix_GlobalZoneDeviceSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Valtelix_DeviceSettingId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Valtelix_DeviceSettingId");

                    b.Property<int>("Valtelix_GlobalZoneId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Valtelix_GlobalZoneId");

                    b.HasKey("Id");

                    // The unique index on Valtelix_DeviceSettingId puts each device setting in at
                    // most one global zone, while a zone can hold many devices. A second link row
                    // for the same device fails on insert.
                    b.HasIndex("Valtelix_DeviceSettingId")
                        .IsUnique();

                    // This index on Valtelix_GlobalZoneId is not unique, so many device settings
                    // can share one zone.
                    b.HasIndex("Valtelix_GlobalZoneId");

                    b.ToTable("Valtelix_GlobalZoneDeviceSettings", "dbo");
                });

            // A local zone belongs to one device setting and holds that device's readers. Deleting
            // the device setting deletes its local zones, and deleting a local zone deletes the
            // readers in it. Readers also cascade straight from the device setting, so a reader
            // can be reached by two delete paths.
            modelBuilder.Entity("Entities.Concrete.Valtelix_LocalZone", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceSettingID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DeviceSettingID");

                    // GlobalZoneNumber is a short with no foreign key to Valtelix_GlobalZones. A
                    // device's membership in a global zone is recorded separately in
                    // Valtelix_GlobalZoneDeviceSettings, and nothing in the schema ties this number
                    // to that link.
                    b.Property<short>("GlobalZoneNumber")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IsActive");

                    // LocalCapacityClearActive and LokalAntipassbackSettings are bools stored as 0
                    // or 1. LocalCapacityValue is an int with no bound.
                    b.Property<bool>("LocalCapacityClearActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("LocalCapacityClearActive");

                    b.Property<int>("LocalCapacityValue")
                        .HasColumnType("INTEGER")
                        .HasColumnName("LocalCapacityValue");

                    b.Property<bool>("LokalAntipassbackSettings")
                        .HasColumnType("INTEGER")
                        .HasColumnName("LokalAntipassbackSettings");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    // No is a plain int with no unique index, so two local zones, even on one
                    // device, can share a number.
                    b.Property<int>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    b.HasKey("Id");

                    b.HasIndex("DeviceSettingID");

                    b.ToTable("Valtelix_LocalZones", "dbo");
                });

            // A master relay is a numbered relay on one device setting. Deleting a single master
            // relay leaves in place the readers and relay status settings that carry its number,
            // because they hold no key to this table.
            modelBuilder.Entity("Entities.Concrete.Valtelix_MasterRelay", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceSettingID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DeviceSettingID");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    // No is an int, while Valtelix_Readers.MasterRelayNo is a byte, so a relay
                    // numbered above 255 cannot be named by any reader.
                    b.Property<int>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    // Time is a byte, 0 to 255, and the schema records no unit for it.
                    b.Property<byte>("Time")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Time");

                    b.HasKey("Id");

                    b.HasIndex("DeviceSettingID");

                    b.ToTable("Valtelix_MasterRelays", "dbo");
                });

            // Each row holds one person's access group, optional calendar, user number, password
            // and inside flag. Deleting the person or the access group deletes the row by cascade.
            // Deleting the calendar does not delete the row.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PersonSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // AccessGroupCalendarActive is a separate flag from AccessGroupCalendarID. A
                    // row can be active with a null calendar, or hold a calendar while inactive,
                    // because the schema does not link the flag to the key.
                    b.Property<bool>("AccessGroupCalendarActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AccessGroupCalendarActive");

                    b.Property<int?>("AccessGroupCalendarID")
                        .HasColumnType("INTEGER");

                    // AccessGroupId has no explicit column name, so its column takes the
                    // property's spelling, ending in Id, while the other keys in this table end in
                    // ID.
                    b.Property<int>("AccessGroupId")
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    // IsInside is a stored bool. Nothing in the schema updates it from the events
                    // table.
                    b.Property<bool>("IsInside")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IsInside");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    // Password is optional and capped at 4 characters. As with every TEXT cap
                    // here, SQLite still stores a longer value.
                    b.Property<string>("Password")
                        .HasMaxLength(4)
                        .HasColumnType("TEXT")
                        .HasColumnName("Password");

                    b.Property<int>("PersonID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PersonID");

                    // UserNo has no unique index, so two person settings can carry the same
                    // number.
                    b.Property<int>("UserNo")
                        .HasColumnType("INTEGER")
                        .HasColumnName("UserNo");

                    b.HasKey("Id");

                    b.HasIndex("AccessGroupCalendarID");

                    b.HasIndex("AccessGroupId");

                    // This unique index makes the link to Person one-to-one. Inserting a second
                    // settings row for the same person fails on the index.
                    b.HasIndex("PersonID")
                        .IsUnique();

                    b.ToTable("Valtelix_PersonSettings", "dbo");
                });

            // A monthly plan holds only its time zone key. Deleting the time zone deletes the
            // plan, and the plan's delete cascades to its day rows.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanMonthly", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    b.HasKey("Id");

                    // The unique index allows at most one monthly plan per time zone. The selected
                    // days are rows in Valtelix_PlanMonthlyDayOfMonths.
                    b.HasIndex("TimeZoneID")
                        .IsUnique();

                    b.ToTable("Valtelix_PlanMonthlies", "dbo");
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanMonthlyDayOfMonth", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DayOfMonthID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayOfMonthID");

                    // IsActive is stored on each day row, so a given day can be missing, present
                    // and active, or present and inactive.
                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IsActive");

                    b.Property<int>("PlanMonthlyID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PlanMonthlyID");

                    b.HasKey("Id");

                    // Neither index is unique, so the same DayOfMonthID can appear twice for one
                    // plan.
                    b.HasIndex("DayOfMonthID");

                    b.HasIndex("PlanMonthlyID");

                    b.ToTable("Valtelix_PlanMonthlyDayOfMonths", "dbo");
                });

            // One row per time zone, held to that by the unique TimeZoneID index, with three
            // TimeSpan start hours and an int AdditionalHour.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanMultiHour", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // AdditionalHour is an int here but a bool on Valtelix_PlanWeekly. The two
                    // columns share a name but not a type.
                    b.Property<int>("AdditionalHour")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AdditionalHour");

                    // The SQLite provider stores each TimeSpan as text. Nothing orders the three
                    // start hours, so SecondStartHour can be earlier than FirstStartHour.
                    b.Property<TimeSpan>("FirstStartHour")
                        .HasColumnType("TEXT")
                        .HasColumnName("FirstStartHour");

                    b.Property<TimeSpan>("SecondStartHour")
                        .HasColumnType("TEXT")
                        .HasColumnName("SecondStartHour");

                    b.Property<TimeSpan>("ThirdStartHour")
                        .HasColumnType("TEXT")
                        .HasColumnName("ThirdStartHour");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    b.HasKey("Id");

                    b.HasIndex("TimeZoneID")
                        .IsUnique();

                    b.ToTable("Valtelix_PlanMultiHours", "dbo");
                });

            // The table name Valtelix_PlanSixHourAccess is singular, unlike the other plan tables.
            // Renaming it, or the entity type, makes the next migration rename the table.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanSixHourAccess", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // The six numbered start and end pairs sit in one row rather than in child
                    // rows, so the count is fixed at six. Pair 3 is TimePeriodStartTime3 with
                    // TimePeriodEndTime3. Nothing requires a start to come before its end, so a
                    // pair whose end is earlier than its start is stored as given.
                    b.Property<TimeSpan>("TimePeriodEndTime1")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodEndTime1");

                    b.Property<TimeSpan>("TimePeriodEndTime2")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodEndTime2");

                    b.Property<TimeSpan>("TimePeriodEndTime3")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodEndTime3");

                    b.Property<TimeSpan>("TimePeriodEndTime4")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodEndTime4");

                    b.Property<TimeSpan>("TimePeriodEndTime5")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodEndTime5");

                    b.Property<TimeSpan>("TimePeriodEndTime6")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodEndTime6");

                    b.Property<TimeSpan>("TimePeriodStartTime1")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodStartTime1");

                    b.Property<TimeSpan>("TimePeriodStartTime2")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodStartTime2");

                    b.Property<TimeSpan>("TimePeriodStartTime3")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodStartTime3");

                    b.Property<TimeSpan>("TimePeriodStartTime4")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodStartTime4");

                    b.Property<TimeSpan>("TimePeriodStartTime5")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodStartTime5");

                    b.Property<TimeSpan>("TimePeriodStartTime6")
                        .HasColumnType("TEXT")
                        .HasColumnName("TimePeriodStartTime6");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    b.HasKey("Id");

                    // As in every plan table, this unique TimeZoneID index lets a time zone have
                    // at most one row here. A second insert for the same zone fails.
                    b.HasIndex("TimeZoneID")
                        .IsUnique();

                    b.ToTable("Valtelix_PlanSixHourAccess", "dbo");
                });

            // One start date and one end date per time zone, both full DateTime values stored as
            // text. The schema does not require StartDate to be on or before EndDate.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanTwoDate", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<DateTime>("EndDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("EndDate");

                    b.Property<DateTime>("StartDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("StartDate");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    b.HasKey("Id");

                    b.HasIndex("TimeZoneID")
                        .IsUnique();

                    b.ToTable("Valtelix_PlanTwoDates", "dbo");
                });

            // One start time and one end time of day per time zone, as TimeSpan. An EndTime
            // earlier than StartTime, such as 22:00 to 06:00, is stored as given.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanTwoTime", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<TimeSpan>("EndTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("EndTime");

                    b.Property<TimeSpan>("StartTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("StartTime");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    b.HasKey("Id");

                    b.HasIndex("TimeZoneID")
                        .IsUnique();

                    b.ToTable("Valtelix_PlanTwoTimes", "dbo");
                });

            // The weekly plan holds one start and end time; its days are rows in
            // Valtelix_PlanWeeklyDayOfWeeks. The unique TimeZoneID index allows at most one weekly
            // plan per time zone.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanWeekly", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AdditionalHour")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AdditionalHour");

                    // StartTime and EndTime apply to every active day of the plan, since the day
                    // rows carry no times of their own.
                    b.Property<TimeSpan>("EndTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("EndTime");

                    b.Property<TimeSpan>("StartTime")
                        .HasColumnType("TEXT")
                        .HasColumnName("StartTime");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    b.HasKey("Id");

                    b.HasIndex("TimeZoneID")
                        .IsUnique();

                    b.ToTable("Valtelix_PlanWeeklies", "dbo");
                });

            // Each of seven numbered days has an active flag and a start and end time in a single
            // row, so DayActive3 goes with DayStartTime3 and DayEndTime3. No DayOfWeek rows are
            // involved, so no key ties the numbers 1 to 7 to the DayOfWeek seed Ids.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanWeeklyAndDailyHour", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("DayActive1")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayActive1");

                    b.Property<bool>("DayActive2")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayActive2");

                    b.Property<bool>("DayActive3")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayActive3");

                    b.Property<bool>("DayActive4")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayActive4");

                    b.Property<bool>("DayActive5")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayActive5");

                    b.Property<bool>("DayActive6")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayActive6");

                    b.Property<bool>("DayActive7")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayActive7");

                    b.Property<TimeSpan>("DayEndTime1")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayEndTime1");

                    b.Property<TimeSpan>("DayEndTime2")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayEndTime2");

                    b.Property<TimeSpan>("DayEndTime3")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayEndTime3");

                    b.Property<TimeSpan>("DayEndTime4")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayEndTime4");

                    b.Property<TimeSpan>("DayEndTime5")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayEndTime5");

                    b.Property<TimeSpan>("DayEndTime6")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayEndTime6");

                    b.Property<TimeSpan>("DayEndTime7")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayEndTime7");

                    b.Property<TimeSpan>("DayStartTime1")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayStartTime1");

                    b.Property<TimeSpan>("DayStartTime2")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayStartTime2");

                    b.Property<TimeSpan>("DayStartTime3")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayStartTime3");

                    b.Property<TimeSpan>("DayStartTime4")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayStartTime4");

                    b.Property<TimeSpan>("DayStartTime5")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayStartTime5");

                    b.Property<TimeSpan>("DayStartTime6")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayStartTime6");

                    b.Property<TimeSpan>("DayStartTime7")
                        .HasColumnType("TEXT")
                        .HasColumnName("DayStartTime7");

                    b.Property<int>("TimeZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimeZoneID");

                    b.HasKey("Id");

                    b.HasIndex("TimeZoneID")
                        .IsUnique();

                    b.ToTable("Valtelix_PlanWeeklyAndDailyHours", "dbo");
                });

            // Each row switches one day of the week on or off for one weekly plan. Both keys
            // cascade, so deleting either the plan or the DayOfWeek row removes the day row.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanWeeklyDayOfWeek", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DayOfWeekID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayOfWeekID");

                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IsActive");

                    b.Property<int>("PlanWeeklyID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PlanWeeklyID");

                    b.HasKey("Id");

                    b.HasIndex("DayOfWeekID");

                    // Neither index is unique, so the same DayOfWeekID can appear twice in one
                    // plan.
                    b.HasIndex("PlanWeeklyID");

                    b.ToTable("Valtelix_PlanWeeklyDayOfWeeks", "dbo");
                });

            // A reader belongs to one device setting and one local zone, and both keys are
            // required. Deleting either parent deletes the reader, and with it its access-group
            // settings and its LED-panel link. Nothing checks that the local zone belongs to the
            // same device setting as the reader.
            modelBuilder.Entity("Entities.Concrete.Valtelix_Reader", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // ButtonDetectorInput, ControlMode, ReaderModel and RelayOption are shorts
                    // stored as INTEGER. The schema has no list of allowed values for any of them.
                    b.Property<short>("ButtonDetectorInput")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ButtonDetectorInput");

                    b.Property<short>("ControlMode")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ControlMode");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceSettingID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DeviceSettingID");

                    // IsActive is a stored flag. Clearing it deletes nothing, unlike deleting the
                    // reader, which cascades.
                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IsActive");

                    b.Property<int>("LocalZoneID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("LocalZoneID");

                    // MasterRelayNo is a byte matched against Valtelix_MasterRelays.No by number, not
                    // by key. Nothing in the schema checks that such a relay exists on the same
                    // device.
                    b.Property<byte>("MasterRelayNo")
                        .HasColumnType("INTEGER")
                        .HasColumnName("MasterRelayNo");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    // The Name cap of 16 equals the ReaderName cap on Valtelix_AccessEventDatas, so a
                    // reader name within its own cap fits unchanged in an event row.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(16)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    // No is a byte, and events store it as ReaderNo. An event names a reader only
                    // by its DeviceNo and ReaderNo numbers, and no unique index stops two readers
                    // on one device from sharing a No.
                    b.Property<byte>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    b.Property<bool>("PassType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PassType");

                    b.Property<short>("ReaderModel")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ReaderModel");

                    b.Property<short>("RelayOption")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RelayOption");

                    b.HasKey("Id");

                    b.HasIndex("DeviceSettingID");

                    b.HasIndex("LocalZoneID");

                    b.ToTable("Valtelix_Readers", "dbo");
                });

            // A link row between one reader and one LED panel, with both keys required.
            modelBuilder.Entity("Entities.Concrete.Valtelix_ReaderLedPanel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // The two key columns have no explicit names, so they take the property names
                    // LedPanelId and Valtelix_ReaderId.
                    b.Property<int>("LedPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Valtelix_ReaderId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // This index on LedPanelId is not unique, so one panel can be linked to many
                    // readers.
                    b.HasIndex("LedPanelId");

                    // The unique index on Valtelix_ReaderId gives a reader at most one LED panel,
                    // while one panel can serve many readers. Deleting either the reader or the
                    // panel deletes the link row.
                    b.HasIndex("Valtelix_ReaderId")
                        .IsUnique();

                    b.ToTable("Valtelix_ReaderLedPanels", "dbo");
                });

            // A relay calendar belongs to one device setting and names one weekday through DayID.
            // Deleting the device setting or that DayOfWeek row deletes the calendar, its settings
            // and their relay statuses.
            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayCalendar", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    // DayID points at DayOfWeek, so it does not follow the DayOfWeekID naming that
                    // Valtelix_PlanWeeklyDayOfWeeks uses for the same target.
                    b.Property<int>("DayID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DayID");

                    b.Property<int>("DeviceSettingID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DeviceSettingID");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.HasKey("Id");

                    b.HasIndex("DayID");

                    b.HasIndex("DeviceSettingID");

                    b.ToTable("Valtelix_RelayCalendars", "dbo");
                });

            // Each row is one time period inside a relay calendar, with a numbered TimePeriod and
            // an on/off flag. A calendar can have several rows, and no unique index stops two of
            // them from sharing a TimePeriod number.
            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayCalendarSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    // StartHour and EndHour are full DateTime values, not TimeSpan as in the plan
                    // tables, so comparing them with a time of day needs their TimeOfDay part.
                    b.Property<System.DateTime>("EndHour")
                        .HasColumnType("TEXT")
                        .HasColumnName("EndHour");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RelayCalendarID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RelayCalendarID");

                    b.Property<System.DateTime>("StartHour")
                        .HasColumnType("TEXT")
                        .HasColumnName("StartHour");

                    b.Property<int>("TimePeriod")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimePeriod");

                    b.Property<bool>("TimePeriodActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TimePeriodActive");

                    b.HasKey("Id");

                    b.HasIndex("RelayCalendarID");

                    b.ToTable("Valtelix_RelayCalendarSettings", "dbo");
                });

            // Each row sets one relay, named by number, inside a relay calendar period. It has two
            // separate flags, RelayActive and RelayStatusActive.
            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayStatusSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    // RelayActive and RelayStatusActive are independent bools, and no rule in the
                    // schema ties one to the other.
                    b.Property<bool>("RelayActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RelayActive");

                    b.Property<int>("RelayCalendarSettingID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RelayCalendarSettingID");

                    // RelayNo is an int with no foreign key to Valtelix_MasterRelays. Deleting the
                    // parent calendar setting deletes this row.
                    b.Property<int>("RelayNo")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RelayNo");

                    b.Property<bool>("RelayStatusActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RelayStatusActive");

                    b.HasKey("Id");

                    b.HasIndex("RelayCalendarSettingID");

                    b.ToTable("Valtelix_RelayStatusSettings", "dbo");
                });

            // A time zone is the schedule that access-group settings point at. Deleting one
            // cascades to its access-group settings and to its rows in all seven plan tables, and
            // through the monthly and weekly plans to their day rows.
            modelBuilder.Entity("Entities.Concrete.Valtelix_TimeZone", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AccessActive")
                        .HasColumnType("INTEGER")
                        .HasColumnName("AccessActive");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.Property<int>("No")
                        .HasColumnType("INTEGER")
                        .HasColumnName("No");

                    // Plan is a plain int with no foreign key or check. All seven plan tables are
                    // keyed only by TimeZoneID, so Plan is not what links a zone to its plan rows.
                    b.Property<int>("Plan")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Plan");

                    b.HasKey("Id");

                    b.ToTable("Valtelix_TimeZones", "dbo");

                    // One time zone is seeded, with Id 1, No 1, Plan 1 and AccessActive true.
                    // Access-group settings can point at it from the first migration on, before
                    // any user creates a zone.
                    b.HasData(new
                        {
                            Id = 1,
                            AccessActive = true,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Sınırsız",
                            No = 1,
                            Plan = 1
                        });
                });

            // A person carries identity, contact and credential text, and four keys to lookup
            // tables. Company, department and type are required, and block is optional. Other
            // tables point at persons too: the settings row, access events, and visits as guest or
            // host.
            modelBuilder.Entity("Entities.Concrete.Person", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // AddressDetail, ApartmentNumber, Email, IdentityNumber, ImageUrl and
                    // MobilePhoneNumber are optional, with caps from 14 to 250. Only FirstName and
                    // LastName are required.
                    b.Property<string>("AddressDetail")
                        .HasMaxLength(250)
                        .HasColumnType("TEXT")
                        .HasColumnName("AddressDetail");

                    b.Property<string>("ApartmentNumber")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("ApartmentNumber");

                    // BirthDate is nullable, so a person can be stored with no birth date.
                    b.Property<DateTime?>("BirthDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("BirthDate");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Email")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("Email");

                    b.Property<string>("FirstName")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("FirstName");

                    b.Property<string>("IdentityNumber")
                        .HasMaxLength(20)
                        .HasColumnType("TEXT")
                        .HasColumnName("IdentityNumber");

                    b.Property<string>("ImageUrl")
                        .HasMaxLength(150)
                        .HasColumnType("TEXT")
                        .HasColumnName("ImageUrl");

                    // IsPassive is a stored flag with no explicit column name. Setting it deletes
                    // nothing. Deleting the person row instead cascades to the settings row and to
                    // guest visits.
                    b.Property<bool>("IsPassive")
                        .HasColumnType("INTEGER");

                    b.Property<string>("LastName")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasColumnName("LastName");

                    b.Property<string>("MobilePhoneNumber")
                        .HasMaxLength(14)
                        .HasColumnType("TEXT")
                        .HasColumnName("MobilePhoneNumber");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Valtelix_AccessGroupCalendarId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("PersonBlockID")
                        .HasColumnType("INTEGER");

                    // PersonCompanyID, PersonDepartmentID and PersonTypeID are not nullable, so a
                    // new person needs existing rows to point at. The seeded company and
                    // department with Id 1, and the types with Ids 1 and 2, are present from the
                    // first migration.
                    b.Property<int>("PersonCompanyID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PersonDepartmentID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PersonTypeID")
                        .HasColumnType("INTEGER");

                    // Plate and TagId have no length cap here. In Valtelix_AccessEventDatas the same
                    // fields are capped at 11 and 10.
                    b.Property<string>("Plate")
                        .HasColumnType("TEXT")
                        .HasColumnName("Plate");

                    b.Property<string>("TagId")
                        .HasColumnType("TEXT")
                        .HasColumnName("TagId");

                    b.HasKey("Id");

                    b.HasIndex("Valtelix_AccessGroupCalendarId");

                    b.HasIndex("PersonBlockID");

                    b.HasIndex("PersonCompanyID");

                    b.HasIndex("PersonDepartmentID");

                    b.HasIndex("PersonTypeID");

                    b.ToTable("Persons", "dbo");
                });

            // A block is optional on a person. Deleting a block sets PersonBlockID to null on its
            // persons rather than deleting them.
            modelBuilder.Entity("Entities.Concrete.PersonBlock", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.HasKey("Id");

                    b.ToTable("PersonBlocks", "dbo");
                });

            // Only Name is required on a company. The contact, email, phone and image fields are
            // optional, and ImageUrl has no cap.
            modelBuilder.Entity("Entities.Concrete.PersonCompany", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AuthorizedFirstName")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("AuthorizedFirstName");

                    b.Property<string>("AuthorizedLastName")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("AuthorizedLastName");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Email")
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("Email");

                    b.Property<string>("ImageUrl")
                        .HasColumnType("TEXT")
                        .HasColumnName("ImageUrl");

                    b.Property<string>("MobilePhoneNumber")
                        .HasMaxLength(14)
                        .HasColumnType("TEXT")
                        .HasColumnName("MobilePhoneNumber");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.Property<string>("PhoneNumber")
                        .HasMaxLength(14)
                        .HasColumnType("TEXT")
                        .HasColumnName("PhoneNumber");

                    b.HasKey("Id");

                    b.ToTable("PersonCompanies", "dbo");

                    // The seeded company, Id 1, is named 'Belirlenmedi'. Its optional text fields
                    // hold empty strings rather than nulls, so a null check on them fails for this
                    // row.
                    b.HasData(new
                        {
                            Id = 1,
                            AuthorizedFirstName = "",
                            AuthorizedLastName = "",
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Email = "",
                            ImageUrl = "",
                            MobilePhoneNumber = "",
                            Name = "Belirlenmedi",
                            PhoneNumber = ""
                        });
                });

            modelBuilder.Entity("Entities.Concrete.PersonDepartment", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.HasKey("Id");

                    b.ToTable("PersonDepartments", "dbo");

                    // A single department, Id 1, is seeded. It has no ModifiedDate or
                    // ModifiedUserID, so both stay null.
                    b.HasData(new
                        {
                            Id = 1,
                            CreatedDate = new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedUserID = 1,
                            Name = "Belirlenmedi"
                        });
                });

            // PersonType has only an Id and a required Name with no cap, and no audit columns.
            modelBuilder.Entity("Entities.Concrete.PersonType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("Name");

                    b.HasKey("Id");

                    b.ToTable("PersonTypes", "dbo");

                    // Two types are seeded, with Ids 1 and 2. Persons point at them through
                    // PersonTypeID with NoAction, so the database rejects deleting either type
                    // while a person still refers to it.
                    b.HasData(new
                        {
                            Id = 1,
                            Name = "Üye"
                        },
                        new
                        {
                            Id = 2,
                            Name = "Ziyaretçi"
                        });
                });

            // A visit names a required guest, an optional host and an optional access group, with
            // a start date, an end date and a required Explanation. Deleting the guest deletes the
            // visit.
            modelBuilder.Entity("Entities.Concrete.Visit", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<System.DateTime>("CreatedDate")
                        .HasColumnType("TEXT");

                    b.Property<int>("CreatedUserID")
                        .HasColumnType("INTEGER");

                    // EndDate and StartDate are both required DateTime values, and the schema does
                    // not require StartDate to be on or before EndDate.
                    b.Property<System.DateTime>("EndDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("EndDate");

                    // Explanation is required, so it is stored NOT NULL, and it has no length cap.
                    b.Property<string>("Explanation")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("Explanation");

                    b.Property<int>("GuestPersonID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("GuestPersonID");

                    // HostPersonID is nullable, so a visit can be stored with no host.
                    b.Property<int?>("HostPersonID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("HostPersonID");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ModifiedUserID")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("Valtelix_AccessGroupID")
                        .HasColumnType("INTEGER")
                        .HasColumnName("Valtelix_AccessGroupID");

                    b.Property<System.DateTime>("StartDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("StartDate");

                    b.HasKey("Id");

                    b.HasIndex("GuestPersonID");

                    b.HasIndex("HostPersonID");

                    b.HasIndex("Valtelix_AccessGroupID");

                    b.ToTable("Visits", "dbo");
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessEventData", b =>
                {
                    // The database carries out SetNull. Deleting a person sets PersonID to null on
                    // each of that person's events, and every event row stays with its copied name
                    // fields.
                    b.HasOne("Entities.Concrete.Person", "Person")
                        .WithMany("Valtelix_AccessEventDatas")
                        .HasForeignKey("PersonID")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessGroupSetting", b =>
                {
                    // All four required parents cascade, so a settings row disappears when its
                    // access group, device setting, reader or time zone is deleted. Deleting a
                    // device setting reaches the row both directly and through the device's
                    // readers.
                    b.HasOne("Entities.Concrete.Valtelix_AccessGroup", "Valtelix_AccessGroup")
                        .WithMany("Valtelix_AccessGroupSettings")
                        .HasForeignKey("AccessGroupID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // WithMany() with no name means Valtelix_DeviceSetting has no collection of
                    // these rows. They are reached from the access group, reader or time zone
                    // side, or by querying on DeviceSettingID.
                    b.HasOne("Entities.Concrete.Valtelix_DeviceSetting", "Valtelix_DeviceSetting")
                        .WithMany()
                        .HasForeignKey("DeviceSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Entities.Concrete.Valtelix_Reader", "Valtelix_Reader")
                        .WithMany("Valtelix_AccessGroupSettings")
                        .HasForeignKey("ReaderID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithMany("Valtelix_AccessGroupSettings")
                        .HasForeignKey("TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_GlobalZoneDeviceSetting", b =>
                {
                    // In a one-to-one the dependent type has to be named in HasForeignKey, because
                    // the call alone does not show which side holds the key. Here the link row
                    // holds it, under the unique Valtelix_DeviceSettingId index.
                    b.HasOne("Entities.Concrete.Valtelix_DeviceSetting", "Valtelix_DeviceSetting")
                        .WithOne("Valtelix_GlobalZoneDeviceSetting")
                        .HasForeignKey("Entities.Concrete.Valtelix_GlobalZoneDeviceSetting", "Valtelix_DeviceSettingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The zone side is one-to-many, so a zone's Valtelix_GlobalZoneDeviceSettings
                    // collection can hold any number of links, and deleting the zone removes all
                    // of them.
                    b.HasOne("Entities.Concrete.Valtelix_GlobalZone", "Valtelix_GlobalZone")
                        .WithMany("Valtelix_GlobalZoneDeviceSettings")
                        .HasForeignKey("Valtelix_GlobalZoneId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_LocalZone", b =>
                {
                    // Deleting a device setting deletes its local zones. Each of those deletes
                    // then cascades to the readers in that zone.
                    b.HasOne("Entities.Concrete.Valtelix_DeviceSetting", "Valtelix_DeviceSetting")
                        .WithMany("Valtelix_LocalZones")
                        .HasForeignKey("DeviceSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_MasterRelay", b =>
                {
                    // Master relays go with their device setting. Readers that name a relay by
                    // number are deleted on the same device delete, through their own cascade.
                    b.HasOne("Entities.Concrete.Valtelix_DeviceSetting", "Valtelix_DeviceSetting")
                        .WithMany("Valtelix_MasterRelays")
                        .HasForeignKey("DeviceSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PersonSetting", b =>
                {
                    // WithMany() gives the calendar no collection of settings rows. The calendar's
                    // Persons collection comes from the separate Person key set up further down.
                    b.HasOne("Entities.Concrete.Valtelix_AccessGroupCalendar", "Valtelix_AccessGroupCalendar")
                        .WithMany()
                        .HasForeignKey("AccessGroupCalendarID");

                    // A required key with Cascade: deleting an access group deletes every settings
                    // row that names it.
                    b.HasOne("Entities.Concrete.Valtelix_AccessGroup", "Valtelix_AccessGroup")
                        .WithMany("Valtelix_PersonSettings")
                        .HasForeignKey("AccessGroupId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a person deletes that person's settings row in the database.
                    // Because PersonID is unique, there is at most one row to remove.
                    b.HasOne("Entities.Concrete.Person", "Person")
                        .WithOne("Valtelix_PersonSetting")
                        .HasForeignKey("Entities.Concrete.Valtelix_PersonSetting", "PersonID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanMonthly", b =>
                {
                    // Each plan table from here to Valtelix_PlanWeeklyAndDailyHour repeats this
                    // shape: a required one-to-one from the time zone, held by the unique
                    // TimeZoneID index, with Cascade on delete.
                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithOne("Valtelix_PlanMonthly")
                        .HasForeignKey("Entities.Concrete.Valtelix_PlanMonthly", "TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanMonthlyDayOfMonth", b =>
                {
                    // WithMany() gives DayOfMonth no collection of plan rows. Deleting one of the
                    // seeded days cascades to every monthly plan day that uses it.
                    b.HasOne("Entities.Concrete.DayOfMonth", "DayOfMonth")
                        .WithMany()
                        .HasForeignKey("DayOfMonthID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a monthly plan deletes its day rows. This is the second step of the
                    // cascade that starts at the time zone.
                    b.HasOne("Entities.Concrete.Valtelix_PlanMonthly", "Valtelix_PlanMonthly")
                        .WithMany("Valtelix_PlanMonthlyDayOfMonths")
                        .HasForeignKey("PlanMonthlyID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanMultiHour", b =>
                {
                    // Same one-to-one and cascade as the monthly plan, but this plan has no child
                    // rows, so a time zone delete stops here.
                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithOne("Valtelix_PlanMultiHour")
                        .HasForeignKey("Entities.Concrete.Valtelix_PlanMultiHour", "TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanSixHourAccess", b =>
                {
                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithOne("Valtelix_PlanSixHourAccess")
                        .HasForeignKey("Entities.Concrete.Valtelix_PlanSixHourAccess", "TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanTwoDate", b =>
                {
                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithOne("Valtelix_PlanTwoDate")
                        .HasForeignKey("Entities.Concrete.Valtelix_PlanTwoDate", "TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanTwoTime", b =>
                {
                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithOne("Valtelix_PlanTwoTime")
                        .HasForeignKey("Entities.Concrete.Valtelix_PlanTwoTime", "TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanWeekly", b =>
                {
                    // The weekly plan follows the same one-to-one rule, and its own delete then
                    // cascades to its day rows below.
                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithOne("Valtelix_PlanWeekly")
                        .HasForeignKey("Entities.Concrete.Valtelix_PlanWeekly", "TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanWeeklyAndDailyHour", b =>
                {
                    b.HasOne("Entities.Concrete.Valtelix_TimeZone", "Valtelix_TimeZone")
                        .WithOne("Valtelix_PlanWeeklyAndDailyHour")
                        .HasForeignKey("Entities.Concrete.Valtelix_PlanWeeklyAndDailyHour", "TimeZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanWeeklyDayOfWeek", b =>
                {
                    // WithMany() gives DayOfWeek no collection of weekly-plan days. Deleting a
                    // DayOfWeek row removes every plan day that uses it.
                    b.HasOne("Entities.Concrete.DayOfWeek", "DayOfWeek")
                        .WithMany()
                        .HasForeignKey("DayOfWeekID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Entities.Concrete.Valtelix_PlanWeekly", "Valtelix_PlanWeekly")
                        .WithMany("Valtelix_PlanWeeklyDayOfWeeks")
                        .HasForeignKey("PlanWeeklyID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_Reader", b =>
                {
                    // Both parents cascade. Deleting a device setting reaches its readers directly
                    // and also through its local zones, so every reader of that device goes.
                    b.HasOne("Entities.Concrete.Valtelix_DeviceSetting", "Valtelix_DeviceSetting")
                        .WithMany("Valtelix_Readers")
                        .HasForeignKey("DeviceSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // LocalZoneID is required, so a reader cannot exist without a local zone.
                    // Deleting the zone deletes its readers along with their access-group settings
                    // and LED-panel links.
                    b.HasOne("Entities.Concrete.Valtelix_LocalZone", "Valtelix_LocalZone")
                        .WithMany("Valtelix_Readers")
                        .HasForeignKey("LocalZoneID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_ReaderLedPanel", b =>
                {
                    // Deleting a panel removes only its link rows, and the readers stay. Deleting
                    // a reader removes its one link row.
                    b.HasOne("Entities.Concrete.LedPanel", "LedPanel")
                        .WithMany("Valtelix_ReaderLedPanels")
                        .HasForeignKey("LedPanelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Entities.Concrete.Valtelix_Reader", "Valtelix_Reader")
                        .WithOne("Valtelix_ReaderLedPanel")
                        .HasForeignKey("Entities.Concrete.Valtelix_ReaderLedPanel", "Valtelix_ReaderId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayCalendar", b =>
                {
                    // DayID points at DayOfWeek with Cascade, so removing a weekday row deletes
                    // every relay calendar for that day and, below them, their settings and relay
                    // statuses.
                    b.HasOne("Entities.Concrete.DayOfWeek", "DayOfWeek")
                        .WithMany()
                        .HasForeignKey("DayID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Relay calendars go with their device setting, and the delete carries on
                    // through the two cascades that follow.
                    b.HasOne("Entities.Concrete.Valtelix_DeviceSetting", "Valtelix_DeviceSetting")
                        .WithMany("Valtelix_RelayCalendars")
                        .HasForeignKey("DeviceSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayCalendarSetting", b =>
                {
                    // Deleting a relay calendar deletes all of its period rows.
                    b.HasOne("Entities.Concrete.Valtelix_RelayCalendar", "Valtelix_RelayCalendar")
                        .WithMany("Valtelix_RelayCalendarSettings")
                        .HasForeignKey("RelayCalendarID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayStatusSetting", b =>
                {
                    // Deleting a period row deletes its relay status rows. This is the last step
                    // of the chain that starts at the device setting or the weekday.
                    b.HasOne("Entities.Concrete.Valtelix_RelayCalendarSetting", "Valtelix_RelayCalendarSetting")
                        .WithMany("Valtelix_RelayStatusSettings")
                        .HasForeignKey("RelayCalendarSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Person", b =>
                {
                    // The null navigation name means Person has no property for this calendar;
                    // only the calendar's Persons collection reaches these rows. This key is
                    // separate from Valtelix_PersonSettings.AccessGroupCalendarID, and nothing in the
                    // schema keeps the two equal. With no OnDelete it is ClientSetNull, as for the
                    // settings row.
                    b.HasOne("Entities.Concrete.Valtelix_AccessGroupCalendar", null)
                        .WithMany("Persons")
                        .HasForeignKey("Valtelix_AccessGroupCalendarId");

                    // SetNull means the database clears PersonBlockID on each person in a deleted
                    // block, and the persons stay.
                    b.HasOne("Entities.Concrete.PersonBlock", "PersonBlock")
                        .WithMany("Persons")
                        .HasForeignKey("PersonBlockID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // NoAction on a required key means a delete of a company that is still
                    // referenced by persons fails on the foreign key. Persons must be moved to
                    // another company first, such as the seeded Id 1.
                    b.HasOne("Entities.Concrete.PersonCompany", "PersonCompany")
                        .WithMany("Persons")
                        .HasForeignKey("PersonCompanyID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Departments follow the same NoAction rule as companies, so a department with
                    // persons cannot be deleted until they are moved.
                    b.HasOne("Entities.Concrete.PersonDepartment", "PersonDepartment")
                        .WithMany("Persons")
                        .HasForeignKey("PersonDepartmentID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();

                    // Types follow the same rule, which is what protects the two seeded types
                    // while persons use them.
                    b.HasOne("Entities.Concrete.PersonType", "PersonType")
                        .WithMany("Persons")
                        .HasForeignKey("PersonTypeID")
                        .OnDelete(DeleteBehavior.NoAction)
                        .IsRequired();
                });

            modelBuilder.Entity("Entities.Concrete.Visit", b =>
                {
                    // WithMany() with no name: Person has no collection of visits for either role.
                    // Deleting the guest deletes the visit in the database.
                    b.HasOne("Entities.Concrete.Person", "GuestPerson")
                        .WithMany()
                        .HasForeignKey("GuestPersonID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // No OnDelete and no IsRequired make the host optional with ClientSetNull.
                    // Deleting a person clears HostPersonID on tracked visits, and an untracked
                    // visit still naming that host makes the delete fail on the foreign key.
                    b.HasOne("Entities.Concrete.Person", "HostPerson")
                        .WithMany()
                        .HasForeignKey("HostPersonID");

                    // This optional key has no OnDelete, so EF Core uses ClientSetNull. Deleting
                    // an access group clears Valtelix_AccessGroupID on tracked visits, and an
                    // untracked visit still pointing at it blocks the delete.
                    b.HasOne("Entities.Concrete.Valtelix_AccessGroup", "Valtelix_AccessGroup")
                        .WithMany("Visits")
                        .HasForeignKey("Valtelix_AccessGroupID");
                });

            // Nothing is configured here. LedPanel's Valtelix_ReaderLedPanels collection is
            // already set up from the link-row side above.
            modelBuilder.Entity("Entities.Concrete.LedPanel", b =>
                {
                });

            // Nothing is added for the access group. Its settings, person settings and visits
            // collections are all named in the relationships above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessGroup", b =>
                {
                });

            // Nothing is added for the calendar. Its Persons collection comes from the Person
            // relationship above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_AccessGroupCalendar", b =>
                {
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_DeviceSetting", b =>
                {
                    // The key for this one-to-one sits on Valtelix_GlobalZoneDeviceSettings.
                    // Valtelix_DeviceSettings has no column for it, so the database does not force
                    // each device setting to have a global-zone link row. That row has to be
                    // written with, or after, the device setting.
                });

            // Nothing is added for the global zone. Its Valtelix_GlobalZoneDeviceSettings
            // collection is named in the link-row relationship above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_GlobalZone", b =>
                {
                });

            // Nothing is added for the local zone. Its Valtelix_Readers collection is named in the
            // Reader relationship above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_LocalZone", b =>
                {
                });

            // Nothing is added for the monthly plan. Its day-row collection is named in the
            // Valtelix_PlanMonthlyDayOfMonth relationship above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanMonthly", b =>
                {
                });

            // Nothing is added for the weekly plan. Its day-row collection is named in the
            // Valtelix_PlanWeeklyDayOfWeek relationship above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_PlanWeekly", b =>
                {
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_Reader", b =>
                {
                    // The link row is the dependent, with a unique Valtelix_ReaderId, so a reader has
                    // at most one LED panel. Valtelix_Readers has no column for it, and the database
                    // does not force a reader to have a panel.
                });

            // Nothing is added for the relay calendar. Its Valtelix_RelayCalendarSettings
            // collection is named in the relationship above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayCalendar", b =>
                {
                });

            // Nothing is added for the calendar setting. Its Valtelix_RelayStatusSettings
            // collection is named in the relationship above.
            modelBuilder.Entity("Entities.Concrete.Valtelix_RelayCalendarSetting", b =>
                {
                });

            modelBuilder.Entity("Entities.Concrete.Valtelix_TimeZone", b =>
                {
                    // Each of these seven plan tables holds at most one row per time zone, through
                    // the unique TimeZoneID indexes. Marking the navigations required does not
                    // create any rows, and Valtelix_TimeZones has no column that could force them to
                    // exist. The seeded time zone Id 1 has no row in any of the seven tables.
                });

            modelBuilder.Entity("Entities.Concrete.Person", b =>
                {
                    // Required here means the model expects every person to have a settings row.
                    // Persons has no column for it, because the key sits on Valtelix_PersonSettings,
                    // so the database cannot force that row to exist. Deleting the person's access
                    // group removes the settings row through the cascade above and leaves the
                    // person without one.
                });

            // Nothing is added for the block. Its Persons collection is named in the Person
            // relationship above, with SetNull.
            modelBuilder.Entity("Entities.Concrete.PersonBlock", b =>
                {
                });

            // Nothing is added for the company. Its Persons collection is named above, with
            // NoAction.
            modelBuilder.Entity("Entities.Concrete.PersonCompany", b =>
                {
                });

            // Nothing is added for the department. Its Persons collection is named above, with
            // NoAction.
            modelBuilder.Entity("Entities.Concrete.PersonDepartment", b =>
                {
                });

            // Nothing is added for the type. Its Persons collection is named above, with NoAction.
            modelBuilder.Entity("Entities.Concrete.PersonType", b =>
                {
                });
#pragma warning restore 612, 618
        }
    }
}

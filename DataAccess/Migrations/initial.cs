/*
 * Builds the complete SQLite schema for a persons, access-control device and scheduling database
 * in one Entity Framework Core migration, and removes it again. Up ensures the dbo schema and then
 * creates 34 tables with their primary and foreign keys, always creating a principal table before
 * any table that points at it. It then inserts fixed lookup and default rows, and last adds one
 * index on each foreign-key column, several of them unique so that a one-to-many key becomes
 * one-to-one. Down drops all 34 tables, starting with the tables that no other table references.
 * The class keeps no state: EF Core's migrator calls Up or Down with a MigrationBuilder that only
 * records the operations to run.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DataAccess.Migrations
{
    /// <inheritdoc />
    public partial class initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every CreateTable, InsertData, CreateIndex and DropTable below passes the same "dbo"
            // schema string, so a rename here must be repeated in all of them. After this call Up
            // runs in four phases: first the twelve tables with no foreign keys, then the tables
            // that reference them (each principal already created above its dependents), then seed
            // rows, then indexes. Down drops no schema, so the dbo schema itself is not reversed
            // by this migration.
            migrationBuilder.EnsureSchema(
                name: "dbo");

            // Lookup table of month days with no audit columns. The "Sqlite:Autoincrement"
            // annotation on each Id makes SQLite keep a per-table sequence, so an Id freed by a
            // delete is not handed out again. This table gets 31 seeded rows, and
            // Valtelix_PlanMonthlyDayOfMonths refers to it with cascade delete: removing one day
            // row also removes every monthly-plan entry for that day.
            migrationBuilder.CreateTable(
                name: "DayOfMonths",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 10, nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key column. That matters because SQLite accepts AUTOINCREMENT
                    // only on a single INTEGER PRIMARY KEY column, which is the shape every table
                    // in this migration keeps.
                    table.PrimaryKey("PK_DayOfMonths", x => x.Id);
                });

            // Lookup table of weekdays. Code is capped at 2 characters and is seeded as the
            // zero-padded Id, so Id 3 gets Code "03". Two tables reference it with cascade delete,
            // Valtelix_RelayCalendars through DayID and Valtelix_PlanWeeklyDayOfWeeks through
            // DayOfWeekID. Deleting a weekday row therefore removes the relay calendars and
            // weekly-plan entries for that day.
            migrationBuilder.CreateTable(
                name: "DayOfWeeks",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Code = table.Column<string>(type: "TEXT", maxLength: 2, nullable: false),
                    Name = table.Column<string>(type: "TEXT", maxLength: 10, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DayOfWeeks", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "LedPanels",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    FixedWriting = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    FontSize = table.Column<int>(type: "INTEGER", nullable: false),
                    Gateway = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    HorizontalAlignment = table.Column<int>(type: "INTEGER", nullable: false),
                    IPAddress = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    MacAddress = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    Name = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    Port = table.Column<int>(type: "INTEGER", nullable: false),
                    SubnetMask = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LedPanels", x => x.Id);
                });

            // Person blocks. The table carries the audit pattern repeated across most tables here:
            // CreatedDate and CreatedUserID are required, and ModifiedDate and ModifiedUserID are
            // nullable, so a row is valid before its first edit. The user ids are plain integers
            // with no foreign key. The DateTime columns map to TEXT under the SQLite provider.
            // Deleting a block does not delete its persons. Their PersonBlockID is set to null
            // instead.
            migrationBuilder.CreateTable(
                name: "PersonBlocks",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PersonBlocks", x => x.Id);
                });

            // Person companies. Every contact column is nullable. The phone numbers are capped at
            // 14 characters, and ImageUrl has no length set. Row Id 1 is seeded further down.
            // Persons.PersonCompanyID is required and has no delete action, so while persons point
            // at a company, that company row cannot be removed without first moving those persons.
            migrationBuilder.CreateTable(
                name: "PersonCompanies",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AuthorizedFirstName = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    AuthorizedLastName = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    Email = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    ImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    MobilePhoneNumber = table.Column<string>(type: "TEXT", maxLength: 14, nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 150, nullable: false),
                    PhoneNumber = table.Column<string>(type: "TEXT", maxLength: 14, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PersonCompanies", x => x.Id);
                });

            // Person departments. The table has the same columns as Valtelix-free PersonBlocks,
            // but the relation to Persons is stricter: PersonDepartmentID is required and has no
            // delete action. Row Id 1 is seeded, which gives the required key a row to reference
            // in a new database.
            migrationBuilder.CreateTable(
                name: "PersonDepartments",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 150, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PersonDepartments", x => x.Id);
                });

            // Person types. Name has no length limit, and there are no audit columns. Ids 1 and 2
            // are seeded. Persons.PersonTypeID is required with no delete action, so a type still
            // in use cannot be deleted.
            migrationBuilder.CreateTable(
                name: "PersonTypes",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PersonTypes", x => x.Id);
                });

            // Access-group calendars. The three AccessGroupIDForCalendarN columns are required
            // integers with no foreign key, so nothing in the database checks that they name an
            // existing Valtelix_AccessGroups row. Hour1 and Hour2 are full DateTime values stored
            // as TEXT, not TimeSpan like the plan tables. Persons and Valtelix_PersonSettings both
            // reference this table through nullable keys with no delete action.
            migrationBuilder.CreateTable(
                name: "Valtelix_AccessGroupCalendars",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessGroupIDForCalendar1 = table.Column<int>(type: "INTEGER", nullable: false),
                    AccessGroupIDForCalendar2 = table.Column<int>(type: "INTEGER", nullable: false),
                    AccessGroupIDForCalendar3 = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    Date1 = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Date2 = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Hour1 = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Hour2 = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    No = table.Column<int>(type: "INTEGER", nullable: false),
                    WorkingMode = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Rows here are referenced by Persons.Valtelix_AccessGroupCalendarId and
                    // Valtelix_PersonSettings.AccessGroupCalendarID. Both keys must be cleared
                    // before a calendar row that is in use can be deleted.
                    table.PrimaryKey("PK_Valtelix_AccessGroupCalendars", x => x.Id);
                });

            // Access groups. GlobalZoneNoForAccessCount and GlobalZoneNoForMaxPersonVehicleCount
            // are plain integers, not keys. In the seed row both are 1, which equals the No of the
            // seeded zone "Global 1", so they match zones by No value and not by Id. Deleting a
            // group cascades to Valtelix_PersonSettings and Valtelix_AccessGroupSettings. Visits,
            // however, references groups with no delete action, so a group named by a visit blocks
            // the delete.
            migrationBuilder.CreateTable(
                name: "Valtelix_AccessGroups",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessCount = table.Column<int>(type: "INTEGER", nullable: false),
                    AntipassbackForAccessGroup = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    GlobalZoneNoForAccessCount = table.Column<int>(type: "INTEGER", nullable: false),
                    GlobalZoneNoForMaxPersonVehicleCount = table.Column<int>(type: "INTEGER", nullable: false),
                    LocalCapacityControlForAccessGroup = table.Column<bool>(type: "INTEGER", nullable: false),
                    MaxNumberOfPeopleInsideForAccessGroup = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxPersonCountDeleteNight = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 150, nullable: false),
                    No = table.Column<int>(type: "INTEGER", nullable: false),
                    RepetitiveAccessBlocking = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_AccessGroups", x => x.Id);
                });

            // Device settings, the principal with the most dependents. Valtelix_LocalZones,
            // Valtelix_MasterRelays, Valtelix_RelayCalendars, Valtelix_GlobalZoneDeviceSettings,
            // Valtelix_Readers and Valtelix_AccessGroupSettings all cascade from it. Deleting one
            // device row can therefore cascade down up to three levels, for example through
            // RelayCalendars to RelayCalendarSettings to RelayStatusSettings. No and DeviceModel
            // are bytes (0 to 255), and the two time values are shorts. All of them are stored as
            // INTEGER.
            migrationBuilder.CreateTable(
                name: "Valtelix_DeviceSettings",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceModel = table.Column<byte>(type: "INTEGER", nullable: false),
                    FireAlarmBroadcast = table.Column<bool>(type: "INTEGER", nullable: false),
                    FireAlarmInputActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    Gateway = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    GlobalAntipassback = table.Column<bool>(type: "INTEGER", nullable: false),
                    GlobalCapacityControl = table.Column<bool>(type: "INTEGER", nullable: false),
                    GlobalMaxInControl = table.Column<bool>(type: "INTEGER", nullable: false),
                    GlobalPassCountControl = table.Column<bool>(type: "INTEGER", nullable: false),
                    IPAddress = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    InputFunction = table.Column<bool>(type: "INTEGER", nullable: false),
                    MacAddress = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    No = table.Column<byte>(type: "INTEGER", nullable: false),
                    OutputButtonActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    Port = table.Column<int>(type: "INTEGER", nullable: false),
                    PortSettingRS485 = table.Column<bool>(type: "INTEGER", nullable: false),
                    RemoteIPAddress = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    SameTagBlockMinSecHour = table.Column<bool>(type: "INTEGER", nullable: false),
                    SameTagBlockTime = table.Column<short>(type: "INTEGER", nullable: false),
                    SameTagBlockType = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendSettingsWithTCP = table.Column<bool>(type: "INTEGER", nullable: false),
                    SerialNumber = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    StatusDataUpdateActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    StatusDataUpdateTime = table.Column<bool>(type: "INTEGER", nullable: false),
                    StatusDataUpdateType = table.Column<bool>(type: "INTEGER", nullable: false),
                    SubnetMask = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    TemporaryEntryGroupForUsersActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    VehicleDetectorTriggerTime = table.Column<short>(type: "INTEGER", nullable: false),
                    WorkingMode = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // This Id is the target of six foreign keys, all with cascade delete. Changing
                    // its type or name means changing every DeviceSettingID and
                    // Valtelix_DeviceSettingId column as well.
                    table.PrimaryKey("PK_Valtelix_DeviceSettings", x => x.Id);
                });

            // Global zones. Capacity and Counter are required integers, and the twenty seeded rows
            // start both at 0. No is separate from Id, but the seed sets them equal from 1 to 20.
            // Devices join zones only through Valtelix_GlobalZoneDeviceSettings, which cascades
            // when a zone is deleted. Valtelix_LocalZones.GlobalZoneNumber and the access-group
            // zone numbers are not keys, so deleting a zone leaves those numbers in place.
            migrationBuilder.CreateTable(
                name: "Valtelix_GlobalZones",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Capacity = table.Column<int>(type: "INTEGER", nullable: false),
                    Counter = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    No = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_GlobalZones", x => x.Id);
                });

            // Time zones. Plan is a required integer with no foreign key. The details of a plan
            // live in seven child tables, and each of them has a unique TimeZoneID, so one time
            // zone can own at most one row per table. Nothing ties the Plan value to which of
            // those rows exist. Deleting a time zone cascades into all seven plan tables and into
            // Valtelix_AccessGroupSettings.
            migrationBuilder.CreateTable(
                name: "Valtelix_TimeZones",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    No = table.Column<int>(type: "INTEGER", nullable: false),
                    Plan = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_TimeZones", x => x.Id);
                });

            // Persons, the first table created with foreign keys, after all five of its
            // principals. PersonCompanyID, PersonDepartmentID and PersonTypeID are required.
            // PersonBlockID and Valtelix_AccessGroupCalendarId are nullable. Three tables depend
            // on a person row. Valtelix_PersonSettings is cascade-deleted with the person. The
            // PersonID of Valtelix_AccessEventDatas rows is set to null. Visits are deleted when
            // the person is the guest, but block the delete when the person is only the host.
            migrationBuilder.CreateTable(
                name: "Persons",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AddressDetail = table.Column<string>(type: "TEXT", maxLength: 250, nullable: true),
                    ApartmentNumber = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    BirthDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    Email = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    FirstName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    IdentityNumber = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    ImageUrl = table.Column<string>(type: "TEXT", maxLength: 150, nullable: true),
                    IsPassive = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    MobilePhoneNumber = table.Column<string>(type: "TEXT", maxLength: 14, nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    PersonBlockID = table.Column<int>(type: "INTEGER", nullable: true),
                    PersonCompanyID = table.Column<int>(type: "INTEGER", nullable: false),
                    PersonDepartmentID = table.Column<int>(type: "INTEGER", nullable: false),
                    PersonTypeID = table.Column<int>(type: "INTEGER", nullable: false),
                    Plate = table.Column<string>(type: "TEXT", nullable: true),
                    TagId = table.Column<string>(type: "TEXT", nullable: true),
                    Valtelix_AccessGroupCalendarId = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Persons", x => x.Id);
                    // SetNull needs PersonBlockID to be nullable, and it is. When a block is
                    // deleted, the database writes null into every person that referenced it, and
                    // those person rows remain.
                    table.ForeignKey(
                        name: "FK_Persons_PersonBlocks_PersonBlockID",
                        column: x => x.PersonBlockID,
                        principalSchema: "dbo",
                        principalTable: "PersonBlocks",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    // With no onDelete given, the builder uses ReferentialAction.NoAction. When
                    // SQLite enforces foreign keys, deleting a company that any person still
                    // references fails. Because the column is required, the persons have to be
                    // moved to another company, or deleted, first.
                    table.ForeignKey(
                        name: "FK_Persons_PersonCompanies_PersonCompanyID",
                        column: x => x.PersonCompanyID,
                        principalSchema: "dbo",
                        principalTable: "PersonCompanies",
                        principalColumn: "Id");
                    // Same no-action rule as the company key. A department with persons cannot be
                    // deleted until those persons point at another department.
                    table.ForeignKey(
                        name: "FK_Persons_PersonDepartments_PersonDepartmentID",
                        column: x => x.PersonDepartmentID,
                        principalSchema: "dbo",
                        principalTable: "PersonDepartments",
                        principalColumn: "Id");
                    // No delete action, and the column is required. A person type in use cannot be
                    // deleted, so the seeded rows 1 and 2 stay in place while persons use them.
                    table.ForeignKey(
                        name: "FK_Persons_PersonTypes_PersonTypeID",
                        column: x => x.PersonTypeID,
                        principalSchema: "dbo",
                        principalTable: "PersonTypes",
                        principalColumn: "Id");
                    // Optional link with no delete action. To delete a calendar, first set this
                    // column to null on each person that uses it. This key is separate from
                    // Valtelix_PersonSettings.AccessGroupCalendarID, and the schema does not keep
                    // the two in step.
                    table.ForeignKey(
                        name: "FK_Persons_Valtelix_AccessGroupCalendars_Valtelix_AccessGroupCalendarId",
                        column: x => x.Valtelix_AccessGroupCalendarId,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_AccessGroupCalendars",
                        principalColumn: "Id");
                });

            // Local zones, each owned by exactly one device through a required, cascading
            // DeviceSettingID. GlobalZoneNumber is a short, not a key to Valtelix_GlobalZones, so
            // it is matched to a zone by number without any check. Readers reference local zones
            // with cascade delete, so removing a zone also removes its readers and, through them,
            // their access-group settings and LED-panel links.
            migrationBuilder.CreateTable(
                name: "Valtelix_LocalZones",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceSettingID = table.Column<int>(type: "INTEGER", nullable: false),
                    GlobalZoneNumber = table.Column<short>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    LocalCapacityClearActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    LocalCapacityValue = table.Column<int>(type: "INTEGER", nullable: false),
                    LokalAntipassbackSettings = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    No = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_LocalZones", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_LocalZones_Valtelix_DeviceSettings_DeviceSettingID",
                        column: x => x.DeviceSettingID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_DeviceSettings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Master relays, owned by a device through a cascading key. Time is a byte, so it
            // holds 0 to 255. Valtelix_Readers.MasterRelayNo is also a byte and is not a foreign
            // key, so a reader finds its relay by number within the device and not through this
            // table's Id.
            migrationBuilder.CreateTable(
                name: "Valtelix_MasterRelays",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceSettingID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    No = table.Column<int>(type: "INTEGER", nullable: false),
                    Time = table.Column<byte>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_MasterRelays", x => x.Id);
                    // Cascade: deleting a device removes its master relays, and readers that hold
                    // the relay numbers are not touched by this key.
                    table.ForeignKey(
                        name: "FK_Valtelix_MasterRelays_Valtelix_DeviceSettings_DeviceSettingID",
                        column: x => x.DeviceSettingID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_DeviceSettings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Relay calendars. Each row has two required, cascading keys: DayID points at
            // DayOfWeeks and DeviceSettingID at the device. A calendar row is deleted when either
            // its weekday or its device is deleted, and that removal continues into
            // Valtelix_RelayCalendarSettings and then Valtelix_RelayStatusSettings.
            migrationBuilder.CreateTable(
                name: "Valtelix_RelayCalendars",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    DayID = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceSettingID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_RelayCalendars", x => x.Id);
                    // Although the column is named DayID, its principal is DayOfWeeks and not
                    // DayOfMonths. The values it takes are the weekday Ids 1 to 7 seeded below.
                    table.ForeignKey(
                        name: "FK_Valtelix_RelayCalendars_DayOfWeeks_DayID",
                        column: x => x.DayID,
                        principalSchema: "dbo",
                        principalTable: "DayOfWeeks",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Valtelix_RelayCalendars_Valtelix_DeviceSettings_DeviceSettingID",
                        column: x => x.DeviceSettingID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_DeviceSettings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Join table between devices and global zones, with its own autoincrement Id instead
            // of a composite key. The unique index on Valtelix_DeviceSettingId further down lets
            // each device appear in at most one row. As a result a device belongs to at most one
            // global zone, while a zone can hold many devices. Both sides cascade, so the link
            // disappears with either end.
            migrationBuilder.CreateTable(
                name: "Valtelix_GlobalZoneDeviceSettings",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Valtelix_DeviceSettingId = table.Column<int>(type: "INTEGER", nullable: false),
                    Valtelix_GlobalZoneId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_GlobalZoneDeviceSettings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_GlobalZoneDeviceSettings_Valtelix_DeviceSettings_Valtelix_DeviceSettingId",
                        column: x => x.Valtelix_DeviceSettingId,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_DeviceSettings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Valtelix_GlobalZoneDeviceSettings_Valtelix_GlobalZones_Valtelix_GlobalZoneId",
                        column: x => x.Valtelix_GlobalZoneId,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_GlobalZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Monthly plans. The table holds only the owning TimeZoneID, and the selected days are
            // child rows in Valtelix_PlanMonthlyDayOfMonths. The unique index on TimeZoneID allows
            // one monthly plan per time zone, and the plan is cascade-deleted with its time zone.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanMonthlies",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanMonthlies", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanMonthlies_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Multi-hour plans. FirstStartHour, SecondStartHour and ThirdStartHour are TimeSpan
            // values, which the SQLite provider stores as TEXT. AdditionalHour is an int here,
            // while the column with the same name on Valtelix_PlanWeeklies is a bool, so the two
            // are not interchangeable. One row at most per time zone.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanMultiHours",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AdditionalHour = table.Column<int>(type: "INTEGER", nullable: false),
                    FirstStartHour = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    SecondStartHour = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    ThirdStartHour = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanMultiHours", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanMultiHours_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Six-period plans. There are six start/end TimeSpan pairs, numbered 1 to 6, and all
            // twelve are non-nullable, so a period that is not in use still has to hold some time
            // value. No constraint relates a start to its end. One row at most per time zone,
            // deleted with it.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanSixHourAccess",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    TimePeriodEndTime1 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodEndTime2 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodEndTime3 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodEndTime4 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodEndTime5 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodEndTime6 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodStartTime1 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodStartTime2 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodStartTime3 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodStartTime4 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodStartTime5 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimePeriodStartTime6 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanSixHourAccess", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanSixHourAccess_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Two-date plans. StartDate and EndDate are required DateTime values stored as TEXT,
            // and the database does not check that StartDate comes before EndDate. One row at most
            // per time zone.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanTwoDates",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    EndDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    StartDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanTwoDates", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanTwoDates_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Two-time plans. This is the TimeSpan counterpart of the two-date plan: one
            // StartTime/EndTime pair, with no ordering check, and at most one row per time zone.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanTwoTimes",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    EndTime = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    StartTime = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanTwoTimes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanTwoTimes_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Weekly plans. A single StartTime/EndTime window, a bool AdditionalHour, and the
            // owning time zone. The weekdays on which the window applies are child rows in
            // Valtelix_PlanWeeklyDayOfWeeks, which are cascade-deleted with this plan.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanWeeklies",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AdditionalHour = table.Column<bool>(type: "INTEGER", nullable: false),
                    EndTime = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    StartTime = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanWeeklies", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanWeeklies_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Per-day plans. The columns form seven parallel groups by suffix 1 to 7: DayActiveN,
            // DayStartTimeN and DayEndTimeN. There is no key to DayOfWeeks, so which day each
            // suffix means is not recorded in the schema. All 21 columns are required, so an
            // inactive day still stores a start and an end time.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanWeeklyAndDailyHours",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DayActive1 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DayActive2 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DayActive3 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DayActive4 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DayActive5 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DayActive6 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DayActive7 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DayEndTime1 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayEndTime2 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayEndTime3 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayEndTime4 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayEndTime5 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayEndTime6 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayEndTime7 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayStartTime1 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayStartTime2 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayStartTime3 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayStartTime4 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayStartTime5 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayStartTime6 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    DayStartTime7 = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanWeeklyAndDailyHours", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanWeeklyAndDailyHours_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Access event log. PersonID is the only foreign key, and it is nullable and SetNull.
            // The block, company, department, name, plate and tag columns are copies with no key,
            // so they stay on the event after the person row is gone. UserNo is required even when
            // PersonID is null. DeviceNo, ReaderNo and EventCode are bytes. There are no audit
            // columns.
            migrationBuilder.CreateTable(
                name: "Valtelix_AccessEventDatas",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BlockName = table.Column<string>(type: "TEXT", maxLength: 50, nullable: true),
                    CompanyName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    DepartmentName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    DeviceNo = table.Column<byte>(type: "INTEGER", nullable: false),
                    EventCode = table.Column<byte>(type: "INTEGER", nullable: false),
                    EventCodeName = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    EventTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    FirstName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    LastName = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    PassType = table.Column<bool>(type: "INTEGER", nullable: false),
                    PersonID = table.Column<int>(type: "INTEGER", nullable: true),
                    Plate = table.Column<string>(type: "TEXT", maxLength: 11, nullable: true),
                    ReaderName = table.Column<string>(type: "TEXT", maxLength: 16, nullable: false),
                    ReaderNo = table.Column<byte>(type: "INTEGER", nullable: false),
                    SerialNumber = table.Column<string>(type: "TEXT", maxLength: 4, nullable: false),
                    TagId = table.Column<string>(type: "TEXT", maxLength: 10, nullable: true),
                    UserNo = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_AccessEventDatas", x => x.Id);
                    // When a person is deleted, the database sets PersonID to null on that
                    // person's events instead of deleting them. The copied name columns keep
                    // showing who the event belonged to.
                    table.ForeignKey(
                        name: "FK_Valtelix_AccessEventDatas_Persons_PersonID",
                        column: x => x.PersonID,
                        principalSchema: "dbo",
                        principalTable: "Persons",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // Per-person access settings. The unique index on PersonID further down allows at most
            // one settings row per person. AccessGroupId is required and cascades, so deleting an
            // access group deletes the settings of every person in it. AccessGroupCalendarID is
            // optional with no delete action. Password is nullable and capped at 4 characters in
            // the model only.
            migrationBuilder.CreateTable(
                name: "Valtelix_PersonSettings",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessGroupCalendarActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    AccessGroupCalendarID = table.Column<int>(type: "INTEGER", nullable: true),
                    AccessGroupId = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    IsInside = table.Column<bool>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Password = table.Column<string>(type: "TEXT", maxLength: 4, nullable: true),
                    PersonID = table.Column<int>(type: "INTEGER", nullable: false),
                    UserNo = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PersonSettings", x => x.Id);
                    // No delete action on the optional calendar key. Clear AccessGroupCalendarID
                    // on the settings rows before deleting a calendar they use.
                    // AccessGroupCalendarActive is a separate flag that the database does not tie
                    // to this column being set.
                    table.ForeignKey(
                        name: "FK_Valtelix_PersonSettings_Valtelix_AccessGroupCalendars_AccessGroupCalendarID",
                        column: x => x.AccessGroupCalendarID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_AccessGroupCalendars",
                        principalColumn: "Id");
                    // Cascade: removing an access group deletes the settings rows, not just the
                    // link. After that, the persons affected have no settings row at all.
                    table.ForeignKey(
                        name: "FK_Valtelix_PersonSettings_Valtelix_AccessGroups_AccessGroupId",
                        column: x => x.AccessGroupId,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_AccessGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascade together with the unique PersonID index: each person has at most one
                    // settings row, and it goes away with the person.
                    table.ForeignKey(
                        name: "FK_Valtelix_PersonSettings_Persons_PersonID",
                        column: x => x.PersonID,
                        principalSchema: "dbo",
                        principalTable: "Persons",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Visits. A visit has two keys to Persons with different delete rules, plus an
            // optional access group. EndDate and StartDate are required, and their order is not
            // checked. Explanation is required, so a visit cannot be saved with a null
            // explanation.
            migrationBuilder.CreateTable(
                name: "Visits",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    EndDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Explanation = table.Column<string>(type: "TEXT", nullable: false),
                    GuestPersonID = table.Column<int>(type: "INTEGER", nullable: false),
                    HostPersonID = table.Column<int>(type: "INTEGER", nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    StartDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Valtelix_AccessGroupID = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Visits", x => x.Id);
                    // Cascade: deleting the guest person deletes all of that person's visits.
                    table.ForeignKey(
                        name: "FK_Visits_Persons_GuestPersonID",
                        column: x => x.GuestPersonID,
                        principalSchema: "dbo",
                        principalTable: "Persons",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // No delete action on the optional host key. A person who hosts any visit
                    // cannot be deleted until HostPersonID on those visits is set to null or the
                    // visits are removed. The guest key above has no such block.
                    table.ForeignKey(
                        name: "FK_Visits_Persons_HostPersonID",
                        column: x => x.HostPersonID,
                        principalSchema: "dbo",
                        principalTable: "Persons",
                        principalColumn: "Id");
                    // Optional, no delete action. An access group that a visit names cannot be
                    // deleted even though Valtelix_PersonSettings rows for that group would
                    // cascade.
                    table.ForeignKey(
                        name: "FK_Visits_Valtelix_AccessGroups_Valtelix_AccessGroupID",
                        column: x => x.Valtelix_AccessGroupID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_AccessGroups",
                        principalColumn: "Id");
                });

            // Readers, created after both of their principals. DeviceSettingID and LocalZoneID
            // both cascade, so a device reaches its readers along two paths, directly and through
            // its local zones. Either path removes the reader. Name is capped at 16 characters,
            // the same cap as Valtelix_AccessEventDatas.ReaderName. MasterRelayNo and No are
            // bytes, and the mode and model values are shorts.
            migrationBuilder.CreateTable(
                name: "Valtelix_Readers",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ButtonDetectorInput = table.Column<short>(type: "INTEGER", nullable: false),
                    ControlMode = table.Column<short>(type: "INTEGER", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceSettingID = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    LocalZoneID = table.Column<int>(type: "INTEGER", nullable: false),
                    MasterRelayNo = table.Column<byte>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 16, nullable: false),
                    No = table.Column<byte>(type: "INTEGER", nullable: false),
                    PassType = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReaderModel = table.Column<short>(type: "INTEGER", nullable: false),
                    RelayOption = table.Column<short>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_Readers", x => x.Id);
                    // Direct cascade from the device. The schema does not check that a reader's
                    // LocalZoneID belongs to the same device as its DeviceSettingID.
                    table.ForeignKey(
                        name: "FK_Valtelix_Readers_Valtelix_DeviceSettings_DeviceSettingID",
                        column: x => x.DeviceSettingID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_DeviceSettings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Second cascade path: deleting a local zone alone also deletes its readers,
                    // together with their Valtelix_AccessGroupSettings and
                    // Valtelix_ReaderLedPanels rows.
                    table.ForeignKey(
                        name: "FK_Valtelix_Readers_Valtelix_LocalZones_LocalZoneID",
                        column: x => x.LocalZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_LocalZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Time settings for a relay calendar. StartHour and EndHour are full DateTime values
            // stored as TEXT, not TimeSpan. TimePeriod is an int, and TimePeriodActive is a
            // separate bool. Rows cascade from Valtelix_RelayCalendars, and
            // Valtelix_RelayStatusSettings rows cascade from these.
            migrationBuilder.CreateTable(
                name: "Valtelix_RelayCalendarSettings",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    EndHour = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    RelayCalendarID = table.Column<int>(type: "INTEGER", nullable: false),
                    StartHour = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TimePeriod = table.Column<int>(type: "INTEGER", nullable: false),
                    TimePeriodActive = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_RelayCalendarSettings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_RelayCalendarSettings_Valtelix_RelayCalendars_RelayCalendarID",
                        column: x => x.RelayCalendarID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_RelayCalendars",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Day entries of a monthly plan, one row per day with an IsActive flag. Both keys
            // cascade. The two indexes further down are separate and non-unique, so the database
            // does not stop the same day from being added twice to one plan, or a plan from having
            // more than 31 rows.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanMonthlyDayOfMonths",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DayOfMonthID = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    PlanMonthlyID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanMonthlyDayOfMonths", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanMonthlyDayOfMonths_DayOfMonths_DayOfMonthID",
                        column: x => x.DayOfMonthID,
                        principalSchema: "dbo",
                        principalTable: "DayOfMonths",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanMonthlyDayOfMonths_Valtelix_PlanMonthlies_PlanMonthlyID",
                        column: x => x.PlanMonthlyID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_PlanMonthlies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Weekday entries of a weekly plan, built the same way as the monthly day entries: two
            // cascading keys, an IsActive flag, and no uniqueness on the pair. A weekly plan can
            // therefore hold the same weekday twice unless code prevents it.
            migrationBuilder.CreateTable(
                name: "Valtelix_PlanWeeklyDayOfWeeks",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DayOfWeekID = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    PlanWeeklyID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_PlanWeeklyDayOfWeeks", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanWeeklyDayOfWeeks_DayOfWeeks_DayOfWeekID",
                        column: x => x.DayOfWeekID,
                        principalSchema: "dbo",
                        principalTable: "DayOfWeeks",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Valtelix_PlanWeeklyDayOfWeeks_Valtelix_PlanWeeklies_PlanWeeklyID",
                        column: x => x.PlanWeeklyID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_PlanWeeklies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Access-group rules that grant a reader to a group within a time zone on a device.
            // All four keys are required and cascade, so removing the group, device, reader or
            // time zone deletes the rule. DeviceSettingID is stored alongside ReaderID, and
            // nothing here checks that it matches the reader's own device.
            migrationBuilder.CreateTable(
                name: "Valtelix_AccessGroupSettings",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AccessGroupID = table.Column<int>(type: "INTEGER", nullable: false),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceSettingID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    ReaderActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    ReaderID = table.Column<int>(type: "INTEGER", nullable: false),
                    TimeZoneID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_AccessGroupSettings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_AccessGroupSettings_Valtelix_AccessGroups_AccessGroupID",
                        column: x => x.AccessGroupID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_AccessGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Valtelix_AccessGroupSettings_Valtelix_DeviceSettings_DeviceSettingID",
                        column: x => x.DeviceSettingID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_DeviceSettings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Readers are created above this table, so this key's principal exists. The
                    // key cascades, which means a reader deleted through its local zone also takes
                    // its rules with it.
                    table.ForeignKey(
                        name: "FK_Valtelix_AccessGroupSettings_Valtelix_Readers_ReaderID",
                        column: x => x.ReaderID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_Readers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Valtelix_AccessGroupSettings_Valtelix_TimeZones_TimeZoneID",
                        column: x => x.TimeZoneID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_TimeZones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Join between readers and LED panels with a surrogate Id. The unique index on
            // Valtelix_ReaderId further down gives each reader at most one panel link, while one
            // panel can serve many readers. Both keys cascade.
            migrationBuilder.CreateTable(
                name: "Valtelix_ReaderLedPanels",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    LedPanelId = table.Column<int>(type: "INTEGER", nullable: false),
                    Valtelix_ReaderId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_ReaderLedPanels", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_ReaderLedPanels_LedPanels_LedPanelId",
                        column: x => x.LedPanelId,
                        principalSchema: "dbo",
                        principalTable: "LedPanels",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Valtelix_ReaderLedPanels_Valtelix_Readers_Valtelix_ReaderId",
                        column: x => x.Valtelix_ReaderId,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_Readers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Relay states under a relay calendar setting. RelayNo is a plain int with no key to
            // Valtelix_MasterRelays. RelayActive and RelayStatusActive are separate flags. Rows
            // are deleted with their RelayCalendarSetting, which is the last link of the cascade
            // chain that starts at a device or a weekday.
            migrationBuilder.CreateTable(
                name: "Valtelix_RelayStatusSettings",
                schema: "dbo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CreatedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CreatedUserID = table.Column<int>(type: "INTEGER", nullable: false),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ModifiedUserID = table.Column<int>(type: "INTEGER", nullable: true),
                    RelayActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    RelayCalendarSettingID = table.Column<int>(type: "INTEGER", nullable: false),
                    RelayNo = table.Column<int>(type: "INTEGER", nullable: false),
                    RelayStatusActive = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valtelix_RelayStatusSettings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Valtelix_RelayStatusSettings_Valtelix_RelayCalendarSettings_RelayCalendarSettingID",
                        column: x => x.RelayCalendarSettingID,
                        principalSchema: "dbo",
                        principalTable: "Valtelix_RelayCalendarSettings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Seeds Ids 1 to 31 in one multi-row insert. The longest Name, "31. Gün", has 7
            // characters and fits the 10-character model limit. The rows carry explicit Ids, and
            // SQLite's AUTOINCREMENT sequence takes the largest Id inserted, so the next generated
            // Id here would be 32. Running Up against a table that already holds these Ids fails
            // on the primary key.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "DayOfMonths",
                columns: new[] { "Id", "Name" },
                values: new object[,]
                {
                    { 1, "1. Gün" },
                    { 2, "2. Gün" },
                    { 3, "3. Gün" },
                    { 4, "4. Gün" },
                    { 5, "5. Gün" },
                    { 6, "6. Gün" },
                    { 7, "7. Gün" },
                    { 8, "8. Gün" },
                    { 9, "9. Gün" },
                    { 10, "10. Gün" },
                    { 11, "11. Gün" },
                    { 12, "12. Gün" },
                    { 13, "13. Gün" },
                    { 14, "14. Gün" },
                    { 15, "15. Gün" },
                    { 16, "16. Gün" },
                    { 17, "17. Gün" },
                    { 18, "18. Gün" },
                    { 19, "19. Gün" },
                    { 20, "20. Gün" },
                    { 21, "21. Gün" },
                    { 22, "22. Gün" },
                    { 23, "23. Gün" },
                    { 24, "24. Gün" },
                    { 25, "25. Gün" },
                    { 26, "26. Gün" },
                    { 27, "27. Gün" },
                    { 28, "28. Gün" },
                    { 29, "29. Gün" },
                    { 30, "30. Gün" },
                    { 31, "31. Gün" }
                });

            // Seven weekday rows. Each Code has two characters, which fills maxLength 2 exactly.
            // The longest Name has 9 characters, within the limit of 10. These Ids 1 to 7 are the
            // values that Valtelix_RelayCalendars.DayID and
            // Valtelix_PlanWeeklyDayOfWeeks.DayOfWeekID take.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "DayOfWeeks",
                columns: new[] { "Id", "Code", "Name" },
                values: new object[,]
                {
                    { 1, "01", "Pazartesi" },
                    { 2, "02", "Salı" },
                    { 3, "03", "Çarşamba" },
                    { 4, "04", "Perşembe" },
                    { 5, "05", "Cuma" },
                    { 6, "06", "Cumartesi" },
                    { 7, "07", "Pazar" }
                });

            // Single-row insert, using object[] rather than the object[,] used for multi-row
            // seeds. The row is Id 1, so Persons.PersonCompanyID has an existing company to
            // reference in a fresh database. CreatedDate is a fixed literal with
            // DateTimeKind.Unspecified, and CreatedUserID is 1. Neither of them is checked against
            // anything. ModifiedDate and ModifiedUserID are null, which matches an unedited row.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "PersonCompanies",
                columns: new[] { "Id", "AuthorizedFirstName", "AuthorizedLastName", "CreatedDate", "CreatedUserID", "Email", "ImageUrl", "MobilePhoneNumber", "ModifiedDate", "ModifiedUserID", "Name", "PhoneNumber" },
                values: new object[] { 1, "", "", new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, "", "", "", null, null, "Belirlenmedi", "" });

            // Department row Id 1, seeded the same way as the company row. It gives the required,
            // no-action PersonDepartmentID a row to point at before any department is created.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "PersonDepartments",
                columns: new[] { "Id", "CreatedDate", "CreatedUserID", "ModifiedDate", "ModifiedUserID", "Name" },
                values: new object[] { 1, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Belirlenmedi" });

            // Two person types with Ids 1 and 2. Persons.PersonTypeID is required with no delete
            // action, so these rows can only be removed once no person uses them.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "PersonTypes",
                columns: new[] { "Id", "Name" },
                values: new object[,]
                {
                    { 1, "Üye" },
                    { 2, "Ziyaretçi" }
                });

            // One access group, Id 1 and No 1. AccessCount and
            // MaxNumberOfPeopleInsideForAccessGroup are 0, and all five flags are false. Both zone
            // numbers are 1, which equal the No of the first seeded global zone. That zone is
            // inserted after this row, which works only because these columns are not foreign
            // keys.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "Valtelix_AccessGroups",
                columns: new[] { "Id", "AccessCount", "AntipassbackForAccessGroup", "CreatedDate", "CreatedUserID", "GlobalZoneNoForAccessCount", "GlobalZoneNoForMaxPersonVehicleCount", "LocalCapacityControlForAccessGroup", "MaxNumberOfPeopleInsideForAccessGroup", "MaxPersonCountDeleteNight", "ModifiedDate", "ModifiedUserID", "Name", "No", "RepetitiveAccessBlocking" },
                values: new object[] { 1, 0, false, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, 1, 1, false, 0, false, null, null, "Sınırsız Geçiş", 1, false });

            // Twenty global zones in one multi-row insert. For each row, Id, No and the number in
            // Name are the same, running from 1 to 20, for example Id 7 has No 7 and Name "Global
            // 7". Capacity and Counter both start at 0, and the shared audit values are the same
            // as in the other seeds.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "Valtelix_GlobalZones",
                columns: new[] { "Id", "Capacity", "Counter", "CreatedDate", "CreatedUserID", "ModifiedDate", "ModifiedUserID", "Name", "No" },
                values: new object[,]
                {
                    { 1, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 1", 1 },
                    { 2, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 2", 2 },
                    { 3, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 3", 3 },
                    { 4, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 4", 4 },
                    { 5, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 5", 5 },
                    { 6, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 6", 6 },
                    { 7, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 7", 7 },
                    { 8, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 8", 8 },
                    { 9, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 9", 9 },
                    { 10, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 10", 10 },
                    { 11, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 11", 11 },
                    { 12, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 12", 12 },
                    { 13, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 13", 13 },
                    { 14, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 14", 14 },
                    { 15, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 15", 15 },
                    { 16, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 16", 16 },
                    { 17, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 17", 17 },
                    { 18, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 18", 18 },
                    { 19, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 19", 19 },
                    { 20, 0, 0, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Global 20", 20 }
                });

            // One time zone, Id 1, No 1, Plan 1, with AccessActive true. No row is inserted into
            // any plan table for it, so its Plan value has no matching plan row after this
            // migration.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "Valtelix_TimeZones",
                columns: new[] { "Id", "AccessActive", "CreatedDate", "CreatedUserID", "ModifiedDate", "ModifiedUserID", "Name", "No", "Plan" },
                values: new object[] { 1, true, new DateTime(2021, 3, 5, 0, 0, 0, 0, DateTimeKind.Unspecified), 1, null, null, "Sınırsız", 1, 1 });

            // Index phase. SQLite does not create indexes on foreign-key columns by itself, so
            // each key column gets one here. These indexes serve joins, and also the lookups
            // SQLite performs on the child table when a principal row is deleted or cascades.
            // Non-unique indexes, like this one, allow many persons per block.
            migrationBuilder.CreateIndex(
                name: "IX_Persons_PersonBlockID",
                schema: "dbo",
                table: "Persons",
                column: "PersonBlockID");

            migrationBuilder.CreateIndex(
                name: "IX_Persons_PersonCompanyID",
                schema: "dbo",
                table: "Persons",
                column: "PersonCompanyID");

            migrationBuilder.CreateIndex(
                name: "IX_Persons_PersonDepartmentID",
                schema: "dbo",
                table: "Persons",
                column: "PersonDepartmentID");

            migrationBuilder.CreateIndex(
                name: "IX_Persons_PersonTypeID",
                schema: "dbo",
                table: "Persons",
                column: "PersonTypeID");

            // Index for the optional calendar key on Persons. It also covers the check SQLite runs
            // when a calendar row is deleted and no-action has to look for referencing persons.
            migrationBuilder.CreateIndex(
                name: "IX_Persons_Valtelix_AccessGroupCalendarId",
                schema: "dbo",
                table: "Persons",
                column: "Valtelix_AccessGroupCalendarId");

            // Used when a person is deleted: SetNull has to find that person's event rows, and
            // this index keeps that from scanning the whole event log.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_AccessEventDatas_PersonID",
                schema: "dbo",
                table: "Valtelix_AccessEventDatas",
                column: "PersonID");

            // The first of four non-unique indexes on Valtelix_AccessGroupSettings, one per
            // foreign key. Each cascade into this table, from a group, device, reader or time
            // zone, finds its rows through the matching index.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_AccessGroupSettings_AccessGroupID",
                schema: "dbo",
                table: "Valtelix_AccessGroupSettings",
                column: "AccessGroupID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_AccessGroupSettings_DeviceSettingID",
                schema: "dbo",
                table: "Valtelix_AccessGroupSettings",
                column: "DeviceSettingID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_AccessGroupSettings_ReaderID",
                schema: "dbo",
                table: "Valtelix_AccessGroupSettings",
                column: "ReaderID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_AccessGroupSettings_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_AccessGroupSettings",
                column: "TimeZoneID");

            // Unique: a device id can appear in only one row of the join table. A second zone link
            // for the same device fails, so moving a device to another zone means updating or
            // replacing its existing row.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_GlobalZoneDeviceSettings_Valtelix_DeviceSettingId",
                schema: "dbo",
                table: "Valtelix_GlobalZoneDeviceSettings",
                column: "Valtelix_DeviceSettingId",
                unique: true);

            // Non-unique: many devices may share a global zone, and the zone side of the join
            // allows that.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_GlobalZoneDeviceSettings_Valtelix_GlobalZoneId",
                schema: "dbo",
                table: "Valtelix_GlobalZoneDeviceSettings",
                column: "Valtelix_GlobalZoneId");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_LocalZones_DeviceSettingID",
                schema: "dbo",
                table: "Valtelix_LocalZones",
                column: "DeviceSettingID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_MasterRelays_DeviceSettingID",
                schema: "dbo",
                table: "Valtelix_MasterRelays",
                column: "DeviceSettingID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PersonSettings_AccessGroupCalendarID",
                schema: "dbo",
                table: "Valtelix_PersonSettings",
                column: "AccessGroupCalendarID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PersonSettings_AccessGroupId",
                schema: "dbo",
                table: "Valtelix_PersonSettings",
                column: "AccessGroupId");

            // Unique: at most one Valtelix_PersonSettings row per person. Inserting a second one
            // for the same PersonID fails instead of adding a duplicate.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PersonSettings_PersonID",
                schema: "dbo",
                table: "Valtelix_PersonSettings",
                column: "PersonID",
                unique: true);

            // Unique TimeZoneID makes the monthly plan one-to-one with its time zone. The six plan
            // indexes that follow do the same for their tables, so a time zone can have at most
            // one row in each of the seven plan tables.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanMonthlies_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_PlanMonthlies",
                column: "TimeZoneID",
                unique: true);

            // These two separate non-unique indexes speed lookups by day and by plan, but enforce
            // no uniqueness on the pair. Duplicate day entries within a plan are possible.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanMonthlyDayOfMonths_DayOfMonthID",
                schema: "dbo",
                table: "Valtelix_PlanMonthlyDayOfMonths",
                column: "DayOfMonthID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanMonthlyDayOfMonths_PlanMonthlyID",
                schema: "dbo",
                table: "Valtelix_PlanMonthlyDayOfMonths",
                column: "PlanMonthlyID");

            // Unique, like the other plan-table indexes on TimeZoneID: a second multi-hour row for
            // the same time zone is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanMultiHours_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_PlanMultiHours",
                column: "TimeZoneID",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanSixHourAccess_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_PlanSixHourAccess",
                column: "TimeZoneID",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanTwoDates_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_PlanTwoDates",
                column: "TimeZoneID",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanTwoTimes_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_PlanTwoTimes",
                column: "TimeZoneID",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanWeeklies_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_PlanWeeklies",
                column: "TimeZoneID",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanWeeklyAndDailyHours_TimeZoneID",
                schema: "dbo",
                table: "Valtelix_PlanWeeklyAndDailyHours",
                column: "TimeZoneID",
                unique: true);

            // Non-unique weekday index. The same weekday may appear in many weekly plans, and
            // nothing at this level stops it appearing twice in one plan.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanWeeklyDayOfWeeks_DayOfWeekID",
                schema: "dbo",
                table: "Valtelix_PlanWeeklyDayOfWeeks",
                column: "DayOfWeekID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_PlanWeeklyDayOfWeeks_PlanWeeklyID",
                schema: "dbo",
                table: "Valtelix_PlanWeeklyDayOfWeeks",
                column: "PlanWeeklyID");

            // Non-unique on the panel side, so one LED panel can be linked to any number of
            // readers.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_ReaderLedPanels_LedPanelId",
                schema: "dbo",
                table: "Valtelix_ReaderLedPanels",
                column: "LedPanelId");

            // Unique on the reader side. Each reader has at most one LED panel link, and attaching
            // another panel to the same reader fails on this index.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_ReaderLedPanels_Valtelix_ReaderId",
                schema: "dbo",
                table: "Valtelix_ReaderLedPanels",
                column: "Valtelix_ReaderId",
                unique: true);

            // Two non-unique indexes on Valtelix_Readers, one for each cascade path, from the
            // device and from the local zone.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_Readers_DeviceSettingID",
                schema: "dbo",
                table: "Valtelix_Readers",
                column: "DeviceSettingID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_Readers_LocalZoneID",
                schema: "dbo",
                table: "Valtelix_Readers",
                column: "LocalZoneID");

            // Indexes for the two cascading keys of Valtelix_RelayCalendars. A device or a weekday
            // delete finds its calendars through them.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_RelayCalendars_DayID",
                schema: "dbo",
                table: "Valtelix_RelayCalendars",
                column: "DayID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_RelayCalendars_DeviceSettingID",
                schema: "dbo",
                table: "Valtelix_RelayCalendars",
                column: "DeviceSettingID");

            // Indexes for the last two links of the relay cascade chain, from calendar to settings
            // and from settings to status rows.
            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_RelayCalendarSettings_RelayCalendarID",
                schema: "dbo",
                table: "Valtelix_RelayCalendarSettings",
                column: "RelayCalendarID");

            migrationBuilder.CreateIndex(
                name: "IX_Valtelix_RelayStatusSettings_RelayCalendarSettingID",
                schema: "dbo",
                table: "Valtelix_RelayStatusSettings",
                column: "RelayCalendarSettingID");

            // Indexes for the three Visits keys. The guest index serves the cascade. The host and
            // access-group indexes serve the no-action checks, which fail a delete if a row is
            // found.
            migrationBuilder.CreateIndex(
                name: "IX_Visits_GuestPersonID",
                schema: "dbo",
                table: "Visits",
                column: "GuestPersonID");

            migrationBuilder.CreateIndex(
                name: "IX_Visits_HostPersonID",
                schema: "dbo",
                table: "Visits",
                column: "HostPersonID");

            migrationBuilder.CreateIndex(
                name: "IX_Visits_Valtelix_AccessGroupID",
                schema: "dbo",
                table: "Visits",
                column: "Valtelix_AccessGroupID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the tables created by Up. Dropping a table also removes its indexes and
            // its seed rows, so there are no DropIndex or DeleteData calls. The first fifteen
            // drops, through Visits, are tables that no other table references, so dropping them
            // first removes many of the foreign keys pointing at later tables.
            migrationBuilder.DropTable(
                name: "Valtelix_AccessEventDatas",
                schema: "dbo");

            // Leaf table with four foreign keys. Dropping it early frees access groups, devices,
            // readers and time zones from one of their referencing tables.
            migrationBuilder.DropTable(
                name: "Valtelix_AccessGroupSettings",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_GlobalZoneDeviceSettings",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_MasterRelays",
                schema: "dbo");

            // Dropped before Persons, Valtelix_AccessGroups and Valtelix_AccessGroupCalendars,
            // which are the three tables its keys point at.
            migrationBuilder.DropTable(
                name: "Valtelix_PersonSettings",
                schema: "dbo");

            // The monthly day entries go before Valtelix_PlanMonthlies and DayOfMonths, the two
            // principals they reference, both dropped further down.
            migrationBuilder.DropTable(
                name: "Valtelix_PlanMonthlyDayOfMonths",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PlanMultiHours",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PlanSixHourAccess",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PlanTwoDates",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PlanTwoTimes",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PlanWeeklyAndDailyHours",
                schema: "dbo");

            // The weekly day entries go before Valtelix_PlanWeeklies, which is dropped further
            // down.
            migrationBuilder.DropTable(
                name: "Valtelix_PlanWeeklyDayOfWeeks",
                schema: "dbo");

            // The reader/panel link table goes before LedPanels and Valtelix_Readers, both of
            // which are dropped further down.
            migrationBuilder.DropTable(
                name: "Valtelix_ReaderLedPanels",
                schema: "dbo");

            // The end of the relay chain goes first, ahead of Valtelix_RelayCalendarSettings and
            // Valtelix_RelayCalendars.
            migrationBuilder.DropTable(
                name: "Valtelix_RelayStatusSettings",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Visits",
                schema: "dbo");

            // Valtelix_GlobalZones goes after Valtelix_GlobalZoneDeviceSettings; keep that order if the
            // settings table refers to it.
            migrationBuilder.DropTable(
                name: "Valtelix_GlobalZones",
                schema: "dbo");

            // Its only dependent, Valtelix_PlanMonthlyDayOfMonths, was dropped above.
            migrationBuilder.DropTable(
                name: "DayOfMonths",
                schema: "dbo");

            // Dropped after its day entries and before Valtelix_TimeZones, the table it points at.
            migrationBuilder.DropTable(
                name: "Valtelix_PlanMonthlies",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "DayOfWeeks",
                schema: "dbo");

            // Dropped after Valtelix_PlanWeeklyDayOfWeeks and before Valtelix_TimeZones.
            migrationBuilder.DropTable(
                name: "Valtelix_PlanWeeklies",
                schema: "dbo");

            // Nothing else references LedPanels once Valtelix_ReaderLedPanels is gone.
            migrationBuilder.DropTable(
                name: "LedPanels",
                schema: "dbo");

            // Readers go after Valtelix_AccessGroupSettings and Valtelix_ReaderLedPanels, and
            // before Valtelix_LocalZones and Valtelix_DeviceSettings, which they reference.
            migrationBuilder.DropTable(
                name: "Valtelix_Readers",
                schema: "dbo");

            // Dropped after Valtelix_RelayStatusSettings and before Valtelix_RelayCalendars.
            migrationBuilder.DropTable(
                name: "Valtelix_RelayCalendarSettings",
                schema: "dbo");

            // Its referencing tables, Valtelix_PersonSettings, Valtelix_AccessGroupSettings and
            // Visits, are all dropped above.
            migrationBuilder.DropTable(
                name: "Valtelix_AccessGroups",
                schema: "dbo");

            // Persons is dropped after Valtelix_PersonSettings and Visits, so any row pointing at a
            // person is already gone.
            migrationBuilder.DropTable(
                name: "Persons",
                schema: "dbo");

            // All seven plan tables and Valtelix_AccessGroupSettings, the tables that reference
            // time zones, have been dropped by this point.
            migrationBuilder.DropTable(
                name: "Valtelix_TimeZones",
                schema: "dbo");

            // The readers that referenced local zones were dropped above. The device table this
            // one references is dropped last.
            migrationBuilder.DropTable(
                name: "Valtelix_LocalZones",
                schema: "dbo");

            // Dropped after Valtelix_RelayCalendarSettings, its only dependent.
            migrationBuilder.DropTable(
                name: "Valtelix_RelayCalendars",
                schema: "dbo");

            // Both Persons and Valtelix_PersonSettings, which hold keys to this table, are gone by
            // this point.
            migrationBuilder.DropTable(
                name: "Valtelix_AccessGroupCalendars",
                schema: "dbo");

            // The four person lookup tables go after Persons, the only table with keys to them,
            // and so do the seeded rows in PersonCompanies, PersonDepartments and PersonTypes.
            migrationBuilder.DropTable(
                name: "PersonBlocks",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "PersonCompanies",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "PersonDepartments",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "PersonTypes",
                schema: "dbo");

            // Valtelix_DeviceSettings is dropped last; a new table that refers to it must be dropped
            // above this line.
            migrationBuilder.DropTable(
                name: "Valtelix_DeviceSettings",
                schema: "dbo");
        }
    }
}

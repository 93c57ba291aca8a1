using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DataAccess.Migrations
{
    /// <inheritdoc />
    public partial class initial : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops every table and all rows in it; nothing is kept or copied. Tables
            // are dropped one at a time in this order, and any table holding a foreign key to
            // another must be dropped before the table it points to, or the drop can fail where
            // constraints are enforced.
            migrationBuilder.DropTable(
                name: "Valtelix_AccessEventDatas",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_AccessGroupSettings",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_GlobalZoneDeviceSettings",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_MasterRelays",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PersonSettings",
                schema: "dbo");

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

            migrationBuilder.DropTable(
                name: "Valtelix_PlanWeeklyDayOfWeeks",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_ReaderLedPanels",
                schema: "dbo");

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

            migrationBuilder.DropTable(
                name: "DayOfMonths",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PlanMonthlies",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "DayOfWeeks",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_PlanWeeklies",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "LedPanels",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_Readers",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_RelayCalendarSettings",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_AccessGroups",
                schema: "dbo");

            // Persons is dropped after Valtelix_PersonSettings and Visits, so any row pointing at a
            // person is already gone.
            migrationBuilder.DropTable(
                name: "Persons",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_TimeZones",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_LocalZones",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_RelayCalendars",
                schema: "dbo");

            migrationBuilder.DropTable(
                name: "Valtelix_AccessGroupCalendars",
                schema: "dbo");

            // The person lookup tables come after Persons for the same reason.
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

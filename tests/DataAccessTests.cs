/*
 * Data-access tests run each case on its own freshly migrated database file in a temporary folder.
 * The constructor creates the folder, makes it the working directory and migrates a new context
 * there. Dispose restores the previous directory, deletes the folder and resets the static
 * application user id that one test sets. The working directory belongs to the whole process, so
 * these tests depend on the assembly running its tests one at a time.
 */
using DataAccess.Concrete.Contexts;
using DataAccess.Concrete.EntityFramework;
using Entities.ComplexTypes;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Tests;

/// <summary>
/// Each test migrates a new mw305db in its own temporary working folder, since the context opens
/// "Data Source=mw305db" relative to the working directory.
/// </summary>
public class DataAccessTests : IDisposable
{
    private readonly string _previousDirectory = Directory.GetCurrentDirectory();
    private readonly string _directory = Path.Combine(Path.GetTempPath(), "mw305_" + Guid.NewGuid().ToString("N"));

    public DataAccessTests()
    {
        Directory.CreateDirectory(_directory);
        Directory.SetCurrentDirectory(_directory);
        // Migration creates the schema and the rows later tests read, such as global zone 3 and
        // the days of the week.
        using var context = new Mw305Context();
        context.Database.Migrate();
    }

    public void Dispose()
    {
        // ApplicationUserID is static, so the 7 set by the stamp test would otherwise carry into
        // later tests.
        LoginViewModel.ApplicationUserID = 0;
        Directory.SetCurrentDirectory(_previousDirectory);
        Directory.Delete(_directory, true);
    }

    /// <summary>
    /// A new device graph with two local zones and one master relay, all with Id 0, so a single Add
    /// inserts them together.
    /// </summary>
    private static Valtelix_DeviceSetting NewDevice() => new()
    {
        Name = "Panel", IPAddress = "127.0.0.1", Port = 4000, Gateway = "", SubnetMask = "", MacAddress = "AA",
        SerialNumber = "AA", RemoteIPAddress = "", No = 1,
        Valtelix_LocalZones = new List<Valtelix_LocalZone> { new() { No = 1 }, new() { No = 2 } },
        Valtelix_MasterRelays = new List<Valtelix_MasterRelay> { new() { No = 1, Time = 3 } },
    };

    [Fact]
    public void Add_ReturnsSavedGraphWithIds()
    {
        // Add's result holds generated ids, and each child's DeviceSettingID is set to the
        // device's id.
        var device = new EfValtelix_DeviceSettingDal().Add(NewDevice());

        Assert.True(device.Id > 0);
        Assert.All(device.Valtelix_LocalZones, x => Assert.True(x.Id > 0 && x.DeviceSettingID == device.Id));
        Assert.All(device.Valtelix_MasterRelays, x => Assert.True(x.Id > 0 && x.DeviceSettingID == device.Id));
        Assert.Equal(2, new EfValtelix_LocalZoneDal().GetList(x => x.DeviceSettingID == device.Id).Count);
    }

    [Fact]
    public void Update_InsertsIdZeroChildrenAndUpdatesOthers()
    {
        var dal = new EfValtelix_DeviceSettingDal();
        int id = dal.Add(NewDevice()).Id;
        // Loads the device with its zones, changes zone 1 and adds zone 3 with Id 0.
        var device = dal.GetWithDetails(x => x.Id == id, x => x.Valtelix_LocalZones);
        device.Valtelix_LocalZones.Single(x => x.No == 1).LocalCapacityValue = 50;
        device.Valtelix_LocalZones.Add(new Valtelix_LocalZone { No = 3 });

        // Update inserts the Id-0 zone and updates the loaded ones, giving zones 1, 2 and 3, with
        // zone 1 at capacity 50.
        dal.Update(device);

        var zones = new EfValtelix_LocalZoneDal().GetList(x => x.DeviceSettingID == id);
        Assert.Equal(new[] { 1, 2, 3 }, zones.Select(x => x.No).OrderBy(x => x));
        Assert.Equal(50, zones.Single(x => x.No == 1).LocalCapacityValue);
    }

    [Fact]
    public async Task RelayCalendar_ListByDayAndDevice_HoldsThePeriodsAndTheirDay()
    {
        int id = new EfValtelix_DeviceSettingDal().Add(NewDevice()).Id;
        var dal = new EfValtelix_RelayCalendarDal();
        dal.Add(new Valtelix_RelayCalendar
        {
            DeviceSettingID = id, DayID = 2, Name = "Takvim",
            Valtelix_RelayCalendarSettings = new List<Valtelix_RelayCalendarSetting> { new() { TimePeriod = 3, TimePeriodActive = true, StartHour = DateTime.Today.AddHours(8), EndHour = DateTime.Today.AddHours(17) } },
        });

        // The query flattens each setting together with its device: 8 and 17 o'clock come back as
        // the text 08:00 and 17:00, next to the device's serial AA.
        var row = Assert.Single(await dal.GetListByDayAndDeviceAsync(2, id));
        Assert.Equal((3, true, "08:00", "17:00", "AA", id), (row.TimePeriod, row.TimePeriodActive, row.StartHour, row.EndHour, row.SerialNumber, row.DeviceSettingID));
        using var context = new Mw305Context();
        // DayID 2 links the calendar to the seeded day 2.
        Assert.Equal(context.DayOfWeeks.Find(2).Name, context.Valtelix_RelayCalendars.Include(x => x.DayOfWeek).Single().DayOfWeek.Name);
    }

    [Fact]
    public void DeleteFilter_RemovesEveryMatch()
    {
        var dal = new EfLedPanelDal();
        foreach (var name in new[] { "a", "a", "b" })
            dal.Add(new LedPanel { Name = name, IPAddress = "127.0.0.1", Gateway = "", SubnetMask = "", MacAddress = name });

        // The filter delete removes both rows named a, not only the first.
        dal.Delete(x => x.Name == "a");

        Assert.Equal("b", dal.GetList().Single().Name);
    }

    [Fact]
    public void SaveChanges_StampsCreatedOnAddAndKeepsItOnUpdate()
    {
        // Created and modified stamps take this user id.
        LoginViewModel.ApplicationUserID = 7;
        var dal = new EfValtelix_GlobalZoneDal();

        var added = dal.Add(new Valtelix_GlobalZone { No = 21, Name = "Global 21" });
        Assert.Equal(7, added.CreatedUserID);
        Assert.True((DateTime.Now - added.CreatedDate).TotalMinutes < 1);

        // A detached copy without its created stamp, as the screens build them.
        dal.Update(new Valtelix_GlobalZone { Id = 3, No = 3, Name = "Renamed" });

        // The update keeps the seeded zone 3's created user and date and only stamps the modified
        // user and date.
        var stored = dal.Get(x => x.Id == 3);
        Assert.Equal("Renamed", stored.Name);
        Assert.Equal(1, stored.CreatedUserID);
        Assert.Equal(new DateTime(2021, 3, 5), stored.CreatedDate);
        Assert.Equal(7, stored.ModifiedUserID);
        Assert.NotNull(stored.ModifiedDate);
    }
}

using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using DataAccess.Abstract;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessEventDataDtos;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ManualOperations;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;
using Ralsalor.Valtelix.Services.Responses;
using Stubs;
using Xunit;

namespace Tests;

/// <summary>
/// One stand-in panel for the class, and a template database (TemplateFixture) with a member
/// (user 1) and a visitor (user 2).
/// </summary>
public class BusinessFixture : TemplateFixture
{
    /// <summary>
    /// Serial the fixture's panel answers under; expected request prefixes are built from it.
    /// </summary>
    public const string Serial = "4701";
    public readonly List<string> Log = new();

    /// <summary>
    /// Panel number 1 on port 47401; requests to it carry the number written as 001 after the
    /// serial.
    /// </summary>
    public BusinessFixture() : base(new PanelStandIn.Panel(Serial, 1, 47401))
    {
        StandIn.Log = line => { lock (Log) Log.Add(line); };
    }

    /// <summary>
    /// Seeds the template with person type 1 (tag 1234567) as user 1 and person type 2 as user 2,
    /// both in access group 1. Tests find them again by first name, and the panel keys its users by
    /// these user numbers.
    /// </summary>
    protected override void Prepare()
    {
        var persons = InstanceFactoryAutofac.GetInstance<IPersonDal>();
        persons.Add(new Person { FirstName = "Ali", LastName = "Veli", PersonTypeID = 1, PersonCompanyID = 1, PersonDepartmentID = 1, TagId = "1234567", Valtelix_PersonSetting = new() { UserNo = 1, AccessGroupId = 1 } });
        persons.Add(new Person { FirstName = "Misafir", LastName = "Bir", PersonTypeID = 2, PersonCompanyID = 1, PersonDepartmentID = 1, TagId = "7654321", Valtelix_PersonSetting = new() { UserNo = 2, AccessGroupId = 1 } });
    }
}

public class BusinessTests : TemplateTests, IClassFixture<BusinessFixture>
{
    private readonly BusinessFixture _fixture;
    private readonly PanelStandIn.Panel _panel;
    private readonly int _deviceId;

    public BusinessTests(BusinessFixture fixture) : base(fixture)
    {
        _fixture = fixture;
        _panel = fixture.StandIn[BusinessFixture.Serial];
        // Every test of the class shares this one panel, so its stored events, counters, users and
        // received lines are cleared before each test, under the panel's lock.
        lock (_panel)
        {
            _panel.Events.Clear();
            _panel.PassCounters.Clear();
            _panel.Users.Clear();
            _panel.Received.Clear();
        }
        _deviceId = S<IValtelix_DeviceSettingService>().Get(x => x.SerialNumber == BusinessFixture.Serial).Id;
    }

    /// <summary>
    /// True once the panel got a request starting with the code, the serial and 001, for example
    /// %AS4701001 in B6.
    /// </summary>
    private bool Received(string code) { lock (_panel) return _panel.Received.Any(x => x.StartsWith(code + BusinessFixture.Serial + "001")); }

    private int PersonId(string firstName) => S<IPersonService>().Get(x => x.FirstName == firstName).Id;

    [Fact]
    public async Task B1_Reports()
    {
        // Three passes: user 1 in on reader 1 (pass type 1), user 1 out on reader 2 (pass type 2),
        // and user 2 in on reader 1. The import then copies them from panel memory into the
        // database.
        _fixture.StandIn.AddPass(BusinessFixture.Serial, 1, 1, 1);
        _fixture.StandIn.AddPass(BusinessFixture.Serial, 2, 1, 2);
        _fixture.StandIn.AddPass(BusinessFixture.Serial, 1, 2, 1);
        Assert.True(S<IValtelix_AccessEventDataService>().SaveAccessEventDataFromMemory(_deviceId).Success);

        // The range ends a minute ahead, so passes stamped just now fall inside it.
        var passes = await S<IReportService>().PassReportsAsync(DateTime.Today, DateTime.Now.AddMinutes(1));
        Assert.Equal(3, passes.Count);
        // The exit pass carries the default reader name, the exit access-type name and the device
        // name Panel plus serial.
        Assert.Contains(passes, x => x.FirstName == "Ali" && x.ReaderName == "Reader 2" && x.AccessTypeName == "Çıkış" && x.DeviceName == "Panel " + BusinessFixture.Serial);
        // Ali went in and out, Misafir went in.
        Assert.Contains(await S<IReportService>().InsideOutsideReportsAsync(false), x => x.FirstName == "Ali");
        Assert.Contains(S<IValtelix_ReportService>().GetListInsideOutsideReport(false), x => x.FirstName == "Ali");
        // With true only people still inside are listed: user 2 entered and never left, while user
        // 1's last pass was an exit on reader 2. Both report services give the same answer.
        Assert.Equal("Misafir", Assert.Single(await S<IReportService>().InsideOutsideReportsAsync(true)).FirstName);
        Assert.Equal("Misafir", Assert.Single(S<IValtelix_ReportService>().GetListInsideOutsideReport(true)).FirstName);
        // The visitor report holds the type-2 person once, across all three passes.
        var visitors = S<IValtelix_ReportService>().GetListVisitorReport(DateTime.Today, DateTime.Now.AddMinutes(1));
        Assert.Equal("Misafir", Assert.Single(visitors).FirstName);
    }

    [Fact]
    public void B2_AccessEvents()
    {
        var service = S<IValtelix_AccessEventDataService>();
        // Second pass is by user 99, who is not seeded, with event code 4.
        _fixture.StandIn.AddPass(BusinessFixture.Serial, 1, 1, 1);
        _fixture.StandIn.AddPass(BusinessFixture.Serial, 1, 99, 1, 4);
        // The panel's count is returned less one.
        Assert.Equal(1, service.ReadNumberOfRecords(_deviceId).Data);

        // A second import stores nothing again, the unknown card (code 4) included.
        service.SaveAccessEventDataFromMemory(_deviceId);
        service.SaveAccessEventDataFromMemory(_deviceId);
        // Each of the two panel events is stored once.
        Assert.Equal(2, service.GetListByDate(DateTime.Today, DateTime.Now.AddMinutes(1)).Count);
        // GetListTopX(2) gives the latest two rows; the code-4 row's event name comes from its
        // code.
        Assert.Contains(service.GetListTopX(2), x => x.EventCode == 4 && x.EventCodeName == "Tanımsız");

        Assert.True(service.DeleteDevicePassMemory(_deviceId).Success);
        Assert.Empty(_panel.Events);
        // Deleting by date range removes the imported rows, so none for this serial remain.
        service.Delete(new Valtelix_TwoDateDto { Start = DateTime.Today, End = DateTime.Now.AddMinutes(1) });
        Assert.False(service.Any(x => x.SerialNumber == BusinessFixture.Serial));
    }

    [Fact]
    public void B3_LiveTracking()
    {
        var service = S<IValtelix_LiveTrackingService>();
        // The device entry carries four reader names; the fourth keeps its default name.
        var device = Assert.Single(service.GetListLiveTrackingDevice(), x => x.DeviceID == _deviceId);
        Assert.Equal("Reader 4", device.ReaderName4);

        // An instant pass as the panel reports it: reader 2, user 1, card 1234567 (the member's
        // tag) and transition result 1. GetDetail fills in the person, the reader name and the
        // event name from the database.
        var detail = service.GetDetail(new InstantPassDataResponse { PanelSerialNo = BusinessFixture.Serial, PanelNo = 1, ReaderNo = 2, TransitionResult = 1, DoorPassType = 1, UserNo = 1, CardID = 1234567, Time = DateTime.Now });
        Assert.Equal(("Ali", "Reader 2", "Normal Geçiş"), (detail.FirstName, detail.ReaderName, detail.EventCodeName));

        service.LiveTrackingRefresh();
        Assert.True(SpinWait.SpinUntil(() => { lock (_fixture.Log) return _fixture.Log.Any(x => x.Contains("%GMS")); }, 3000));
    }

    [Fact]
    public void B4_ManualRelays()
    {
        // Readers 1 and 2 get master relays 1 and 2, so the command covers exactly those two
        // relays.
        var readers = S<IValtelix_ReaderService>().GetList(x => x.DeviceSettingID == _deviceId && x.No <= 2);
        readers.ForEach(x => x.MasterRelayNo = (byte)x.No);
        S<IValtelix_ReaderService>().UpdateRange(readers);

        var result = S<IValtelix_ManuelOperationsService>().CommandRelays(new Valtelix_CommandRelaysDto { Valtelix_ReaderIds = readers.Select(x => x.Id).ToList(), CommandType = 2 });

        Assert.True(result.Success);
        // The four relay digits after the panel number read 1100: relays 1 and 2 set, relays 3 and
        // 4 not.
        Assert.StartsWith("%FO" + BusinessFixture.Serial + "001" + "1100", _panel.Relays);
    }

    [Fact]
    public void B5_LocalZones()
    {
        var service = S<IValtelix_LocalZoneService>();
        // Lowest-numbered local zone of the device.
        var zone = service.GetList(x => x.DeviceSettingID == _deviceId).OrderBy(x => x.No).First();

        // Writes 7 into the panel's instant counter for the zone; reading it back gives the same
        // 7.
        Assert.True(service.UpdateCapacityCounterResponseOrDeletingThePanelInstantCapacityCounter(_deviceId, zone.Id, 7).Success);
        Assert.Equal(7, service.ReadThePanelInstantCapacityCounter(_deviceId, zone.Id).Data);

        zone.LocalCapacityValue = 50;
        zone.No = 9;
        // Update saves the capacity but keeps the stored zone number, so the returned zone still
        // has No 1 rather than 9.
        var updated = service.Update(zone);
        Assert.Equal((50, 1), (service.Get(x => x.Id == zone.Id).LocalCapacityValue, updated.No));

        zone.GlobalZoneNumber = 3;
        zone.LocalCapacityValue = 0;
        // UpdateGlobalDefinition stores the global zone number 3, while the capacity stays 50
        // despite the 0 set here.
        service.UpdateGlobalDefinition(zone);
        Assert.Equal((3, 50), ((int)service.Get(x => x.Id == zone.Id).GlobalZoneNumber, service.Get(x => x.Id == zone.Id).LocalCapacityValue));
    }

    [Fact]
    public void B6_DeleteAlarmStatuses()
    {
        Assert.True(S<IValtelix_DeviceSettingService>().DeletePanelThiefAlarmAndFireAlarmStatuses(_deviceId).Success);
        Assert.True(Received("%AS"));
    }

    [Fact]
    public async Task B7_PersonSettings()
    {
        var service = S<IValtelix_PersonSettingService>();
        int ali = PersonId("Ali");
        // Selection of this device and the member, used by the delete, reset and send calls below.
        var selection = new Valtelix_DevicePersonSelectedIdDto { SelectedDeviceId = _deviceId, SelectedPersonId = ali, DeviceSelectedDeviceIdList = new() { _deviceId }, PersonSelectedPersonIdList = new() { ali } };

        // With SendDevice set, the person is written to the panel, which keys users by user number
        // 1.
        await service.QuickPersonSetting(new Valtelix_QuickPersonSettingDto { AccessGroupID = 1, PersonIDs = new() { ali }, SendDevice = true });
        Assert.True(_panel.Users.ContainsKey(1));

        // One pass by user 1 makes the first pass counter read 1.
        _fixture.StandIn.AddPass(BusinessFixture.Serial, 1, 1);
        Assert.Equal(1, service.ReadTheStandAloneUserPassCounterMemory(new PersonDeviceSelect { DeviceId = _deviceId, PersonId = ali }).Data.FirstPassCounterValue);
        Assert.True(service.DeleteTheStandAloneUserPassCounterMemory(selection).Success);
        Assert.Empty(_panel.PassCounters);
        Assert.True(service.StandAloneUserAntipassbackReset(selection).Success);

        // Removing the user from the panel and then sending the selection again puts user 1 back.
        Assert.True(service.DeleteSingleUserFromSingleDevice(selection).Success);
        Assert.False(_panel.Users.ContainsKey(1));
        await service.SendSelectedUsersToSelectedDevice(selection);
        Assert.True(_panel.Users.ContainsKey(1));

        // A visitor goes to the panels with the access group of their last visit.
        using (var context = new DataAccess.Concrete.Contexts.Mw305Context())
        {
            // The visit is written straight through the context, with access group 1 and a window
            // from today to tomorrow.
            context.Visits.Add(new Visit { GuestPersonID = PersonId("Misafir"), Valtelix_AccessGroupID = 1, Explanation = "", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(1) });
            context.SaveChanges();
        }
        // The visitor reaches the panel under user number 2.
        Assert.True(service.SendSingleVisitorToAllDevices(PersonId("Misafir")).Success);
        Assert.True(_panel.Users.ContainsKey(2));

        // The Identity value is stored as the person's TagId, and user number 77 lands in the
        // person setting.
        S<IPersonService>().CreateNewPersonWithCardCredential(new CreateNewPersonWithCardCredentialRequestDto { FirstName = "Kart", LastName = "Sahibi", Identity = "5555", AccessGroupId = 1, UserNo = 77 });
        Assert.Equal(77, S<IPersonService>().Get(x => x.TagId == "5555").Valtelix_PersonSetting.UserNo);
    }

    [Fact]
    public void B8_ZonesRelaysAndDays()
    {
        var zones = S<IValtelix_GlobalZoneService>();
        // Number the next global zone gets: 21, which the zone added below receives.
        Assert.Equal(21, zones.GetGlobalZoneNo());
        zones.Add(new Valtelix_GlobalZone { Name = "Otopark", Capacity = 10 });
        var zone = zones.Get(x => x.Name == "Otopark");
        // Links the zone to this device through its navigation collection; Update saves the link.
        zone.Valtelix_GlobalZoneDeviceSettings.Add(new Valtelix_GlobalZoneDeviceSetting { Valtelix_GlobalZoneId = zone.Id, Valtelix_DeviceSettingId = _deviceId });
        zones.Update(zone);
        Assert.Equal(21, S<IValtelix_GlobalZoneDeviceSettingService>().Get(x => x.Valtelix_DeviceSettingId == _deviceId).Valtelix_GlobalZone.No);
        // Deleting the link rows leaves the zone itself, so 21 zones are listed afterwards, the
        // new one included.
        S<IValtelix_GlobalZoneDeviceSettingService>().DeleteRange(x => x.Valtelix_GlobalZoneId == zone.Id);
        Assert.Empty(zones.Get(x => x.Id == zone.Id).Valtelix_GlobalZoneDeviceSettings);
        Assert.Equal(21, zones.GetListDetail().Count);

        var relays = S<IValtelix_MasterRelayService>();
        // The device has four master relays; relay 1's time is set to 9 and read back.
        Assert.Equal(4, relays.GetListDetail(x => x.DeviceSettingID == _deviceId).Count);
        var relay = relays.GetList(x => x.DeviceSettingID == _deviceId && x.No == 1);
        relay[0].Time = 9;
        relays.UpdateRange(relay);
        Assert.Equal(9, relays.GetList(x => x.Id == relay[0].Id).Single().Time);

        // No reader of the device is linked to an LED panel, and the day tables hold 7 weekdays
        // and 31 days of the month.
        Assert.False(S<IValtelix_ReaderLedPanelService>().Any(x => x.Valtelix_Reader.DeviceSettingID == _deviceId));
        Assert.Equal((7, 31), (S<IDayOfWeekService>().GetList().Count, S<IDayOfMonthService>().GetList().Count));
    }

    [Fact]
    public void PersonAdd_InvalidPersonThrowsValidationException()
    {
        // A person without a last name fails validation with an error on the property Soyadı, and
        // nothing is saved.
        var error = Assert.Throws<FluentValidation.ValidationException>(() => S<IPersonService>().Add(new Person { FirstName = "Ali", Valtelix_PersonSetting = new() }));
        Assert.Contains(error.Errors, x => x.PropertyName == "Soyadı");
        Assert.False(S<IPersonService>().Any(x => x.LastName == null));
    }

    [Fact]
    public void DeviceThatDoesNotAnswer_ReadsReturnErrors()
    {
        var device = S<IValtelix_DeviceSettingService>().Get(x => x.Id == _deviceId);
        var dead = S<IValtelix_DeviceSettingService>().Add(new Valtelix_DeviceSetting { Name = "Dead", IPAddress = "127.0.0.1", Port = 47499, Gateway = device.Gateway, SubnetMask = device.SubnetMask, MacAddress = "4799", SerialNumber = "4799", RemoteIPAddress = device.RemoteIPAddress, No = 1 });

        // Reads and commands to that device report failure in their result instead of throwing.
        Assert.False(S<IValtelix_AccessEventDataService>().ReadNumberOfRecords(dead.Id).Success);
        Assert.False(S<IValtelix_DeviceSettingService>().ReadDateTime(dead.Id).Success);
        Assert.False(S<IValtelix_DeviceSettingService>().DeletePanelThiefAlarmAndFireAlarmStatuses(dead.Id).Success);
    }

    [Fact]
    public void CommandRelays_EmptySelectionSendsNothing()
    {
        // An empty reader list succeeds, and no request reaches the panel.
        Assert.True(S<IValtelix_ManuelOperationsService>().CommandRelays(new Valtelix_CommandRelaysDto { Valtelix_ReaderIds = new(), CommandType = 1 }).Success);
        Assert.Empty(_panel.Received);
    }
}

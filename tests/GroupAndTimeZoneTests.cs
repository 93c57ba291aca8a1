using Business.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroups;
using Entities.Concrete;
using Stubs;
using Xunit;

namespace Tests;

/// <summary>
/// Two stand-in panels for the class and a template database (TemplateFixture).
/// </summary>
public class GroupAndTimeZoneFixture : TemplateFixture
{
    public GroupAndTimeZoneFixture() : base(new PanelStandIn.Panel("4901", 1, 49401), new PanelStandIn.Panel("4902", 2, 49402)) { }
}

public class GroupAndTimeZoneTests : TemplateTests, IClassFixture<GroupAndTimeZoneFixture>
{
    private readonly PanelStandIn.Panel _panel1, _panel2;
    private readonly int _device1, _device2;

    public GroupAndTimeZoneTests(GroupAndTimeZoneFixture fixture) : base(fixture)
    {
        _panel1 = fixture.StandIn["4901"];
        _panel2 = fixture.StandIn["4902"];
        // The fixture and its panels are shared by every test of the class, so state left by an
        // earlier test is cleared here; each panel is locked while cleared, the same lock
        // G3_GroupCounter takes when it writes inside counts.
        foreach (var panel in fixture.StandIn.Panels)
            lock (panel) { panel.AccessGroups.Clear(); panel.TimeZones.Clear(); panel.Inside.Clear(); panel.Received.Clear(); }
        _device1 = S<IValtelix_DeviceSettingService>().Get(x => x.SerialNumber == "4901").Id;
        _device2 = S<IValtelix_DeviceSettingService>().Get(x => x.SerialNumber == "4902").Id;
    }

    private static IValtelix_AccessGroupService Groups => S<IValtelix_AccessGroupService>();
    private static IValtelix_TimeZoneService Zones => S<IValtelix_TimeZoneService>();

    /// <summary>A zone of the plan as its editor builds it; the values give the bodies below.</summary>
    private static Valtelix_TimeZone Zone(int plan, string name = null)
    {
        // AccessActive is false only for plan 4. Plan 1, and any plan outside 2 to 8, gets no plan
        // body, which is why the plan 1 row of the theory expects an empty body.
        var zone = new Valtelix_TimeZone { Name = name ?? "Plan " + plan, Plan = plan, AccessActive = plan != 4 };
        TimeSpan H(int hour, int minute = 0, int second = 0) => new(hour, minute, second);
        switch (plan)
        {
            case 2:
                // Days 1 to 5 are active and 6 and 7 are not; start 08:30 and end 17:45 show up as
                // 0830 and 1745 in the plan 2 body of the theory.
                zone.Valtelix_PlanWeekly = new() { StartTime = H(8, 30), EndTime = H(17, 45), AdditionalHour = true };
                for (int day = 1; day <= 7; day++) zone.Valtelix_PlanWeekly.Valtelix_PlanWeeklyDayOfWeeks.Add(new() { DayOfWeekID = day, IsActive = day <= 5 });
                break;
            case 3:
                zone.Valtelix_PlanMonthly = new();
                // Days 1, 8, 15, 22 and 29 pass day % 7 == 1 and day 31 is added, so six of 31
                // days start active; T1 turns day 2 on and expects seven.
                for (int day = 1; day <= 31; day++) zone.Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths.Add(new() { DayOfMonthID = day, IsActive = day % 7 == 1 || day == 31 });
                break;
            // The theory expects these dates as 011226 and 311226, day, month and two-digit year.
            case 4: zone.Valtelix_PlanTwoDate = new() { StartDate = new DateTime(2026, 12, 1, 8, 0, 0), EndDate = new DateTime(2026, 12, 31, 18, 0, 0) }; break;
            case 5: zone.Valtelix_PlanTwoTime = new() { StartTime = H(9), EndTime = H(18, 15, 30) }; break;
            // The start hours are sent as 0700, 1500 and 2300, and AdditionalHour 5 becomes the
            // last digit of the command.
            case 6: zone.Valtelix_PlanMultiHour = new() { FirstStartHour = H(7), SecondStartHour = H(15), ThirdStartHour = H(23), AdditionalHour = 5 }; break;
            case 7:
                zone.Valtelix_PlanSixHourAccess = new() { TimePeriodStartTime1 = H(6), TimePeriodStartTime2 = H(9), TimePeriodStartTime3 = H(12), TimePeriodStartTime4 = H(15), TimePeriodStartTime5 = H(18), TimePeriodStartTime6 = H(21), TimePeriodEndTime1 = H(7) };
                break;
            // Only days 1 and 7 are active; their spans appear as 08401240 and 10401140 in the
            // first and last of the seven eight-digit slots of the plan 8 body.
            case 8: zone.Valtelix_PlanWeeklyAndDailyHour = new() { DayActive1 = true, DayStartTime1 = H(8, 40), DayEndTime1 = H(12, 40), DayActive7 = true, DayStartTime7 = H(10, 40), DayEndTime7 = H(11, 40) }; break;
        }
        return zone;
    }

    private static int AddZone(int plan, string name = null)
    {
        // The Id is found again by name after Add, so a name stored twice would make Single throw;
        // callers give distinct names or distinct plans.
        Assert.True(Zones.Add(Zone(plan, name)).Success);
        return Zones.GetList().Single(x => x.Name == (name ?? "Plan " + plan)).Id;
    }

    [Fact]
    public void G1_AccessGroups()
    {
        // The seed group already holds No 1, so the two new groups get Nos 2 and 3 in the order
        // they are added.
        var staff = Groups.Add(new Valtelix_AccessGroup { Name = "Personel", AccessCount = 5 }).Data;
        var guests = Groups.Add(new Valtelix_AccessGroup { Name = "Misafir" }).Data;
        Assert.Equal((2, 3), (staff.No, guests.No));
        Assert.False(Groups.Add(new Valtelix_AccessGroup { Name = "Misafir" }).Success);
        // A new group gets a setting row for each reader of each device.
        Assert.Equal(8, S<IValtelix_AccessGroupSettingService>().GetListDetail(new() { staff.Id }).Count);

        var stored = Groups.Get(x => x.Id == staff.Id);
        Groups.Update(new Valtelix_AccessGroup { Id = stored.Id, No = stored.No, Name = "Personel A", AccessCount = 10, Valtelix_AccessGroupSettings = stored.Valtelix_AccessGroupSettings });
        Groups.Delete(guests.Id);
        // Deleting group 1, the seed group, leaves it in place: the listing afterwards still holds
        // Id 1 beside staff, while the guest group is gone.
        Groups.Delete(1);

        Assert.Equal(new[] { 1, staff.Id }, Groups.GetListDetail().Select(x => x.Id));
        Assert.Equal(("Personel A", 10, 2), (Groups.Get(x => x.Id == staff.Id).Name, Groups.Get(x => x.Id == staff.Id).AccessCount, Groups.Get(x => x.Id == staff.Id).No));
    }

    [Fact]
    public void G2_GroupSettings()
    {
        var settings = S<IValtelix_AccessGroupSettingService>();
        int night = AddZone(1, "Gece");
        // A group without rows gets them when it is first viewed (RefreshGroupSettings).
        settings.DeleteRange(settings.GetList(x => x.AccessGroupID == 1).Select(x => x.Id).ToList());
        Assert.Empty(settings.GetListDetail(new() { 1 }));
        settings.AddRange(new() { 1 });
        var rows = settings.GetListDetail(new() { 1 }).Where(x => x.DeviceSettingID == _device2).ToList();
        Assert.Equal(new[] { "Reader 1", "Reader 2", "Reader 3", "Reader 4" }, rows.Select(x => x.ReaderName));

        // As btn2Edit does: the grid rows of one device are copied onto the stored settings.
        rows[1].ReaderActive = false;
        rows[1].TimeZoneID = night;
        var stored = Groups.Get(x => x.Id == 1);
        foreach (var item in stored.Valtelix_AccessGroupSettings.Where(x => x.Id == rows[1].Id))
            (item.ReaderActive, item.TimeZoneID) = (rows[1].ReaderActive, rows[1].TimeZoneID);
        Groups.Update(new Valtelix_AccessGroup { Id = 1, No = 1, Name = stored.Name, GlobalZoneNoForAccessCount = 1, GlobalZoneNoForMaxPersonVehicleCount = 1, Valtelix_AccessGroupSettings = stored.Valtelix_AccessGroupSettings });

        // Of the eight rows only the edited one lost the seed zone, so seven stay active under the
        // name Sınırsız.
        var after = settings.GetListDetail(new() { 1 });
        Assert.Equal((false, "Gece"), (after.Single(x => x.Id == rows[1].Id).ReaderActive, after.Single(x => x.Id == rows[1].Id).TimeZoneName));
        Assert.Equal(7, after.Count(x => x.ReaderActive && x.TimeZoneName == "Sınırsız"));
    }

    [Fact]
    public void G3_GroupCounter()
    {
        lock (_panel1) _panel1.Inside[1] = 4;
        lock (_panel2) _panel2.Inside[1] = 6;
        var selection = new Valtelix_AccessGroupSelectedIdDto { SelectedAccessGroupId = 1, SelectedDeviceId = _device2 };

        // Only device 2 is selected, so the answer is panel 2's count of 6, not a sum with panel
        // 1's 4.
        Assert.Equal(6, Groups.ReadTheNumberOfPersonsVehiclesInsideForTheAccessGroup(selection).Data.NumberOfPersonsVehiclesInside);
        // The reset for one group reaches the selected device only.
        Assert.True(Groups.DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup(selection).Success);
        Assert.Equal((true, false), (_panel1.Inside.ContainsKey(1), _panel2.Inside.ContainsKey(1)));

        // An empty selection resets every group on every panel: panel 1's counts are gone and
        // panel 2's log must hold this exact command.
        Assert.True(Groups.DeleteTheNumberOfPersonsVehiclesInsideForTheAllAccessGroup(new Valtelix_AccessGroupSelectedIdDto()).Success);
        Assert.Empty(_panel1.Inside);
        Assert.Contains("%MA4902002", _panel2.Received);
    }

    [Fact]
    public async Task G4_SendAccessGroups()
    {
        // The weekly zone is the first zone added, so its No is 2; that No, not its Id, is what
        // the group command carries for reader 1.
        int weekdays = AddZone(2);
        var staff = Groups.Add(new Valtelix_AccessGroup { Name = "Personel", AccessCount = 5, GlobalZoneNoForAccessCount = 1, GlobalZoneNoForMaxPersonVehicleCount = 2, MaxNumberOfPeopleInsideForAccessGroup = 30, AntipassbackForAccessGroup = true }).Data;
        var stored = Groups.Get(x => x.Id == staff.Id);
        var readers = S<IValtelix_ReaderService>().GetList(x => x.DeviceSettingID == _device1);
        // Only device 1's rows change: reader 2 turns inactive and reader 1 takes the weekly zone,
        // giving the reader flags 1011 and the first zone 002 in the expected text.
        foreach (var item in stored.Valtelix_AccessGroupSettings.Where(x => x.DeviceSettingID == _device1))
        {
            int no = readers.Single(x => x.Id == item.ReaderID).No;
            (item.ReaderActive, item.TimeZoneID) = (no != 2, no == 1 ? weekdays : item.TimeZoneID);
        }
        Groups.Update(stored);

        // Selected groups to the selected device, then all groups to all devices.
        Assert.True((await Groups.SendAccessGroupsAsync(new() { SelectedAccessGroupIdList = new() { staff.Id }, SelectedDeviceIdList = new() { _device1 } })).Success);
        Assert.Equal(new[] { 2 }, _panel1.AccessGroups.Keys);
        Assert.Empty(_panel2.AccessGroups);
        // Zones 2 (No of the weekly zone), 1, 1, 1; access count, zones and limits; reader flags 1011; antipassback.
        Assert.Equal("%TN49010010002" + "002001001001" + "000000000000" + "005" + "01" + "0030" + "02" + "0" + "1011" + "0000" + "0001", _panel1.AccessGroups[2]);

        // Both groups go to both devices, so panel 2 then holds the seed group's No 1 and staff's
        // No 2.
        await Groups.SendAccessGroupsAsync(new() { SelectedAccessGroupIdList = new() { 1, staff.Id }, SelectedDeviceIdList = new() { _device1, _device2 } });
        Assert.Equal(new[] { 1, 2 }, _panel2.AccessGroups.Keys.OrderBy(x => x));
    }

    [Fact]
    public void T1_TimeZones()
    {
        // The seed zone holds No 1, so the eight new zones get Nos 2 to 9 in plan order; ids[7] is
        // the plan 8 zone.
        var ids = Enumerable.Range(1, 8).Select(plan => AddZone(plan)).ToList();
        Assert.Equal(Enumerable.Range(2, 8), ids.Select(id => Zones.Get(x => x.Id == id).No));
        Assert.Equal("Haftalık Plan ve Günlük Saat Sınırı", Zones.GetListDetail().Single(x => x.Id == ids[7]).Plan);

        // Edit as the plan editors do: the loaded zone is changed and updated.
        var monthly = Zones.Get(x => x.Id == ids[2]);
        monthly.Name = "Ay Basi";
        monthly.Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths.Single(x => x.DayOfMonthID == 2).IsActive = true;
        Assert.True(Zones.Update(monthly).Success);
        // A new plan 1 zone that carries the name Plan 2, which the weekly zone already holds,
        // must not update.
        Assert.False(Zones.Update(Zone(1, "Plan 2")).Success);
        Assert.Equal(7, Zones.Get(x => x.Id == ids[2]).Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths.Count(x => x.IsActive));

        // The group settings show the zone under its new name.
        var settings = S<IValtelix_AccessGroupSettingService>();
        var row = settings.GetList(x => x.AccessGroupID == 1).First();
        row.TimeZoneID = ids[2];
        settings.UpdateRange(new() { row });
        Assert.Equal("Ay Basi", settings.GetListDetail(new() { 1 }).Single(x => x.Id == row.Id).TimeZoneName);

        // The seed zone cannot be deleted but the plan 5 zone can, which leaves the seed zone plus
        // seven added zones.
        Assert.False(Zones.Delete(1).Success);
        Assert.True(Zones.Delete(ids[4]).Success);
        Assert.Equal(8, Zones.GetListDetail().Count);
    }

    [Fact]
    public async Task T2_SendTimeZones()
    {
        var ids = new[] { AddZone(1), AddZone(5), AddZone(8) };
        Assert.True((await Zones.SendTimeZonesAsync(new() { ids[1], ids[2] })).Success);
        // No device is chosen, yet panel 2 receives the selected zones, keyed by No: the plan 5
        // and plan 8 zones hold Nos 3 and 4.
        Assert.Equal(new[] { 3, 4 }, _panel2.TimeZones.Keys.OrderBy(x => x));

        await Zones.SendTimeZonesAsync(Zones.GetList().Select(x => x.Id).ToList());
        Assert.Equal(new[] { 1, 2, 3, 4 }, _panel1.TimeZones.Keys.OrderBy(x => x));
    }

    [Theory]
    [InlineData(1, "00", "", 0)]
    [InlineData(2, "05", "3E01" + "0830" + "1745", 0)]
    [InlineData(3, "06", "81402050", 0)]
    [InlineData(4, "02", "011226" + "311226", 0)]
    [InlineData(5, "03", "090000" + "181530", 0)]
    [InlineData(6, "08", "0700" + "1500" + "2300", 5)]
    [InlineData(7, "11", "060912151821", 1)]
    [InlineData(8, "13", "03" + "08401240" + "00000000" + "00000000" + "00000000" + "00000000" + "00000000" + "10401140", 0)]
    public async Task SendTimeZone_EachPlanWritesItsBody(int plan, string type, string body, int additionalHour)
    {
        AddZone(plan);
        // The seed zone, Id 1, is left out so that Single sees only the zone just added.
        await Zones.SendTimeZonesAsync(new() { Zones.GetList().Single(x => x.Plan == plan && x.Id != 1).Id });
        // The new zone's No is 2, the panel key. Each body is right-padded with '0' to 60
        // characters and followed by a single additional-hour digit, 5 for plan 6 from its
        // AdditionalHour.
        Assert.Equal("%NG49010010002" + type + body.PadRight(60, '0') + additionalHour, _panel1.TimeZones[2]);
    }

    [Fact]
    public void TimeZoneValidator_RejectsEmptyNameAndUnknownPlan()
    {
        // Validation failures come out as a thrown ValidationException, while the duplicate-name
        // checks return a failed result.
        Assert.Throws<FluentValidation.ValidationException>(() => Zones.Add(Zone(1, "")));
        Assert.Throws<FluentValidation.ValidationException>(() => Zones.Add(new Valtelix_TimeZone { Name = "Dokuz", Plan = 9 }));
        var seed = Zones.Get(x => x.Id == 1);
        seed.Name = " ";
        Assert.Contains("Boş", Assert.Throws<FluentValidation.ValidationException>(() => Zones.Update(seed)).Message);
        Assert.Equal(new[] { "Sınırsız" }, Zones.GetList().Select(x => x.Name));
    }

    [Fact]
    public async Task EmptySelection_SendsNothing()
    {
        // An empty zone list and an empty device list both still report success, but neither panel
        // receives any command.
        Assert.True((await Zones.SendTimeZonesAsync(new())).Success);
        Assert.True((await Groups.SendAccessGroupsAsync(new() { SelectedAccessGroupIdList = new() { 1 }, SelectedDeviceIdList = new() })).Success);
        Assert.Empty(_panel1.Received.Concat(_panel2.Received));
    }
}

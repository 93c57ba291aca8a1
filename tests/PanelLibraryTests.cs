using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Ralsalor.Valtelix.Services.Concretes;
using Ralsalor.Valtelix.Services.Requests;
using Stubs;
using Xunit;

namespace Tests;

/// <summary>
/// Two stand-in panels for the class. The panel library is used directly, as its callers would.
/// </summary>
public class PanelLibraryFixture : IDisposable
{
    /// <summary>
    /// Both panels live as long as the fixture; Dispose at the end of the class stops them.
    /// </summary>
    public readonly PanelStandIn StandIn = new(new PanelStandIn.Panel("5101", 1, 47511), new PanelStandIn.Panel("5202", 2, 47512));

    public PanelLibraryFixture()
    {
        // The library broadcasts to this address; anything but 127.0.0.1 must not reach a test.
        if (ConfigurationManager.AppSettings["BroadcastAddress"] != "127.0.0.1")
            throw new InvalidOperationException("tests/App.config (BroadcastAddress=127.0.0.1) was not read");
        // Start runs only after the address check passes, so no panel answers when the config was
        // not read.
        StandIn.Start();
    }

    public void Dispose() => StandIn.Dispose();
}

public class PanelLibraryTests : IClassFixture<PanelLibraryFixture>
{
    private readonly PanelLibraryFixture _fixture;
    private readonly PanelStandIn.Panel _panel;
    /// <summary>
    /// One PanelService instance is passed to every service a test builds, except
    /// OnlineMonitoringService, which takes none.
    /// </summary>
    private readonly PanelService _panels = new();

    public PanelLibraryTests(PanelLibraryFixture fixture)
    {
        _fixture = fixture;
        _panel = fixture.StandIn["5101"];
    }

    /// <summary>Addresses the request to the first stand-in panel.</summary>
    private T On<T>(T request) where T : BaseRequest
    {
        // The same request object is edited and returned, so On can wrap an object initializer
        // inline.
        request.LocalIpAddress = "127.0.0.1";
        request.LocalTcpPort = _panel.Port;
        request.PanelSerialNo = _panel.Serial;
        request.PanelNo = (byte)_panel.No;
        return request;
    }

    /// <summary>A panel that answers its first command with the given text and refuses further connections.</summary>
    private static T Canned<T>(string reply, T request) where T : BaseRequest
    {
        // Port 0 lets the system choose a free port, which is read back from LocalEndpoint below.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Task.Run(() =>
        {
            using var client = listener.AcceptTcpClient();
            // Stopping right after the first accept is what refuses any second connection, so a
            // service that reconnects for a further command fails.
            listener.Stop();
            var stream = client.GetStream();
            // The request is read and discarded, up to 1024 bytes, so that the reply follows it.
            stream.Read(new byte[1024], 0, 1024);
            var bytes = Encoding.ASCII.GetBytes(reply);
            stream.Write(bytes, 0, bytes.Length);
            // The pause keeps the connection open long enough for the reply to be read before the
            // client is disposed.
            Thread.Sleep(300);
        });
        request.LocalIpAddress = "127.0.0.1";
        request.LocalTcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        request.PanelSerialNo = "1234";
        request.PanelNo = 1;
        return request;
    }

    [Fact]
    public void V1_LiftGroups()
    {
        var service = new LiftGroupService(_panels);
        // Floors 1, 9 and 64 are set and the rest are left false; the last logged command must
        // match this exact text.
        Assert.True(service.SendLiftGroups(On(new SendLiftGroupsRequest { LiftGroupNo = 3, Floor1Active = true, Floor9Active = true, Floor64Active = true })).Status);
        Assert.Equal("%LG510100100038080000000000001" + new string('0', 16), _panel.Received.Last());
        var read = service.GetLiftGroups(On(new GetLiftGroupsRequest { LiftGroupNo = "3" }));
        Assert.True(read.Status && read.Floor1Active && read.Floor9Active && read.Floor64Active && !read.Floor2Active);
        Assert.True(service.DeleteLiftGroups(On(new BaseRequest())).Status);
        Assert.False(service.GetLiftGroups(On(new GetLiftGroupsRequest { LiftGroupNo = "3" })).Floor1Active);
    }

    [Fact]
    public void V2_UserAlarms()
    {
        var service = new UserAlarmService(_panels);
        Assert.True(service.SendUserAlarms(On(new SendUserAlarmsRequest { UserAlarmNo = 5, UserAlarmType = 3, AlarmPanelNo = 7, AlarmDoorNo = 2, TriggerPanelAlarmRelayWhenAlarmOccurs = true, ExternalRelayToTriggerWhenAlarmOccurs = 4, UserNo = 123 })).Status);
        var read = service.GetUserAlarms(On(new GetUserAlarmsRequest { UserAlarmNo = 5 }));
        Assert.True(read.Status);
        // TriggerExternalAlarmRelayWhenAlarmOccurs was never set and must read back false, while
        // relay number 4 and user 123 round-trip.
        Assert.Equal((5, 3, 7, 2, true, false, 4, 123), ((int)read.UserAlarmNo, (int)read.UserAlarmType, (int)read.AlarmPanelNo, (int)read.AlarmDoorNo, read.TriggerPanelAlarmRelayWhenAlarmOccurs, read.TriggerExternalAlarmRelayWhenAlarmOccurs, read.ExternalRelayToTriggerWhenAlarmOccurs, read.UserNo));
        Assert.True(service.DeleteUserAlarms(On(new BaseRequest())).Status);
        Assert.Equal(0, service.GetUserAlarms(On(new GetUserAlarmsRequest { UserAlarmNo = 5 })).UserNo);
    }

    [Fact]
    public void V3_InterlockDoorSensorPairs()
    {
        var service = new InterlockDoorSensorService(_panels);
        Assert.True(service.SendInterlockDoorSensorPairsSettings(On(new SendInterlockDoorSensorPairsSettingsRequest { InterlockDoorDouble1FirstSensor = 1, InterlockDoorDouble1SecondSensor = 2, InterlockDoorDouble4SecondSensor = 8 })).Status);
        var read = service.GetInterlockDoorSensorPairsSettings(On(new BaseRequest()));
        Assert.True(read.Status);
        // Pairs that were not set read back as 0, as the second pair's first sensor shows.
        Assert.Equal(new byte[] { 1, 2, 0, 8 }, new[] { read.InterlockDoorDouble1FirstSensor, read.InterlockDoorDouble1SecondSensor, read.InterlockDoorDouble2FirstSensor, read.InterlockDoorDouble4SecondSensor });
    }

    [Fact]
    public void V4_OnlineStudyMode()
    {
        var service = new OnlineStudyModeService(_panels);
        // The pending card is queued with 2 as the middle argument; the query reports it in
        // CardID2, with CardID1 left 0 and status "1".
        _fixture.StandIn.AddPending(_panel.Serial, 2, 4455667788);
        var query = service.QueryingCommand(On(new BaseRequest()));
        Assert.True(query.Status);
        Assert.Equal(("1", 4455667788L, 0L), (query.OnlineModeNewPendingCardStatus, query.CardID2, query.CardID1));
        // Answering for that card through CardID2 clears the pending state, so the next query
        // reads status "0".
        Assert.True(service.PassConfirmationRejectionCommand(On(new PassCommandRequest { CardID2 = 4455667788, OnlineModeNewPendingCardStatus2 = 3 })).Status);
        Assert.Equal("0", service.QueryingCommand(On(new BaseRequest())).OnlineModeNewPendingCardStatus);
    }

    [Fact]
    public void OnlineStudyMode_OnTheCallersConnectionWithNoAnswer_Fails()
    {
        var service = new OnlineStudyModeService(_panels);
        // The listener is started but never accepts, so the connection sits in its backlog and
        // nothing reads or answers what the service writes.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using var client = new TcpClient();
        client.Connect((IPEndPoint)listener.LocalEndpoint);
        // These overloads use the given client and stream instead of opening their own connection,
        // and both must fail when no answer comes.
        Assert.False(service.PassConfirmationRejectionCommand(On(new PassCommandRequest { CardID1 = 4455667788, OnlineModeNewPendingCardStatus1 = 3 }), client, client.GetStream()).Status);
        Assert.False(service.QueryingCommand(On(new BaseRequest()), client, client.GetStream()).Status);
        listener.Stop();
    }

    [Fact]
    public void V5_EventMemorySettings()
    {
        var service = new StandAlonePassEventMemoryService(_panels);
        // Only two flags are sent; the next assertion checks that four unsent ones read back
        // false.
        Assert.True(service.SendEventMemorySettings(On(new SendEventMemorySettingsRequest { AntipassbackViolationEvents = true, ButtonEvents = true })).Status);
        var read = service.GetEventMemorySettings(On(new BaseRequest()));
        Assert.True(read.Status && read.AntipassbackViolationEvents && read.ButtonEvents);
        Assert.False(read.BlockedPassEvents || read.UndefinedUserEvents || read.ManualOperations || read.ScheduledDoorOperationsEvents);
    }

    [Fact]
    public void PassMemory_KeepsAPassMadeInHour00()
    {
        var service = new StandAlonePassEventMemoryService(_panels);
        // The memory is cleared first so that the pass added below is the only record transferred.
        Assert.True(service.DeleteStandAlonePassEventMemory(On(new BaseRequest())).Status);
        _panel.ClockOffset = DateTime.Today.AddMinutes(30) - DateTime.Now;
        _fixture.StandIn.AddPass(_panel.Serial, 1, 7);
        _panel.ClockOffset = TimeSpan.Zero;
        var memory = service.TransferOfStandAlonePassEventMemoryToPC(On(new BaseRequest()));
        Assert.Equal(0, Assert.Single(memory.StandAlonePassEventMemoryList).Time.Hour);
    }

    [Fact]
    public void V6_PanelAlarms()
    {
        var service = new PanelAlarmService(_panels);
        var all = service.DeletePanelAllAlarmStatuses();
        Assert.True(all.Status, all.ErrorMessage);
        Assert.Contains(all.PanelSerialNo, new[] { "5101", "5202" });
        Assert.True(service.DeletePanelDoorAlarmStatuses(On(new BaseRequest())).Status);
        Assert.StartsWith("%ED5101001", _panel.Received.Last());
    }

    [Fact]
    public void V7_RelayCalendar()
    {
        var service = new PanelRelayService(_panels);
        // Period, hours and minutes are given with one digit where possible, and the read returns
        // them two-digit, as the next assertions show.
        Assert.True(service.Mw305SettingTheRelayCalendarOfPanelRelays(On(new Mw305RelayCalendarRequest { DayOfWeek = 3, TimePeriod = "2", TimePeriodActive = true, StartHour = "8", StartMinute = "30", EndHour = "17", EndMinute = "45", RelayStatus1 = 1, RelayStatus3 = 1 })).Status);
        var read = service.ReadRelayCalendarOfPanelRelays(On(new RelayCalendarRequest { DayOfWeek = 3, TimePeriod = "02" }));
        Assert.True(read.Status && read.TimePeriodActive);
        Assert.Equal(("02", "08", "30", "17", "45"), (read.TimePeriod, read.StartHour, read.StartMinute, read.EndHour, read.EndMinute));
        // RelayStatus1 and RelayStatus3 were 1 and RelayStatus2 was unset, giving relays 1, 0 and
        // 1.
        Assert.Equal(new byte[] { 1, 0, 1 }, new[] { read.PanelRelay1, read.PanelRelay2, read.PanelRelay3 });
    }

    [Fact]
    public void RelayCalendar_ReadWithAOneDigitPeriod_GivesTheSlotOfTheDayAsked()
    {
        var service = new PanelRelayService(_panels);
        Assert.True(service.Mw305SettingTheRelayCalendarOfPanelRelays(On(new Mw305RelayCalendarRequest { DayOfWeek = 5, TimePeriod = "4", TimePeriodActive = true, StartHour = "9", StartMinute = "0", EndHour = "12", EndMinute = "0", RelayStatus2 = 1 })).Status);
        var read = service.ReadRelayCalendarOfPanelRelays(On(new RelayCalendarRequest { DayOfWeek = 5, TimePeriod = "4" }));
        // The read was asked with the one-digit period "4", yet the command ends in day 5 and
        // period 04, so the library pads the period before sending.
        Assert.Equal("%ZR5101001504", _panel.Received.Last());
        Assert.Equal((true, "5", "04", "09", (byte)1), (read.Status, read.DayOfWeek, read.TimePeriod, read.StartHour, read.PanelRelay2));
    }

    [Fact]
    public void V8_ReadsOfWhatTheProgramWrites()
    {
        var groups = new AccessGroupService(_panels);
        // Group number "7" is sent as a string and read back padded to "0007"; reader 1's access,
        // never set, reads false.
        Assert.True(groups.SendAccessGroup(On(new AccessGroupRequest { AccessGroupNo = "7", TimeZoneForReader2 = 4, AccessibilityForReader2 = true, AccessCount = 12, MaxNumberOfPeopleInsideForTheAccessGroup = 150, Antipassback = true })).Status);
        var group = groups.GetAccessGroup(On(new GetAccessGroupRequest { AccessGroupNo = 7 }));
        Assert.True(group.Status);
        Assert.Equal(("0007", 4, 12, 150, true, false, true), (group.AccessGroupNo, group.TimeZoneForReader2, group.AccessCount, group.MaxNumberOfPeopleInsideForTheAccessGroup, group.AccessibilityForReader2, group.AccessibilityForReader1, group.Antipassback));

        var zones = new TimeZoneService(_panels);
        Assert.True(zones.SendTimeZone(On(new TimeZoneRequest { TimeZoneNo = 9, AccessGroupTimeLimitationTypeID = 3, StartHour = new TimeSpan(8, 0, 0), EndHour = new TimeSpan(17, 30, 0) })).Status);
        var zone = zones.GetTimeZone(On(new GetTimeZoneRequest { TimeZoneNo = 9 }));
        Assert.True(zone.Status);
        // The time zone data comes back as 60 characters: start and end as 080000 and 173000, then
        // zeros, the same length the group tests pad bodies to.
        Assert.Equal((9, 3, "080000173000" + new string('0', 48)), ((int)zone.TimeZoneNo, (int)zone.AccessGroupTimeLimitationTypeID, zone.TimeZoneData));

        var users = new StandAloneUserMemoryService(_panels);
        var user = new CardMemoryUserInformationNCListRequest { UserNo = 12, CardID = 1234567, UserPassword = 4321, AccessGroupNo1 = 7, AccessGroupCalendarActive = true, AccessGroupCalendarNo = 2 };
        // The user goes up through the NC upload and is read back with the UC read, so the two
        // formats must agree field by field.
        Assert.True(users.SendUserInformationToStandAloneUserMemoryNC(new List<CardMemoryUserInformationNCListRequest> { user }, On(new BaseRequest())).Status);
        var read = users.GetUserInformationFromStandAloneCardMemoryUC(On(new CardMemoryUserInformationUCRequest { UserNo = 12 }));
        Assert.True(read.Status);
        Assert.Equal((12, 1234567UL, 4321, 7, true, 2), (read.UserNo, read.CardID, read.UserPassword, read.AccessGroupNo1, read.AccessGroupCalendarActive, read.AccessGroupCalendarNo));

        var calendar = new AccessGroupCalendarRequest { AccessGroupCalendarNo = 2, WorkingMode = true, AccessGroupNo1 = 7, Date1 = new DateTime(2024, 4, 1), Hour1 = new DateTime(1, 1, 1, 8, 30, 0), Date2 = new DateTime(2024, 12, 31), Hour2 = new DateTime(1, 1, 1, 18, 0, 0) };
        Assert.True(new AccessGroupCalendarService(_panels).SendAccessGroupCalendarSettings(On(calendar)).Status);
        // The expected text carries Date1 and Date2 as 010424 and 311224 and the hours as 0830 and
        // 1800.
        Assert.Equal("%TC51010010002100070000000001042408303112241800", _panel.Received.Last());
    }

    [Fact]
    public void V9_PassiveMonitoring()
    {
        var service = new OnlineMonitoringService();
        service.LiveTrackingRefresh();
        var status = service.DoorAndReaderStatusInformation();
        Assert.True(status.Reader1 && status.Reader4);
        // InstantPassData blocks until a pass arrives, so it runs on a task; the half-second sleep
        // lets it start waiting before the pass is added, and Wait limits the test to five
        // seconds.
        var pass = Task.Run(() => service.InstantPassData());
        Thread.Sleep(500);
        _fixture.StandIn.AddPass(_panel.Serial, 2, 321);
        Assert.True(pass.Wait(5000));
        Assert.Equal((_panel.Serial, 2, 321), (pass.Result.PanelSerialNo, (int)pass.Result.ReaderNo, pass.Result.UserNo));

        // LiveTracking reads from its caller's socket; the caller asks for live data from it.
        using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        var ask = Encoding.ASCII.GetBytes("%GMS**\r");
        // The ask is sent to port 11000 on loopback from udp, which LiveTracking then reads with 0
        // as its second argument.
        udp.Send(ask, ask.Length, new IPEndPoint(IPAddress.Loopback, 11000));
        var live = Task.Run(() => service.LiveTracking(udp, 0));
        Assert.True(live.Wait(5000));
        Assert.True(live.Result.DoorAndReaderStatusInformationResponse.Reader1);
        _fixture.StandIn.AddPass(_panel.Serial, 1, 322);
        // A single LiveTracking call may return without a pass, so up to five calls are made and
        // the first one carrying a pass is kept, all within eight seconds.
        var seen = Task.Run(() => Enumerable.Range(0, 5).Select(_ => service.LiveTracking(udp, 0).InstantPassDataResponse).FirstOrDefault(p => p != null));
        Assert.True(seen.Wait(8000));
        Assert.Equal(322, seen.Result.UserNo);
    }

    [Fact]
    public void AReplyWithoutTerminator_FailsWithAMessage()
    {
        // Unlike the other canned replies, this one ends without the carriage return, and the read
        // must fail with a non-empty message instead of parsing it.
        var clock = new PanelClockService(_panels).ReadPanelClock(Canned("$UR123400105032414070902", new BaseRequest()));
        Assert.False(clock.Status);
        Assert.False(string.IsNullOrEmpty(clock.ErrorMessage));
    }

    [Fact]
    public void AFailureCode_IsNoSuccess()
    {
        // The reply is well formed but carries operation code F, which the response exposes and
        // treats as failure.
        var response = new PanelClockService(_panels).UpdatePanelClock(Canned("$DR1234001F**\r", new SendClockRequest { DateTime = DateTime.Now }));
        Assert.Equal((false, "F"), (response.Status, response.OperationCode));
    }

    [Fact]
    public void UserUpload_UnansweredUser_IsNoSuccess()
    {
        var users = new StandAloneUserMemoryService(_panels);
        var list = new List<CardMemoryUserInformationNCListRequest> { new() { UserNo = 21, CardID = 2121 } };
        _panel.SilentTo = "NC";
        var all = users.SendUserInformationToStandAloneUserMemoryNC(list, On(new BaseRequest()));
        var some = users.SendUserInformationToStandAloneUserMemoryNC(list, new List<int>(), On(new BaseRequest()));
        _panel.SilentTo = null;
        Assert.Equal((false, "F"), (all.Status, all.OperationCode));
        Assert.Equal((false, "F"), (some.Status, some.OperationCode));
    }

    [Fact]
    public void UserUpload_ConnectionLostAfterDeletion_IsNoSuccess()
    {
        // Only the first command is answered, with code O, and every later connection is refused,
        // so the call with the id list {5} must not report success.
        var request = Canned("$DC1234001O**\r", new BaseRequest());
        var response = new StandAloneUserMemoryService(_panels).SendUserInformationToStandAloneUserMemoryNC(new List<CardMemoryUserInformationNCListRequest>(), new List<int> { 5 }, request);
        Assert.False(response.Status, response.ErrorMessage);
    }

    [Fact]
    public void PassMemory_SplitOrMissingEndMarker_DoesNotHang()
    {
        var service = new StandAlonePassEventMemoryService(_panels);
        // Replies to DD commands arrive split; the transfer must still finish within five seconds
        // and succeed.
        _panel.SplitRepliesTo = "DD";
        var split = Task.Run(() => service.TransferOfStandAlonePassEventMemoryToPC(On(new BaseRequest())));
        bool splitDone = split.Wait(5000);
        _panel.SplitRepliesTo = null;
        _panel.SilentTo = "DD";
        var silent = Task.Run(() => service.TransferOfStandAlonePassEventMemoryToPC(On(new BaseRequest())));
        // With DD left unanswered the transfer only has to end within fifteen seconds; waiting on
        // the handle does not throw if the task faulted, unlike Task.Wait.
        bool silentDone = ((IAsyncResult)silent).AsyncWaitHandle.WaitOne(15000);
        _panel.SilentTo = null;
        Assert.True(splitDone && split.Result.Status);
        Assert.True(silentDone);
    }
}

using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using DataAccess.Concrete.Contexts;
using Entities.Concrete;
using Ralsalor.Valtelix.Infrastructure.Parsing;
using Ralsalor.Valtelix.Services.Interfaces;
using Ralsalor.Valtelix.Services.Requests;
using Stubs;
using Xunit;

namespace Tests;

/// <summary>
/// Two stand-in panels and two stand-in LED panels for the class, and a template database
/// (TemplateFixture) in which both kinds were searched, as the device screen does.
/// </summary>
public class DeviceScreenFixture : TemplateFixture
{
    /// <summary>
    /// Two LED boards, each with its own MAC address and its own port, 48601 or 48602.
    /// </summary>
    public readonly LedPanelStandIn Leds = new(new LedBoard("AA:BB:CC:DD:48:01", 48601), new LedBoard("AA:BB:CC:DD:48:02", 48602));

    /// <summary>
    /// Panel 4801 is number 1 on port 48401; panel 4802 is number 2 on port 48402.
    /// </summary>
    public DeviceScreenFixture() : base(new PanelStandIn.Panel("4801", 1, 48401), new PanelStandIn.Panel("4802", 2, 48402)) { }

    protected override void Prepare()
    {
        Leds.Start();
        // Wait blocks until the search has stored the boards, so they are in place before Prepare
        // returns.
        InstanceFactoryAutofac.GetInstance<ILedPanelService>().FindAsync().Wait();
    }

    public override void Dispose()
    {
        // The LED boards stop before the base fixture is disposed.
        Leds.Dispose();
        base.Dispose();
    }
}

public class DeviceScreenTests : TemplateTests, IClassFixture<DeviceScreenFixture>
{
    private readonly DeviceScreenFixture _fixture;
    private readonly PanelStandIn.Panel _panel;
    private readonly int _deviceId;

    public DeviceScreenTests(DeviceScreenFixture fixture) : base(fixture)
    {
        _fixture = fixture;
        _panel = fixture.StandIn["4801"];
        // Only panel 4801 is cleared, since the tests check requests to it alone.
        lock (_panel) _panel.Received.Clear();
        _deviceId = Devices.Get(x => x.SerialNumber == "4801").Id;
    }

    private static IValtelix_DeviceSettingService Devices => InstanceFactoryAutofac.GetInstance<IValtelix_DeviceSettingService>();
    private static IValtelix_ReaderService Readers => InstanceFactoryAutofac.GetInstance<IValtelix_ReaderService>();
    private static ILedPanelService Leds => InstanceFactoryAutofac.GetInstance<ILedPanelService>();

    /// <summary>
    /// Reads the row again on each use, so changes made by earlier calls are visible.
    /// </summary>
    private Valtelix_DeviceSetting Device => Devices.Get(x => x.Id == _deviceId);

    /// <summary>The request btnApplyRelayMode_Click builds.</summary>
    private static PanelRelaysRequest RelayRequest(Valtelix_DeviceSetting d) => new() { LocalIpAddress = d.IPAddress, PanelSerialNo = d.MacAddress, LocalTcpPort = d.Port, PanelNo = d.No, PanelRelay1 = 1, PanelRelay2 = 1, PanelRelay3 = 1, PanelRelay4 = 1 };

    [Fact]
    public async Task D1_FindAndSaveDevices()
    {
        // The template was searched once already: a second search adds nothing.
        await Devices.FindAndSaveAsync();

        Assert.Equal(new[] { "4801", "4802" }, Devices.GetListDetail().Select(x => x.MacAddress).OrderBy(x => x));
        var device = Devices.Get(x => x.SerialNumber == "4802");
        // The search stores the panel number and port and names the device Panel plus its serial.
        Assert.Equal((2, 48402, "Panel 4802"), ((int)device.No, device.Port, device.Name));
        Assert.Equal(new[] { 1, 2 }, device.Valtelix_LocalZones.Select(x => x.No).OrderBy(x => x));
        // Each of the four master relays is stored with time 5.
        Assert.Equal(new[] { 5, 5, 5, 5 }, device.Valtelix_MasterRelays.OrderBy(x => x.No).Select(x => (int)x.Time));
        var zone1 = device.Valtelix_LocalZones.Single(x => x.No == 1).Id;
        // Every reader is tied to the master relay of its own number and to local zone 1.
        Assert.All(device.Valtelix_Readers, x => Assert.Equal((x.No, zone1), (x.MasterRelayNo, x.LocalZoneID)));
        Assert.Equal(4, device.Valtelix_Readers.Count);
    }

    [Fact]
    public void D2_OpenDevice()
    {
        var device = Device;
        Assert.Equal(("4801", "127.0.0.1", "255.255.255.0"), (device.MacAddress, device.IPAddress, device.SubnetMask));
        // The opened device holds two local zones and four master relays, and its readers keep
        // their default names.
        Assert.Equal((2, 4), (device.Valtelix_LocalZones.Count, device.Valtelix_MasterRelays.Count));
        Assert.Equal(new[] { "Reader 1", "Reader 2", "Reader 3", "Reader 4" }, Readers.GetListDetail(x => x.DeviceSettingID == _deviceId).Select(x => x.Name));
        // Both LED boards found by the fixture's search are listed.
        Assert.Equal(2, Leds.GetListDetail().Count);
    }

    [Fact]
    public void D3_EditAndSaveReader()
    {
        var stored = Device.Valtelix_Readers.Single(x => x.No == 2);
        var zone2 = Device.Valtelix_LocalZones.Single(x => x.No == 2).Id;
        // First listed LED panel, used as the reader's link.
        int led = Leds.GetListDetail().First().Id;
        // As btnReaderSave_Click builds it, with an LED panel link and then without one.
        Valtelix_Reader Edited(string name, int ledPanelId) => new()
        {
            Id = stored.Id, DeviceSettingID = _deviceId, No = stored.No, IsActive = true, Name = name, MasterRelayNo = 3, LocalZoneID = zone2, ControlMode = 2,
            Valtelix_ReaderLedPanel = ledPanelId == 0 ? null : new Valtelix_ReaderLedPanel { LedPanelId = ledPanelId, Valtelix_ReaderId = stored.Id },
        };

        // Update stores the name, relay 3, zone 2 and the LED link from the detached reader.
        Readers.Update(Edited("Kapi B", led));
        var reader = Readers.Get(x => x.Id == stored.Id);
        Assert.Equal(("Kapi B", 3, zone2, led), (reader.Name, (int)reader.MasterRelayNo, reader.LocalZoneID, reader.Valtelix_ReaderLedPanel.LedPanelId));

        // Updating with a null link removes the stored link for the reader.
        Readers.Update(Edited("Kapi C", 0));
        Assert.Null(Readers.Get(x => x.Id == stored.Id).Valtelix_ReaderLedPanel);
        Assert.Contains(Readers.GetListDetail(x => x.DeviceSettingID == _deviceId), x => x.Name == "Kapi C");
    }

    [Fact]
    public void ReaderSave_WithNoReaderShown_DoesNothing()
    {
        // No device opened: the reader grid has no rows.
        var screen = new WinFormUI.UcMw305DeviceSetting();
        // The private click handler is invoked by reflection with a null sender. An exception
        // inside it would come out as TargetInvocationException and fail the test; reader 1 must
        // also keep its stored name.
        typeof(WinFormUI.UcMw305DeviceSetting).GetMethod("btnReaderSave_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, new object[] { null, EventArgs.Empty });
        Assert.Equal("Reader 1", Readers.Get(x => x.DeviceSettingID == _deviceId && x.No == 1).Name);
    }

    [Fact]
    public void D4_ReadDeviceClock()
    {
        var result = Devices.ReadDateTime(_deviceId);
        Assert.True(result.Success);
        Assert.InRange((_panel.Clock - result.Data).TotalSeconds, -1, 3);
    }

    [Fact]
    public void D5_SetDeviceClock()
    {
        var picked = new DateTime(2025, 12, 12, 16, 33, 16);
        // The device clock is set to the picked time and read back no more than 3 seconds later.
        Assert.True(Devices.UpdateDateTime(_deviceId, picked).Success);
        Assert.InRange((Devices.ReadDateTime(_deviceId).Data - picked).TotalSeconds, 0, 3);
    }

    [Fact]
    public async Task D6_SendDeviceSettings()
    {
        // Over UDP (the stored default), then over TCP once the panel is flagged for it.
        Assert.True((await Devices.SendDeviceSettingsAsync(_deviceId)).Success);
        Assert.StartsWith("%DS4801001", _panel.Settings);

        var device = Device;
        device.SendSettingsWithTCP = true;
        device.Name = "Ana Kapi";
        Devices.Update(device);
        // After the update the settings go over TCP and carry the new name. Names are padded with
        // spaces to 16 characters, so the 8 characters of Ana Kapi are followed by 8 spaces, and
        // likewise Reader 1.
        Assert.True((await Devices.SendDeviceSettingsAsync(_deviceId)).Success);
        // Readers 1-4 with their master relays 1-4 and local zone 1.
        Assert.Contains("Ana Kapi        1Reader 1        0510001011", _panel.Settings);
    }

    [Fact]
    public async Task SendDeviceSettings_TheSearchReadsThemBack()
    {
        // Output button on, input function off, reader 4 in control mode 2.
        var device = Device;
        device.OutputButtonActive = true;
        device.InputFunction = false;
        device.Valtelix_Readers.Single(x => x.No == 4).ControlMode = 2;
        // The edited device is passed in without being saved, so what the search reads back comes
        // from that object.
        Assert.True((await Devices.SendDeviceSettingsAsync(_deviceId, null, device)).Success);
        var found = S<IPanelService>().GetListPanelSearchAndSettings().Single(x => x.PanelSerialNo == "4801");
        // Input function off reads back as entry function selection 0.
        Assert.Equal((true, 0, 2), (found.ButtonActive, (int)found.PanelEntryFunctionSelection, (int)found.ReaderControlMode4));
    }

    [Fact]
    public void SettingsAddress_OutOfRangeOrOfFiveParts_IsRefused()
    {
        // An octet of 256 and a five-part address both produce an error message.
        Assert.All(new[] { "192.168.1.256", "192.168.1.1.5" }, ip => Assert.NotNull(IPAddressParse.PanelIPSendDataPrepare(ip).ErrorMessage));
    }

    [Fact]
    public void D7_RelayMode()
    {
        var relays = InstanceFactoryAutofac.GetInstance<IPanelRelayService>();
        Assert.True(relays.OpenPanelRelays(RelayRequest(Device)).Status);
        // Opening with all four relays set to 1 gives 1111 and then 0000 after the panel number.
        Assert.StartsWith("%FO4801001" + "11110000", _panel.Relays);
        Assert.True(relays.ClosePanelRelays(RelayRequest(Device)).Status);
        Assert.StartsWith("%FC4801001", _panel.Relays);
    }

    [Fact]
    public void D8_DeleteDevice()
    {
        // Deleting the device also removes its readers, local zones, master relays and
        // access-group settings; the four readers left belong to panel 4802.
        Assert.True(Devices.Delete(_deviceId).Success);

        Assert.Null(Devices.Get(x => x.Id == _deviceId));
        Assert.Empty(Readers.GetList(x => x.DeviceSettingID == _deviceId));
        using var context = new Mw305Context();
        Assert.False(context.Valtelix_LocalZones.Any(x => x.DeviceSettingID == _deviceId) || context.Valtelix_MasterRelays.Any(x => x.DeviceSettingID == _deviceId));
        Assert.False(context.Valtelix_AccessGroupSettings.Any(x => x.DeviceSettingID == _deviceId));
        Assert.Equal(4, Readers.GetList().Count);
    }

    [Fact]
    public void D9_LedPanels()
    {
        // As btn4Add_Click stores it: four lines joined by "\r", radios as 1..3.
        Leds.Add(new LedPanel { Name = "Giris", FixedWriting = "HOS\rGELDINIZ\r\rSatir 4", IPAddress = "127.0.0.1", Port = 48603, Gateway = "127.0.0.1", SubnetMask = "255.0.0.0", MacAddress = "AA:BB:CC:DD:48:03", FontSize = 2, HorizontalAlignment = 3 });
        // The lines joined by CR, including the empty third line, and the font and alignment
        // values are stored as given.
        var led = Leds.Get(x => x.Name == "Giris");
        Assert.Equal(("HOS\rGELDINIZ\r\rSatir 4", 2, 3), (led.FixedWriting, led.FontSize, led.HorizontalAlignment));

        led.Name = "Cikis";
        led.FontSize = 1;
        Leds.Update(led);
        Assert.Equal(("Cikis", 1), (Leds.Get(x => x.Id == led.Id).Name, Leds.Get(x => x.Id == led.Id).FontSize));

        // Delete takes the id and leaves no row behind.
        Leds.Delete(led.Id);
        Assert.Null(Leds.Get(x => x.Id == led.Id));
    }

    [Fact]
    public async Task D10_FindLedPanels()
    {
        // Searching again finds the same two boards and stores neither of them a second time.
        await Leds.FindAsync();
        // The template was searched once already: each board is stored once.
        Assert.Equal(new[] { 48601, 48602 }, Leds.GetListDetail().Select(x => x.Port).OrderBy(x => x));
    }

    [Fact]
    public async Task D11_SendLedSettings()
    {
        var board = _fixture.Leds.Boards[1];
        lock (_fixture.Leds) board.Settings.Clear();
        Assert.True((await Leds.SendSettings(Leds.Get(x => x.MacAddress == board.MacAddress).Id)).Success);
        // The board records the settings on its own schedule, so WaitUntil polls until the address
        // and port appear.
        Assert.True(_fixture.Leds.WaitUntil(() => board.Settings.Contains("127.0.0.1:48602")));
    }

    [Fact]
    public async Task SendLedText_KeepsItsFontAlignmentAndLines()
    {
        var board = _fixture.Leds.Boards[0];
        lock (_fixture.Leds) board.Texts.Clear();
        // Two lines with a CR LF break, in the large font (3) and left aligned (1).
        await Leds.SendText(Leds.Get(x => x.MacAddress == board.MacAddress).Id, null, "HOS\r\nGELDINIZ", 3, 1);
        Assert.True(_fixture.Leds.WaitUntil(() => board.Texts.Count > 0));
        // Font 3 arrives as font2 and alignment 1 as the left-align text. The CR LF text is split
        // into s1 and s2, with s3 and s4 left empty.
        Assert.Equal("font2\r\nsola yasla\r\ns1=HOS\r\ns2=GELDINIZ\r\ns3=\r\ns4=\r\n", board.Texts.Single());
    }

    [Fact]
    public void Delete_DeviceIdNotStored_DeletesNothing()
    {
        // An id that is not stored still succeeds and leaves both devices in place.
        Assert.True(Devices.Delete(9999).Success);
        Assert.Equal(2, Devices.GetListDetail().Count);
    }

    [Fact]
    public async Task DeviceThatDoesNotAnswer_CommandsReturnErrors()
    {
        var device = Device;
        // Moves the stored device to port 48499, where nothing listens, and switches it to TCP.
        device.Port = 48499;
        device.SendSettingsWithTCP = true;
        Devices.Update(device);

        // Clock, settings and relay commands all fail, and panel 4801 on 48401 receives nothing.
        Assert.False(Devices.UpdateDateTime(_deviceId, DateTime.Now).Success);
        Assert.False((await Devices.SendDeviceSettingsAsync(_deviceId)).Success);
        Assert.False(InstanceFactoryAutofac.GetInstance<IPanelRelayService>().OpenPanelRelays(RelayRequest(device)).Status);
        Assert.Empty(_panel.Received);
    }
}

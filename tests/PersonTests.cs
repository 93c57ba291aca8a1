/*
 * Tests the person screens and services against two simulated panels and a fresh copy of a
 * template database for each test. Each test stores or imports persons, calls a person or device
 * service, and then checks the database and what each panel holds or has received. The panels are
 * shared by the whole class, so the constructor clears them before every test. Helpers read panel
 * state under the panel's lock, and Pushed waits for background pushes to land and for traffic to
 * stop before a test goes on.
 */
using System.Windows.Forms;
using Business.Abstract;
using DataAccess.Abstract;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos;
using Entities.Concrete;
using Entities.Tools;
using MiniExcelLibs;
using Stubs;
using WinFormUI;
using WinFormUI.Utilities;
using Xunit;

namespace Tests;

/// <summary>
/// Two stand-in panels for the class and a template database (TemplateFixture) with no persons.
/// </summary>
public class PersonFixture : TemplateFixture
{
    /// <summary>
    /// Passes two simulated panels to TemplateFixture, which starts them and builds the template
    /// database by searching for them.
    /// </summary>
    public PersonFixture() : base(new PanelStandIn.Panel("4801", 1, 47411), new PanelStandIn.Panel("4802", 2, 47412)) { }
}

/// <summary>
/// Every test gets its own database copy from TemplateTests but shares the fixture's panels, so
/// panel state has to be reset here rather than in the fixture.
/// </summary>
public class PersonTests : TemplateTests, IClassFixture<PersonFixture>
{
    private readonly PersonFixture _fixture;
    private readonly List<int> _devices;

    /// <summary>
    /// The base constructor has already copied the template database and switched the working
    /// folder, so the services resolved below read this test's copy.
    /// </summary>
    public PersonTests(PersonFixture fixture) : base(fixture)
    {
        _fixture = fixture;
        foreach (var panel in fixture.StandIn.Panels)
            lock (panel) { panel.Users.Clear(); panel.PassCounters.Clear(); panel.Received.Clear(); }
        // The device ids are the panels that the template's network search stored. Selection
        // targets every one of them.
        _devices = S<IValtelix_DeviceSettingService>().GetList().Select(x => x.Id).ToList();
    }

    /// <summary>A member (identity = name, card 1000 + userNo), stored without Add's device push.</summary>
    private static Person Stored(string name, int userNo, int group = 1) => S<IPersonDal>().Add(new Person
    {
        FirstName = name, LastName = "Test", IdentityNumber = name, PersonTypeID = 1, PersonCompanyID = 1, PersonDepartmentID = 1,
        TagId = (1000 + userNo).ToString(), Valtelix_PersonSetting = new() { UserNo = userNo, AccessGroupId = group }
    });

    /// <summary>The user numbers each panel holds.</summary>
    private string Users() => string.Join(" ", _fixture.StandIn.Panels.Select(p => { lock (p) return string.Join(",", p.Users.Keys.OrderBy(x => x)); }));

    /// <summary>
    /// Counts the frames received across all panels. A count of 0 shows that no command reached any
    /// device.
    /// </summary>
    private int Frames() => _fixture.StandIn.Panels.Sum(p => { lock (p) return p.Received.Count; });

    /// <summary>Waits until every panel holds the card that Add or Update pushed in the background, and is quiet.</summary>
    private void Pushed(int userNo, string card)
    {
        // Matches the 10 characters at offset 15 of the panel's user record against the card
        // zero-padded to 10, so card "1003" must read "0000001003". This waits up to 15 seconds
        // for every panel.
        Assert.True(SpinWait.SpinUntil(() => _fixture.StandIn.Panels.All(p => { lock (p) return p.Users.TryGetValue(userNo, out var u) && u.Substring(15, 10) == card.PadLeft(10, '0'); }), 15000));
        // Starts at -1 so the first pass always reads the count. The loop then sleeps 500 ms
        // between reads and ends only when two reads in a row agree, meaning no frames are still
        // arriving.
        for (int count = -1; count != Frames(); Thread.Sleep(500)) count = Frames();
    }

    /// <summary>
    /// Selects the given person ids on every stored device.
    /// </summary>
    private Valtelix_DevicePersonSelectedIdDto Selection(params int[] persons) => new() { PersonSelectedPersonIdList = persons.ToList(), DeviceSelectedDeviceIdList = _devices };

    [Fact]
    public void P1_Persons()
    {
        var group = S<IValtelix_AccessGroupService>().Add(new Valtelix_AccessGroup { Name = "Personel" }).Data;
        var company = S<IPersonCompanyService>().Add(new PersonCompany { Name = "ACME" }).Data;
        var department = S<IPersonDepartmentService>().Add(new PersonDepartment { Name = "IT" }).Data;
        var block = S<IPersonBlockService>().Add(new PersonBlock { Name = "A" }).Data;
        var service = S<IPersonService>();
        Person New(string name, string tag) => new() { FirstName = name, LastName = "Kaya", PersonTypeID = 1, PersonCompanyID = company.Id, PersonDepartmentID = department.Id, PersonBlockID = block.Id, TagId = tag, Valtelix_PersonSetting = new() { AccessGroupId = group.Id, Password = "4321" } };

        // Add pushes each new person to the panels in the background. The two persons receive user
        // numbers 1 and 2 in order, which the Pushed calls below rely on.
        service.Add(New("Ayse", "1001"));
        var can = service.Add(New("Can", "1002")).Data;
        Pushed(1, "1001");
        Pushed(2, "1002");
        var loaded = service.Get(x => x.Id == can.Id);
        loaded.Valtelix_PersonSetting.AccessGroupId = 1;
        // Reuses the loaded setting, so UserNo stays 2 while the card changes to 1003 and the
        // access group to 1. The panel must then show the new card under user 2.
        Assert.True(service.Update(new Person { Id = can.Id, FirstName = "Can", LastName = "Bal", PersonTypeID = 1, PersonCompanyID = 1, PersonDepartmentID = 1, TagId = "1003", Valtelix_PersonSetting = loaded.Valtelix_PersonSetting }).Success);
        Pushed(2, "1003");

        var listed = service.GetListDetail();
        // The detail list resolves the ids of the created company, department and block to their
        // names.
        Assert.Equal(("ACME", "IT", "A"), (listed[0].CompanyName, listed[0].DepartmentName, listed[0].BlockName));
        var edited = service.Get(x => x.Id == can.Id);
        Assert.Equal(("Bal", "1003", 1, 2), (edited.LastName, edited.TagId, edited.Valtelix_PersonSetting.AccessGroupId, edited.Valtelix_PersonSetting.UserNo));
        // The card and the password of user 1 as the panel holds them.
        Assert.All(_fixture.StandIn.Panels, p => Assert.Equal("0000001001" + "4321", p.Users[1].Substring(15, 14)));
    }

    [Fact]
    public void P2_ExportExcel()
    {
        Stored("Ali", 1);
        // As on the screen: bound while its tab is hidden, a header renamed, then the tab shown.
        var grid = new DataGridView();
        var tabs = new TabControl { TabPages = { new TabPage(), new TabPage { Controls = { grid } } } };
        using var form = new Form { Controls = { tabs } };
        form.Show();
        // The grid is bound while the second tab is still hidden. It is shown only after a header
        // is renamed, so the export runs on a grid whose columns were built off screen.
        grid.GridViewInit(S<IPersonService>().GetListDetail(), new[] { "Id" }, true, true, true);
        grid.Columns["FirstName"].HeaderText = "Ad";
        tabs.SelectedIndex = 1;
        Application.DoEvents();

        var file = Path.Combine(_directory, "list.xlsx");
        grid.ExportExcel("Kullanıcı Listesi", file);

        Assert.Equal("Kullanıcı Listesi", MiniExcel.GetSheetNames(file).Single());
        var row = Assert.Single(MiniExcel.Query(file, true).Cast<IDictionary<string, object>>());
        // The exported columns follow the grid's header texts, so FirstName appears as "Ad" and Id
        // is not among the first columns.
        Assert.Equal(new[] { "IdentityNumber", "Ad", "LastName", "TagId" }, row.Keys.Take(4));
        // Ali's card is 1001 (1000 + user number 1), and company id 1 is listed under the name
        // "Belirlenmedi".
        Assert.Equal(("Ali", "1001", "Belirlenmedi"), (row["Ad"], row["TagId"], row["CompanyName"]));
    }

    [Fact]
    public async Task P3_ImportExcel()
    {
        var group = S<IValtelix_AccessGroupService>().Add(new Valtelix_AccessGroup { Name = "Personel" }).Data;
        var file = Path.Combine(_directory, "import.xlsx");
        MiniExcel.SaveAs(file, new[]
        {
            new Dictionary<string, object> { ["FirstName"] = "Zeynep", ["LastName"] = "Ak", ["TagId"] = "2001", ["CompanyName"] = "Yeni", ["BlockName"] = "C", ["AccessGroupId"] = 1 },
            new Dictionary<string, object> { ["FirstName"] = "Can", ["LastName"] = "Bal", ["TagId"] = "2002", ["CompanyName"] = null, ["BlockName"] = null, ["AccessGroupId"] = group.Id },
        });

        // Each sheet row, keyed by its header, is turned into an import record by the import
        // form's own converter.
        var rows = MiniExcel.Query(file, true).Cast<IDictionary<string, object>>().Select(FrmImportPerson.ToPersonImport).ToList();
        Assert.True((await S<IPersonService>().ImportFromExcel(rows)).Success);

        // Both rows are listed (a person without a type would be saved but not listed), each with
        // the group its row gives.
        var listed = S<IPersonService>().GetListDetail();
        // The new company name "Yeni" is listed as "YENI". A row with no company falls under
        // "Belirlenmedi", and a missing block lists as an empty string.
        Assert.Equal(new[] { "Zeynep YENI C", "Can Belirlenmedi " }, listed.Select(x => $"{x.FirstName} {x.CompanyName} {x.BlockName}"));
        Assert.Equal(new[] { 1, group.Id }, S<IPersonService>().GetList().OrderBy(x => x.Id).Select(x => x.Valtelix_PersonSetting.AccessGroupId));
    }

    [Fact]
    public async Task P4_GetUsersFromDevice()
    {
        var group = S<IValtelix_AccessGroupService>().Add(new Valtelix_AccessGroup { Name = "Personel" }).Data;
        var persons = new[] { Stored("Ali", 1), Stored("Veli", 3, group.Id) };
        // Both persons are written to the panels and then deleted from the database, so the
        // read-back below can only rebuild them from the panel.
        await S<IValtelix_PersonSettingService>().SendAllUsersToAllDeviceAsync();
        S<IPersonService>().DeleteRange(persons.Select(x => x.Id).ToList());

        // Reads user numbers 1 to 4 from the first panel. Numbers 2 and 4 were never sent, so
        // exactly two persons come back, with their cards and groups taken from the panel.
        var result = S<IValtelix_PersonSettingService>().GetUserFromDeviceAndSave(new Valtelix_GetUserFromDeviceDto { SelectedDeviceId = _devices[0], StartUserNo = 1, EndUserNo = 4 });

        Assert.True(result.Success);
        var read = S<IPersonService>().GetList().OrderBy(x => x.Valtelix_PersonSetting.UserNo);
        Assert.Equal(new[] { ("1001", 1, 1), ("1003", 3, group.Id) }, read.Select(x => (x.TagId, x.Valtelix_PersonSetting.UserNo, x.Valtelix_PersonSetting.AccessGroupId)));
    }

    [Fact]
    public async Task P5_SendPersons()
    {
        Stored("Ali", 1);
        var veli = Stored("Veli", 2);
        Stored("Ayse", 3);
        var service = S<IValtelix_PersonSettingService>();

        // Only Veli (user 2) is sent. Users joins each panel's numbers with commas and separates
        // the two panels with a space, giving "2 2".
        await service.SendSelectedUsersToAllDeviceAsync(Selection(veli.Id));
        Assert.Equal("2 2", Users());
        await service.SendAllUsersToAllDeviceAsync();
        Assert.Equal("1,2,3 1,2,3", Users());
    }

    [Fact]
    public async Task P6_DeletePersons()
    {
        var (ali, veli) = (Stored("Ali", 1), Stored("Veli", 2));
        Stored("Ayse", 3);
        var service = S<IValtelix_PersonSettingService>();
        await service.SendAllUsersToAllDeviceAsync();

        // Ali is deleted with true, which removes him from both panels and the database. Veli is
        // deleted with false, which leaves user 2 on the panels but removes him from the database.
        await service.DeleteWithDeviceMemory(true, x => x.Id == ali.Id);
        await service.DeleteWithDeviceMemory(false, x => x.Id == veli.Id);
        Assert.Equal("2,3 2,3", Users());
        Assert.Equal(new[] { "Ayse" }, S<IPersonService>().GetList().Select(x => x.FirstName));

        // With true and no filter, every person is removed from the panels and the database. The
        // two empty panel lists join to a single space.
        await service.DeleteWithDeviceMemory(true);
        Assert.Equal(" ", Users());
        Assert.Empty(S<IPersonService>().GetList());
    }

    [Fact]
    public async Task P7_CountersAndAntipassback()
    {
        var ali = Stored("Ali", 1);
        Stored("Veli", 2);
        var service = S<IValtelix_PersonSettingService>();
        await service.SendAllUsersToAllDeviceAsync();
        foreach (var panel in _fixture.StandIn.Panels)
        {
            // Gives users 1 and 2 a pass counter on each panel, so the reset of user 1 can be seen
            // to leave user 2 alone.
            _fixture.StandIn.AddPass(panel.Serial, 1, 1);
            _fixture.StandIn.AddPass(panel.Serial, 1, 2);
        }

        Assert.True(service.DeleteSelectedUsersPassCounterMemoryToSelectedDevice(Selection(ali.Id)).Success);
        Assert.True(service.SelectedUsersAntipassbackResetToSelectedDevice(Selection(ali.Id)).Success);

        Assert.All(_fixture.StandIn.Panels, p => Assert.Equal(new[] { 2 }, p.PassCounters.Keys));
        Assert.All(_fixture.StandIn.Panels, p => Assert.Contains("%SA" + p.Head + "00001", p.Received));
    }

    [Fact]
    public void DuplicateIdentityOrTag_IsRefused()
    {
        Stored("Ali", 1);
        var veli = Stored("Veli", 2);
        var service = S<IPersonService>();

        // Stored uses the name as the identity number, so identity "Ali" clashes with the stored
        // Ali.
        Assert.Equal(Messages.IdentityNumberAlreadyExists, service.Add(new Person { FirstName = "X", LastName = "Y", PersonTypeID = 1, PersonCompanyID = 1, PersonDepartmentID = 1, IdentityNumber = "Ali", TagId = "9", Valtelix_PersonSetting = new() { AccessGroupId = 1 } }).Message);
        veli.TagId = "1001";
        // Card 1001 already belongs to Ali (user 1), so Veli's update is refused.
        Assert.Equal(Messages.TagAlreadyExists, service.Update(veli).Message);
        Assert.Equal(2, service.GetList().Count);
        // Neither refused write pushed anything to the panels.
        Assert.Equal(0, Frames());
    }

    [Fact]
    public void PersonScreen_LoadsWithoutCompanies()
    {
        using (var context = new DataAccess.Concrete.Contexts.Mw305Context())
        {
            // Removes every company so that the screen loads with an empty company list.
            context.PersonCompanies.RemoveRange(context.PersonCompanies);
            context.SaveChanges();
        }
        var screen = new UcMw305PersonSetting { BindingContext = new BindingContext() };
        // Calls the screen's private load handler through reflection, because the screen is never
        // shown on a form here.
        typeof(UcMw305PersonSetting).GetMethod("UcMw305PersonSetting_Load", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, new object[] { null, EventArgs.Empty });

        var combos = screen.Controls.Find("cmbCompany", true).Concat(screen.Controls.Find("cmbDepartment", true)).Cast<ComboBox>();
        // The company combo has no item and selects -1, while the department combo still selects
        // its first item.
        Assert.Equal(new[] { -1, 0 }, combos.Select(x => x.SelectedIndex));
    }

    [Fact]
    public void PersonWithoutSetting_GetsErrors()
    {
        // Validation rejects a person with no setting and reports the error under the property
        // name "Geçiş Grubu".
        var e = Assert.Throws<FluentValidation.ValidationException>(() => S<IPersonService>().Add(new Person { FirstName = "X", LastName = "Y", PersonTypeID = 1, PersonCompanyID = 1, PersonDepartmentID = 1, TagId = "9" }));
        Assert.Contains(e.Errors, x => x.PropertyName == "Geçiş Grubu");

        // Stores Ali through the data layer, which skips validation, so he has no setting. Each
        // device call below must then fail without sending any frame.
        var ali = S<IPersonDal>().Add(new Person { FirstName = "Ali", LastName = "Test", PersonTypeID = 1, PersonCompanyID = 1, PersonDepartmentID = 1, TagId = "1001" });
        var service = S<IValtelix_PersonSettingService>();
        var selection = new Valtelix_DevicePersonSelectedIdDto { SelectedDeviceId = _devices[0], SelectedPersonId = ali.Id };
        Assert.False(service.ReadTheStandAloneUserPassCounterMemory(new() { DeviceId = _devices[0], PersonId = ali.Id }).Success);
        Assert.False(service.StandAloneUserAntipassbackReset(selection).Success);
        Assert.False(service.DeleteSingleUserFromSingleDevice(selection).Success);
        Assert.Equal(0, Frames());
    }

    [Fact]
    public async Task DevicesFailingTogether_AllListed()
    {
        var ali = Stored("Ali", 1);
        // Devices whose stored address cannot be used all fail at once.
        var failing = Enumerable.Range(1, 500).Select(k => S<IValtelix_DeviceSettingService>().Add(new Valtelix_DeviceSetting
        {
            Name = "D" + k, IPAddress = "127.0.1.999", Port = 47419, Gateway = "127.0.0.1", SubnetMask = "255.0.0.0", RemoteIPAddress = "127.0.0.1", SerialNumber = "S" + k, MacAddress = "S" + k, No = 1
        }).Id).ToList();

        // Tried a few times, since lines are lost only when appends meet.
        for (int i = 0; i < 4; i++)
        {
            var result = await S<IValtelix_PersonSettingService>().DeleteSelectedUsersFromTheSelectedDevice(new() { PersonSelectedPersonIdList = new() { ali.Id }, DeviceSelectedDeviceIdList = failing });
            // Each failed device must appear on its own message line starting with "- S" and its
            // serial.
            Assert.Equal(500, result.Message.Split('\n').Count(x => x.StartsWith("- S")));
        }
    }

    [Fact]
    public async Task EmptySelection_SendsAndDeletesNothing()
    {
        Stored("Ali", 1);
        var service = S<IValtelix_PersonSettingService>();

        // With nothing ticked or clicked the screen passes the person id 0.
        await service.SendSelectedUsersToAllDeviceAsync(Selection(0));
        // The filter matches only id 0, which no stored person has, so nothing is deleted.
        await service.DeleteWithDeviceMemory(true, x => new List<int> { 0 }.Contains(x.Id));
        service.DeleteSelectedUsersPassCounterMemoryToSelectedDevice(Selection(0));

        Assert.Equal(0, Frames());
        Assert.Single(S<IPersonService>().GetList());
    }
}

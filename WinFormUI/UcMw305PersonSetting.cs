/*
 * Lets an operator manage persons, access groups and time zones on three tabs, and push them to
 * devices through the injected services. The constructor resolves the services and subscribes to
 * static events raised by the plan editors and the two person dialogs; Load then fills every grid
 * and combo. Clicking a grid row loads that record into the form or plan editor, and the add, edit
 * and delete buttons write it back and refill. Shared state is _personId, the _timezones cache
 * used by the access-group settings grid, and the static FrmMainControlEnabled event raised around
 * device operations.
 */
using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using Core.Entities.Concrete;
using Core.Tools;
using Core.Utilities.Results;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroups;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_AccessGroupSettingDtos;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;
using Ralsalor.Valtelix;
using WinFormUI.UcTimeZonePlans;
using WinFormUI.Utilities;

namespace WinFormUI
{
    public partial class UcMw305PersonSetting : UserControl
    {
        #region DEPENDENCY
        /// <summary>
        /// Each service is resolved once in the constructor and kept for the control's lifetime;
        /// every grid fill, lookup and save below goes through these fields.
        /// </summary>
        private readonly IPersonService _personService;
        private readonly IPersonCompanyService _personCompanyService;
        private readonly IPersonDepartmentService _personDepartmentService;
        private readonly IPersonBlockService _personBlockService;

        /// <summary>
        /// These drive the access-group tab. The device setting service also supplies the full
        /// device id list used by every "to all devices" action, including those on the person tab.
        /// </summary>
        private readonly IValtelix_AccessGroupService _accessGroupService;
        private readonly IValtelix_DeviceSettingService _deviceSettingService;
        private readonly IValtelix_AccessGroupSettingService _accessGroupSettingService;

        /// <summary>
        /// The time zone service feeds both the time zone grid and the _timezones cache. The global
        /// zone service feeds the two global zone combos on the group tab.
        /// </summary>
        private readonly IValtelix_TimeZoneService _timeZoneService;
        private readonly IValtelix_GlobalZoneService _globalZoneService;

        /// <summary>
        /// Carries the device-side person operations: deletion with or without device memory,
        /// counter memory clearing, antipassback reset, and sending persons to devices.
        /// </summary>
        private readonly IValtelix_PersonSettingService _personSettingService;
        #endregion

        /// <summary>
        /// Raised with false just before a device or bulk service call and with true right after
        /// it. The event is static, so a subscriber hears the calls of every instance of this
        /// control.
        /// </summary>
        public delegate void FrmMainControlEnabledHandler(bool isEnabled);
        public static event FrmMainControlEnabledHandler FrmMainControlEnabled;

        /// <summary>
        /// Cached zones for the settings grid's combo column and its formatting handlers. It is
        /// loaded in Load and reloaded whenever the group tab is selected, so a zone added on the
        /// time zone tab appears there only after that tab is selected again.
        /// </summary>
        private List<Valtelix_TimeZone> _timezones = new List<Valtelix_TimeZone>();

        public UcMw305PersonSetting()
        {
            InitializeComponent();

            // Resolved through the Autofac-based InstanceFactoryAutofac rather than through
            // constructor parameters, so the designer can still create the control with no
            // arguments.
            _personService = InstanceFactoryAutofac.GetInstance<IPersonService>();
            _personCompanyService = InstanceFactoryAutofac.GetInstance<IPersonCompanyService>();
            _personDepartmentService = InstanceFactoryAutofac.GetInstance<IPersonDepartmentService>();
            _personBlockService = InstanceFactoryAutofac.GetInstance<IPersonBlockService>();
            _accessGroupService = InstanceFactoryAutofac.GetInstance<IValtelix_AccessGroupService>();

            _deviceSettingService = InstanceFactoryAutofac.GetInstance<IValtelix_DeviceSettingService>();
            _accessGroupSettingService = InstanceFactoryAutofac.GetInstance<IValtelix_AccessGroupSettingService>();

            _timeZoneService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
            _globalZoneService = InstanceFactoryAutofac.GetInstance<IValtelix_GlobalZoneService>();

            _personSettingService = InstanceFactoryAutofac.GetInstance<IValtelix_PersonSettingService>();

            // Each plan editor raises its static TimeZoneGridViewsRefresh event. Every one of
            // these is routed to the same handler, which reloads the time zone grid and puts a
            // blank editor back in panelContainer.
            UcPlanBetweenTwoDate.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;
            UcPlanBetweenTwoHour.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;
            UcPlanFullTime.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;
            UcPlanMonthly.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;
            UcPlanMultiHour.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;
            UcPlanSixHour.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;
            UcPlanWeekly.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;
            UcPlanWeeklyAndDailyHour.TimeZoneGridViewsRefresh += TimeZoneGridViewsRefresh;

            // When either dialog raises its event, PersonFill reloads the person grid and rebuilds
            // its context menu without the user pressing refresh.
            FrmImportPerson.GridViewPersonFill += PersonFill;
            FrmMw305GetPerson.PersonFill += PersonFill;
        }

        /// <summary>
        /// Fills all three tabs in one pass, then wires the tab-change handler. Every list is read
        /// fresh from the services here.
        /// </summary>
        private void UcMw305PersonSetting_Load(object sender, EventArgs e)
        {
            // The single fetched device list is passed to both device grids. Each grid gets "Id"
            // in GridViewInit's name array.
            List<DeviceGetListDetail> devices = _deviceSettingService.GetListDetail();
            grid2Device.GridViewInit<DeviceGetListDetail>(devices, new string[] { "Id" }, true, true, false);
            grid3Device.GridViewInit(devices, new string[] { "Id" }, true, true, false);
            // The renames are guarded by Contains because GridViewInit decides which columns end
            // up in the grid.
            if (grid2Device.Columns.Contains("Name")) grid2Device.Columns["Name"].HeaderText = "Cihaz Adı";
            if (grid2Device.Columns.Contains("MacAddress")) grid2Device.Columns["MacAddress"].HeaderText = "MAC Adresi";
            if (grid3Device.Columns.Contains("Name")) grid3Device.Columns["Name"].HeaderText = "Cihaz Adı";
            if (grid3Device.Columns.Contains("MacAddress")) grid3Device.Columns["MacAddress"].HeaderText = "MAC Adresi";

            // GroupFill fills cmbGroup from the detail DTOs. The ComboboxFill of cmbGroup below
            // then fills it again from GetList, and that second fill is what the person form uses.
            PersonFill();
            GroupFill();
            TimeZoneFill();
            // The lookup combos for the person form. Their SelectedValue is what btn1Add_Click and
            // btn1Edit_Click write into the person.
            ControlToolHelper.ComboboxFill(cmbCompany, _personCompanyService.GetList());
            ControlToolHelper.ComboboxFill(cmbDepartment, _personDepartmentService.GetList());
            ControlToolHelper.ComboboxFill(cmbBlock, _personBlockService.GetList());
            ControlToolHelper.ComboboxFill(cmbGroup, _accessGroupService.GetList());
            // A combo whose list is empty stays unselected. cmbBlock is left unselected because a
            // person's block is optional.
            if (cmbCompany.Items.Count > 0) cmbCompany.SelectedIndex = 0;
            if (cmbDepartment.Items.Count > 0) cmbDepartment.SelectedIndex = 0;
            if (cmbGroup.Items.Count > 0) cmbGroup.SelectedIndex = 0;

            // The cache must be loaded before RefreshGroupSettings first builds its combo column,
            // which can only happen after a group row is clicked.
            _timezones = _timeZoneService.GetList();
            // Each global zone is projected with its No as the Id. The combos' SelectedValue is
            // therefore the zone number, not a database key, and that number is what btn2Add_Click
            // and btn2Edit_Click store in the group's GlobalZoneNo fields.
            List<NameModels> globalZones = _globalZoneService.GetList().Select(x => new NameModels()
            {
                Id = x.No,
                Name = x.Name
            }).ToList();
            ControlToolHelper.ComboboxFill(cmbGlobalZoneNoForAccessCount, globalZones);
            ControlToolHelper.ComboboxFill(cmbGlobalZoneNoForMaxPersonVehicleCount, globalZones);

            // These Ids are the plan numbers stored in Valtelix_TimeZone.Plan. They must match the
            // switch cases in TimeZoneGridViewsRefresh and TimeZoneContainerRefresh, and the Plan
            // checks in cmb3TimeZonePlan_SelectedIndexChanged.
            List<NameModels> timeZonePlans = new List<NameModels>()
            {
                new NameModels()
                {
                    Id =1,
                    Name = "Tam Zamanlı Plan"
                },
                new NameModels()
                {
                    Id =2,
                    Name = "Haftalık Plan"
                },
                new NameModels()
                {
                    Id =3,
                    Name = "Aylık Plan"
                },
                new NameModels()
                {
                    Id =4,
                    Name = "İki Tarih Arası Plan"
                },
                new NameModels()
                {
                    Id =5,
                    Name = "İki Saat Arası Plan"
                },
                new NameModels()
                {
                    Id =6,
                    Name = "Çoklu Saat Plan"
                },
                new NameModels()
                {
                    Id =7,
                    Name = "Altılı Saat Plan"
                },
                new NameModels()
                {
                    Id =8,
                    Name = "Haftalık Plan ve Günlük Saat Sınırı"
                }
            };
            // The plan combo's value selects the editor in both switch statements further down.
            ControlToolHelper.ComboboxFill(cmb3TimeZonePlan, timeZonePlans);
            // No zone is picked yet, so this places a blank editor for whatever plan the combo now
            // holds. A value outside 1 to 8 leaves a plain empty UserControl in the panel.
            TimeZoneContainerRefresh();

            // Hooked only after every list above is filled, so the handler never reads or restores
            // selections on combos that have not been loaded yet.
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
        }

        #region EVENTS
        /// <summary>
        /// A click on any cell of a device row flips that row's chkSelect checkbox, when the grid
        /// has such a column. The click then rebuilds the settings grid for the current group and
        /// device.
        /// </summary>
        private void grid2Device_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column header row reports RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            if (grid2Device.Columns.Contains("chkSelect"))
            {
                DataGridViewCell cellCheckBox = grid2Device.Rows[e.RowIndex].Cells["chkSelect"];
                // A cell that has never been set holds null and counts as unchecked, so the first
                // click checks it.
                bool value = cellCheckBox.Value != null && Convert.ToBoolean(cellCheckBox.Value);
                cellCheckBox.Value = !value;
                // Ending and committing the edit pushes the flipped value into the row at once, so
                // later reads of the checkboxes see it rather than a pending edit.
                grid2Device.EndEdit();
                grid2Device.CommitEdit(DataGridViewDataErrorContexts.Commit);
                grid2Device.Refresh();
            }
            // Runs even when the grid has no chkSelect column. It reads grid2Device.CurrentRow,
            // which by now is the clicked row.
            RefreshGroupSettings();
        }

        /// <summary>
        /// Checkbox edits are otherwise only committed when the cell loses focus. Committing on the
        /// dirty flag makes a ticked box count immediately for the send actions.
        /// </summary>
        private void grid2Device_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (grid2Device.IsCurrentCellDirty)
            {
                grid2Device.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The person tab re-reads its four lookup lists and keeps the current choices. The group
        /// tab re-reads global zones and the zone cache, then rebuilds the settings grid. The time
        /// zone tab needs nothing here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                // The selections are captured before the refill, because refilling a combo
                // replaces its items and can move its selection.
                object? rememberGroup = cmbGroup.SelectedValue;
                object? rememberFirm = cmbCompany.SelectedValue;
                object? rememberDepartment = cmbDepartment.SelectedValue;
                object? rememberBlock = cmbBlock.SelectedValue;
                ControlToolHelper.ComboboxFill(cmbCompany, _personCompanyService.GetList());
                ControlToolHelper.ComboboxFill(cmbDepartment, _personDepartmentService.GetList());
                ControlToolHelper.ComboboxFill(cmbBlock, _personBlockService.GetList());
                ControlToolHelper.ComboboxFill(cmbGroup, _accessGroupService.GetList());

                // A choice that existed before is put back by value. With no previous choice, the
                // first item is selected. cmbBlock only gets its old value back, keeping the
                // optional block empty when it was empty.
                if (rememberGroup != null) cmbGroup.SelectedValue = rememberGroup;
                else if (cmbGroup.Items.Count > 0) cmbGroup.SelectedIndex = 0;
                if (rememberFirm != null) cmbCompany.SelectedValue = rememberFirm;
                else if (cmbCompany.Items.Count > 0) cmbCompany.SelectedIndex = 0;
                if (rememberDepartment != null) cmbDepartment.SelectedValue = rememberDepartment;
                else if (cmbDepartment.Items.Count > 0) cmbDepartment.SelectedIndex = 0;
                if (rememberBlock != null) cmbBlock.SelectedValue = rememberBlock;
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                // Same projection as in Load: the zone number becomes the combo value.
                List<NameModels> globalZones = _globalZoneService.GetList().Select(x => new NameModels()
                {
                    Id = x.No,
                    Name = x.Name
                }).ToList();
                object? rememberGlobalZoneNoForAccessCount = cmbGlobalZoneNoForAccessCount.SelectedValue;
                object? rememberGlobalZoneNoForMaxPersonVehicleCount = cmbGlobalZoneNoForMaxPersonVehicleCount.SelectedValue;
                ControlToolHelper.ComboboxFill(cmbGlobalZoneNoForAccessCount, globalZones);
                ControlToolHelper.ComboboxFill(cmbGlobalZoneNoForMaxPersonVehicleCount, globalZones);
                if (rememberGlobalZoneNoForAccessCount != null) cmbGlobalZoneNoForAccessCount.SelectedValue = rememberGlobalZoneNoForAccessCount;
                if (rememberGlobalZoneNoForMaxPersonVehicleCount != null) cmbGlobalZoneNoForMaxPersonVehicleCount.SelectedValue = rememberGlobalZoneNoForMaxPersonVehicleCount;
                // Reloaded so the settings grid's combo column, rebuilt just below, offers zones
                // created or renamed on the time zone tab.
                _timezones = _timeZoneService.GetList();
                // RefreshGroupSettings also needs a current device row and returns early without
                // one.
                if (grid2Group.CurrentRow != null && grid2Group.CurrentRow.Index >= 0)
                    RefreshGroupSettings();
            }


        }
        #endregion

        #region PERSON
        /// <summary>
        /// Rebinds the person grid and gives it a brand-new context menu each time. The previous
        /// menu is simply replaced as the grid's ContextMenuStrip.
        /// </summary>
        private void PersonFill()
        {
            List<PersonGetListDetailDto> persons = _personService.GetListDetail();
            // The fill uses the detail DTO list, so the grid rows carry the "Id" column that the
            // CellClick handler and GetGridViewSelected read.
            grid1Person.GridViewInit(persons, new string[] { "Id" }, true, true, true);

            ContextMenuStrip? contextMenu = new ContextMenuStrip();
            ToolStripMenuItem? tsiSendSelectedPersonToAll = new ToolStripMenuItem("Seçilen Kullanıcıları, Tüm Cihazlara Gönder");
            ToolStripMenuItem? tsiSendAllPersonToAll = new ToolStripMenuItem("Tüm Kullanıcıları, Tüm Cihazlara Gönder");
            ToolStripMenuItem? tsiDeleteSelectedPerson = new ToolStripMenuItem("Seçilenleri Sil");
            ToolStripMenuItem? tsiDeleteAllPerson = new ToolStripMenuItem("Tümünü Sil");
            ToolStripMenuItem? tsiDeleteSelectedPersonCounterMemory = new ToolStripMenuItem("Seçilenlerin Geçiş Sayaç Hafızasını Sil (Tüm Cihazlar)");
            ToolStripMenuItem? tsiResetSelectedPersonAntipassback = new ToolStripMenuItem("Seçilenlerin Antipassback'ini Sıfırla (Tüm Cihazlar)");

            // The null-forgiving operators have no effect on these freshly constructed items; each
            // Click handler is attached to the new items only.
            tsiSendSelectedPersonToAll!.Click += SendSelectedPersonToAll;
            tsiSendAllPersonToAll!.Click += SendAllPersonToAll;
            tsiDeleteSelectedPerson!.Click += DeleteSelectedPerson;
            tsiDeleteAllPerson!.Click += DeleteAllPerson;
            tsiDeleteSelectedPersonCounterMemory!.Click += DeleteSelectedPersonCounterMemory;
            tsiResetSelectedPersonAntipassback!.Click += ResetSelectedPersonAntipassback;

            contextMenu.Items.Add(tsiSendSelectedPersonToAll!);
            contextMenu.Items.Add(tsiSendAllPersonToAll!);
            contextMenu.Items.Add(tsiDeleteSelectedPerson!);
            contextMenu.Items.Add(tsiDeleteAllPerson!);
            contextMenu.Items.Add(new ToolStripSeparator());
            contextMenu.Items.Add(tsiDeleteSelectedPersonCounterMemory!);
            contextMenu.Items.Add(tsiResetSelectedPersonAntipassback!);
            grid1Person.ContextMenuStrip = contextMenu;
        }

        /// <summary>
        /// Asks twice. The first "No" cancels. The second question only decides the deleteMemory
        /// flag, so answering "No" there still deletes. The service call runs on a worker thread
        /// through Task.Run, and after the await the handler continues on the UI thread, where
        /// PersonFill can touch the grid.
        /// </summary>
        private async void DeleteAllPerson(object? sender, EventArgs e)
        {
            if (MessageBox.Show(@"Silmek istediğinize emin misiniz?", @"Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) !=
                DialogResult.Yes)
            {
                return;
            }
            bool deleteMemory = MessageBox.Show(@"Kullanıcılar cihaz hafızasından silinsin mi?", @"Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) ==
                DialogResult.Yes;

            FrmMainControlEnabled.Invoke(false);
            // The synchronous service method is wrapped in Task.Run so the UI thread stays
            // responsive while devices are contacted.
            IResult result = await Task.Run(() => _personSettingService.DeleteWithDeviceMemory(deleteMemory));
            FrmMainControlEnabled.Invoke(true);
            if (result.Success)
            {
                PersonFill();
                // Passing null for the event args is fine because btn1Refresh_Click ignores both
                // arguments. It clears the form and resets _personId, since the shown person may
                // be gone.
                btn1Refresh_Click(this, null);
                ControlToolHelper.SuccessMessageBox(result.Message);
            }
            else
            {
                ControlToolHelper.ErrorMessageBox(result.Message);
            }
        }

        private async void DeleteSelectedPerson(object? sender, EventArgs e)
        {
            if (MessageBox.Show(@"Silmek istediğinize emin misiniz?", @"Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) !=
                DialogResult.Yes)
            {
                return;
            }
            bool deleteMemory = MessageBox.Show(@"Kullanıcılar cihaz hafızasından silinsin mi?", @"Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) ==
                DialogResult.Yes;

            // Same two-step confirmation and worker-thread call as DeleteAllPerson, but limited by
            // a predicate on person Id.
            FrmMainControlEnabled.Invoke(false);
            // Falls back to the last clicked person when no rows are selected. If no row was ever
            // clicked, the list is [0], and the filter then matches only a person whose Id is 0.
            List<int> selectedPerson = grid1Person.GetGridViewSelected(nameof(Person.Id));
            if (selectedPerson.Count == 0) selectedPerson = new List<int>()
            {
                _personId
            };
            // The lambda captures selectedPerson; the service evaluates it against each person it
            // considers.
            IResult result = await Task.Run(() => _personSettingService.DeleteWithDeviceMemory(deleteMemory, x => selectedPerson.Contains(x.Id)));
            FrmMainControlEnabled.Invoke(true);
            if (result.Success)
            {
                PersonFill();
                btn1Refresh_Click(this, null);
                ControlToolHelper.SuccessMessageBox(result.Message);
            }
            else
            {
                ControlToolHelper.ErrorMessageBox(result.Message);
            }
        }
        /// <summary>
        /// Clears the pass-counter memory of the chosen persons on every device. Unlike the send
        /// and delete actions, this call runs synchronously on the UI thread.
        /// </summary>
        private void DeleteSelectedPersonCounterMemory(object? sender, EventArgs e)
        {
            FrmMainControlEnabled.Invoke(false);
            List<int> selectedPerson = grid1Person.GetGridViewSelected(nameof(Person.Id));
            if (selectedPerson.Count == 0) selectedPerson = new List<int>()
            {
                _personId
            };
            // Uses every stored device id, not the devices ticked in grid2Device. For example,
            // three stored devices with ids 1, 2 and 5 and selected persons 7 and 9 send lists [7,
            // 9] and [1, 2, 5].
            List<int> selectedDevice = _deviceSettingService.GetList().Select(x => x.Id).ToList();
            IResult result = _personSettingService.DeleteSelectedUsersPassCounterMemoryToSelectedDevice
                (new Valtelix_DevicePersonSelectedIdDto()
                {
                    PersonSelectedPersonIdList = selectedPerson,
                    DeviceSelectedDeviceIdList = selectedDevice
                });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }
        /// <summary>
        /// Same selection rule and all-devices list as DeleteSelectedPersonCounterMemory; only the
        /// service call differs.
        /// </summary>
        private void ResetSelectedPersonAntipassback(object? sender, EventArgs e)
        {
            FrmMainControlEnabled.Invoke(false);
            List<int> selectedPerson = grid1Person.GetGridViewSelected(nameof(Person.Id));
            if (selectedPerson.Count == 0) selectedPerson = new List<int>()
            {
                _personId
            };
            List<int> selectedDevice = _deviceSettingService.GetList().Select(x => x.Id).ToList();
            IResult result = _personSettingService.SelectedUsersAntipassbackResetToSelectedDevice
                (new Valtelix_DevicePersonSelectedIdDto()
                {
                    PersonSelectedPersonIdList = selectedPerson,
                    DeviceSelectedDeviceIdList = selectedDevice
                });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }

        /// <summary>
        /// Needs no id lists: the service method itself covers every person and every device.
        /// </summary>
        private async void SendAllPersonToAll(object? sender, EventArgs e)
        {
            FrmMainControlEnabled.Invoke(false);
            IResult result = await _personSettingService.SendAllUsersToAllDeviceAsync();
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }

        /// <summary>
        /// Persons come from the grid selection, or from the last clicked person when nothing is
        /// selected. Devices are always every stored device.
        /// </summary>
        private async void SendSelectedPersonToAll(object? sender, EventArgs e)
        {
            FrmMainControlEnabled.Invoke(false);
            List<int> selectedPerson = grid1Person.GetGridViewSelected(nameof(Person.Id));
            if (selectedPerson.Count == 0) selectedPerson = new List<int>()
            {
                _personId
            };

            List<int> selectedDevice = _deviceSettingService.GetList().Select(x => x.Id).ToList();
            IResult result = await _personSettingService.SendSelectedUsersToAllDeviceAsync(new Valtelix_DevicePersonSelectedIdDto()
            {
                PersonSelectedPersonIdList = selectedPerson,
                DeviceSelectedDeviceIdList = selectedDevice
            });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }

        /// <summary>
        /// Builds a new person from the form. PersonTypeID and ImageUrl get fixed values because
        /// the form has no fields for them. The access group rides inside a new person-setting
        /// object attached to the person. An empty block combo gives a null PersonBlockID.
        /// </summary>
        private void btn1Add_Click(object sender, EventArgs e)
        {
            Person entity = new Person()
            {
                PersonTypeID = 1,
                ImageUrl = "no-image.jpg",
                FirstName = txtName.Text,
                LastName = txtSurname.Text,
                IdentityNumber = txtIdentity.Text,
                PersonCompanyID = cmbCompany.SelectedValue.ToInt(),
                PersonBlockID = cmbBlock.SelectedValue == null ? null : cmbBlock.SelectedValue.ToInt(),
                PersonDepartmentID = cmbDepartment.SelectedValue.ToInt(),
                Email = txtEmail.Text,
                MobilePhoneNumber = txtPhone.Text,
                ApartmentNumber = txtApartment.Text,
                TagId = txtTagId.Text,
                Plate = txtPlate.Text,
                Valtelix_PersonSetting = new Valtelix_PersonSetting()
                {
                    AccessGroupId = cmbGroup.SelectedValue.ToInt()
                },
            };
            // On success the grid is refilled and the form cleared. On failure the entered text
            // stays so the user can correct it.
            IDataResult<Person> result = _personService.Add(entity);
            if (result.Success)
            {
                PersonFill();
                btn1Refresh_Click(this, null);
            }
            else
                ControlToolHelper.ErrorMessageBox(result.Message);
        }

        /// <summary>
        /// Works only after a person row has been clicked (_personId not 0). The stored person is
        /// loaded to carry over Id, type, image and its setting object, none of which the form
        /// shows.
        /// </summary>
        private void btn1Edit_Click(object sender, EventArgs e)
        {
            if (_personId == 0) return;
            Person person = _personService.Get(x => x.Id == _personId);
            Person entity = new Person()
            {
                Id = person.Id,
                PersonTypeID = person.PersonTypeID,
                ImageUrl = person.ImageUrl,
                FirstName = txtName.Text,
                LastName = txtSurname.Text,
                IdentityNumber = txtIdentity.Text,
                PersonCompanyID = cmbCompany.SelectedValue.ToInt(),
                PersonBlockID = cmbBlock.SelectedValue == null ? null : cmbBlock.SelectedValue.ToInt(),
                PersonDepartmentID = cmbDepartment.SelectedValue.ToInt(),
                Email = txtEmail.Text,
                MobilePhoneNumber = txtPhone.Text,
                ApartmentNumber = txtApartment.Text,
                TagId = txtTagId.Text,
                Plate = txtPlate.Text,
                Valtelix_PersonSetting = person.Valtelix_PersonSetting
            };
            // This sets the group on the setting object loaded with the person. That is the same
            // reference assigned to entity.Valtelix_PersonSetting just above, so the new group id
            // goes out with the update.
            person.Valtelix_PersonSetting.AccessGroupId = cmbGroup.SelectedValue.ToInt();
            // The entity holds the form's values plus the reloaded setting object carrying the new
            // group id.
            IResult result = _personService.Update(entity);
            if (result.Success)
            {
                PersonFill();
                btn1Refresh_Click(this, null);
            }
            else
                ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
        }

        /// <summary>
        /// Puts the person tab back into "new entry" mode. With _personId reset to 0,
        /// btn1Edit_Click returns at once and the context-menu actions fall back to [0].
        /// </summary>
        private void btn1Refresh_Click(object sender, EventArgs e)
        {
            _personId = 0;
            ControlToolHelper.CrudButtonEditState(false, btn1Add, btn1Edit);
            // Clears every input inside tableLayoutPanel3. The three required combos are then put
            // back on their first item, while cmbBlock stays as ClearControls leaves it.
            ControlToolHelper.ClearControls(tableLayoutPanel3);
            cmbCompany.SelectedIndex = 0;
            cmbDepartment.SelectedIndex = 0;
            cmbGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Id of the person last loaded into the form; 0 means none. Set by grid1Person_CellClick
        /// and reset by btn1Refresh_Click. It is read by btn1Edit_Click and used as the fallback
        /// selection by the person context-menu actions.
        /// </summary>
        int _personId = 0;
        private void grid1Person_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Read from the row's "Id" cell. A row whose Id converts to 0 leaves the form
            // untouched.
            _personId = grid1Person.Rows[e.RowIndex].Cells["Id"].Value.ToInt();
            if (_personId == 0) return;
            // The full entity is reloaded rather than read from the row, because the group lives
            // in the person's setting object and not in the grid's DTO.
            Person person = _personService.Get(x => x.Id == _personId);
            // Switches the buttons to edit mode; btn1Refresh_Click switches them back with false.
            ControlToolHelper.CrudButtonEditState(true, btn1Add, btn1Edit);
            txtIdentity.Text = person.IdentityNumber;
            txtName.Text = person.FirstName;
            txtSurname.Text = person.LastName;
            cmbCompany.SelectedValue = person.PersonCompanyID;
            cmbDepartment.SelectedValue = person.PersonDepartmentID;
            cmbBlock.SelectedValue = person.PersonBlockID.ToInt();
            txtPhone.Text = person.MobilePhoneNumber;
            txtEmail.Text = person.Email;
            txtApartment.Text = person.ApartmentNumber;
            cmbGroup.SelectedValue = person.Valtelix_PersonSetting.AccessGroupId;
            txtTagId.Text = person.TagId;
            txtPlate.Text = person.Plate;
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            // Exports what grid1Person currently shows, with the given sheet title.
            grid1Person.ExportExcel("Kullanıcı Listesi");
        }

        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            // Modal. If the import form raises GridViewPersonFill, the constructor's subscription
            // refills the person grid.
            new FrmImportPerson().ShowDialog();
        }
        private void btnGetUser_Click(object sender, EventArgs e)
        {
            new FrmMw305GetPerson().ShowDialog();
        }

        #endregion

        #region GROUP
        /// <summary>
        /// The settings grid is unbound first, so it never keeps showing settings of a group that
        /// was just changed or deleted. It stays empty until a group and a device are chosen again.
        /// </summary>
        private void GroupFill()
        {
            grid2GroupSetting.DataSource = null;
            List<Valtelix_AccessGroupGetListDetailDto> groups = _accessGroupService.GetListDetail();
            grid2Group.GridViewInit(groups, new string[] { "Id" }, true, true, true);
            // Keeps the person tab's group combo in step with the group list after an add, edit or
            // delete here.
            ControlToolHelper.ComboboxFill(cmbGroup, groups); /*Person Group Combobox Fill*/

            ContextMenuStrip? contextMenu = new ContextMenuStrip();
            ToolStripMenuItem? tsiSendGroupSelectedToAll = new ToolStripMenuItem("Seçili Grupları, Tüm Cihazlara Gönder");
            ToolStripMenuItem? tsiSendGroupAllToAll = new ToolStripMenuItem("Tüm Grupları, Tüm Cihazlara Gönder");
            ToolStripMenuItem? tsiSendGroupAllToSelected = new ToolStripMenuItem("Tüm Grupları, Seçili Cihazlara Gönder");
            ToolStripMenuItem? tsiSendGroupSelectedToSelected = new ToolStripMenuItem("Seçili Grupları, Seçili Cihazlara Gönder");
            ToolStripMenuItem? tsiResetAllGroupsVehicleCount = new ToolStripMenuItem("Tüm Grupların İçerideki Araç Sayısını Sıfırla");

            tsiSendGroupSelectedToAll!.Click += SendGroupSelectedToAll;
            tsiSendGroupAllToAll!.Click += SendGroupAllToAll;
            tsiSendGroupAllToSelected!.Click += SendGroupAllToSelected;
            tsiSendGroupSelectedToSelected!.Click += SendGroupSelectedToSelected;
            tsiResetAllGroupsVehicleCount!.Click += ResetAllGroupsVehicleCount;

            contextMenu.Items.Add(tsiSendGroupSelectedToAll!);
            contextMenu.Items.Add(tsiSendGroupAllToAll!);
            contextMenu.Items.Add(tsiSendGroupAllToSelected!);
            contextMenu.Items.Add(tsiSendGroupSelectedToSelected!);

            contextMenu.Items.Add(new ToolStripSeparator());
            contextMenu.Items.Add(tsiResetAllGroupsVehicleCount!);


            grid2Group.ContextMenuStrip = contextMenu;
        }

        /// <summary>
        /// The DTO is sent with no group or device ids set, so which groups and devices get reset
        /// is decided by the service.
        /// </summary>
        private void ResetAllGroupsVehicleCount(object? sender, EventArgs e)
        {
            if (MessageBox.Show(@"Tüm grupların içerideki araç/kişi sayılarını sıfırlamak istediğinize emin misiniz?", @"Sıfırla", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                DialogResult.Yes)
            {
                return;
            }
            FrmMainControlEnabled.Invoke(false);
            IResult result = _accessGroupService.DeleteTheNumberOfPersonsVehiclesInsideForTheAllAccessGroup(new Valtelix_AccessGroupSelectedIdDto());
            FrmMainControlEnabled.Invoke(true);
            if (result.Success)
            {
                ControlToolHelper.SuccessMessageBox(result.Message);
            }
            else
            {
                ControlToolHelper.ErrorMessageBox(result.Message);
            }
        }

        /// <summary>
        /// Sends every stored group to every stored device. Both id lists are read fresh from the
        /// services.
        /// </summary>
        private async void SendGroupAllToAll(object? sender, EventArgs e)
        {
            List<int> selectedDevice = _deviceSettingService.GetList().Select(x => x.Id).ToList();
            FrmMainControlEnabled.Invoke(false);
            IResult result = await _accessGroupService.SendAccessGroupsAsync(new Valtelix_AccessGroupSelectedIdDto()
            {
                SelectedAccessGroupIdList = _accessGroupService.GetList().Select(x => x.Id).ToList(),
                SelectedDeviceIdList = selectedDevice
            });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }
        /// <summary>
        /// Sends every group, but only to the devices ticked in grid2Device. With none ticked, it
        /// shows an error and sends nothing.
        /// </summary>
        private async void SendGroupAllToSelected(object? sender, EventArgs e)
        {
            List<int> selectedDevice = grid2Device.GetGridViewSelected(nameof(Valtelix_DeviceSetting.Id));
            if (selectedDevice.Count == 0)
            {
                ControlToolHelper.ErrorMessageBox("Lütfen en az bir cihaz seçiniz!");
                return;
            }
            FrmMainControlEnabled.Invoke(false);
            IResult result = await _accessGroupService.SendAccessGroupsAsync(new Valtelix_AccessGroupSelectedIdDto()
            {
                SelectedAccessGroupIdList = _accessGroupService.GetList().Select(x => x.Id).ToList(),
                SelectedDeviceIdList = selectedDevice
            });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }
        /// <summary>
        /// Sends the ticked groups to every stored device. With no group ticked, it returns
        /// silently without disabling the main form.
        /// </summary>
        private async void SendGroupSelectedToAll(object? sender, EventArgs e)
        {
            List<int> selectedGroups = grid2Group.GetGridViewSelected(nameof(Valtelix_AccessGroup.Id));
            if (selectedGroups.Count == 0)
            {
                return;
            }
            List<int> selectedDevice = _deviceSettingService.GetList().Select(x => x.Id).ToList();
            FrmMainControlEnabled.Invoke(false);
            IResult result = await _accessGroupService.SendAccessGroupsAsync(new Valtelix_AccessGroupSelectedIdDto()
            {
                SelectedAccessGroupIdList = selectedGroups,
                SelectedDeviceIdList = selectedDevice
            });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }
        /// <summary>
        /// Both lists come from the grid selections. A group selection is required, but the device
        /// list is passed even when empty.
        /// </summary>
        private async void SendGroupSelectedToSelected(object? sender, EventArgs e)
        {
            List<int> selectedGroups = grid2Group.GetGridViewSelected(nameof(Valtelix_AccessGroup.Id));
            if (selectedGroups.Count == 0)
            {
                return;
            }
            FrmMainControlEnabled.Invoke(false);
            IResult result = await _accessGroupService.SendAccessGroupsAsync(new Valtelix_AccessGroupSelectedIdDto()
            {
                SelectedAccessGroupIdList = selectedGroups,
                SelectedDeviceIdList = grid2Device.GetGridViewSelected(nameof(Valtelix_DeviceSetting.Id))
            });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }


        /// <summary>
        /// Shows the access-group settings for the current group on the current device. When the
        /// group has no settings at all, they are created first with AddRange and read back. The
        /// rows are then narrowed to the device, and an editable time zone combo column is added.
        /// </summary>
        private void RefreshGroupSettings()
        {
            if (grid2Group.CurrentRow == null || grid2Group.CurrentRow.Index < 0)
                return;
            if (grid2Device.CurrentRow == null || grid2Device.CurrentRow.Index < 0)
                return;
            int groupId = grid2Group.Rows[grid2Group.CurrentRow.Index].Cells["Id"].Value.ToInt();
            int deviceId = grid2Device.Rows[grid2Device.CurrentRow.Index].Cells["Id"].Value.ToInt();
            // An Id that converts to 0 in either grid means there is no record to show.
            if (groupId == 0 || deviceId == 0) return;


            // Settings are fetched for the whole group across all devices; the device filter comes
            // after.
            List<Valtelix_AccessGroupSettingGetListDetailDto>? accessGroupSettings = _accessGroupSettingService.GetListDetail(new List<int>() { groupId });
            if (accessGroupSettings == null || accessGroupSettings.Count == 0)
            {
                // A group gets its settings rows the first time it is viewed here; btn2Add_Click
                // creates the group without them. If the reread still finds none, the grid ends up
                // empty.
                _accessGroupSettingService.AddRange(new List<int>() { groupId });
                accessGroupSettings = _accessGroupSettingService.GetListDetail(new List<int>() { groupId });
            }
            // Example: group 4 has settings on devices 1, 2 and 3. With device 2 current, only
            // device 2's rows stay. That filtered list is the DataSource that btn2Edit_Click later
            // casts back.
            accessGroupSettings = accessGroupSettings.Where(x => x.DeviceSettingID == deviceId).ToList();
            // Columns are cleared as well as the DataSource because the combo column added below
            // is not created by GridViewInit. Without the clear, each rebuild would add one more
            // combo column.
            grid2GroupSetting.DataSource = null;
            grid2GroupSetting.Columns.Clear();
            grid2GroupSetting.GridViewInit(accessGroupSettings, new string[]
            {
                "Id",
                nameof(Valtelix_AccessGroupSettingGetListDetailDto.DeviceSettingID),
                nameof(Valtelix_AccessGroupSettingGetListDetailDto.AccessGroupID),
                nameof(Valtelix_AccessGroupSettingGetListDetailDto.ReaderID),
                nameof(Valtelix_AccessGroupSettingGetListDetailDto.TimeZoneName),
                nameof(Valtelix_AccessGroupSettingGetListDetailDto.TimeZoneID),
            }, true, true, false);
            if (grid2GroupSetting.Columns.Contains(nameof(Valtelix_AccessGroupSettingGetListDetailDto.ReaderActive))) grid2GroupSetting.Columns[nameof(Valtelix_AccessGroupSettingGetListDetailDto.ReaderActive)].HeaderText = "Okuyucu Aktif";
            if (grid2GroupSetting.Columns.Contains(nameof(Valtelix_AccessGroupSettingGetListDetailDto.ReaderName))) grid2GroupSetting.Columns[nameof(Valtelix_AccessGroupSettingGetListDetailDto.ReaderName)].HeaderText = "Okuyucu Adı";
            if (grid2GroupSetting.Columns.Contains(nameof(Valtelix_AccessGroupSettingGetListDetailDto.AccessGroupName))) grid2GroupSetting.Columns[nameof(Valtelix_AccessGroupSettingGetListDetailDto.AccessGroupName)].HeaderText = "Geçiş Grubu Adı";
            if (grid2GroupSetting.Columns.Contains(nameof(Valtelix_AccessGroupSettingGetListDetailDto.DeviceName))) grid2GroupSetting.Columns[nameof(Valtelix_AccessGroupSettingGetListDetailDto.DeviceName)].HeaderText = "Cihaz Adı";

            // Leaves ReaderActive and the zone combo editable. Edits land in the bound DTOs and
            // are saved only by btn2Edit_Click.
            grid2GroupSetting.ReadOnly = false;
            // The combo lists the cached zones by Name and stores the chosen zone's Id in the
            // DTO's TimeZoneID through DataPropertyName.
            DataGridViewComboBoxColumn timeZones = new DataGridViewComboBoxColumn();
            timeZones.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            timeZones.DataSource = _timezones;
            timeZones.ValueMember = "Id";
            timeZones.DisplayMember = "Name";
            timeZones.HeaderText = "Zaman Bölgesi";
            timeZones.DataPropertyName = "TimeZoneID";
            timeZones.Name = "TimeZoneID";
            grid2GroupSetting.Columns.Add(timeZones);
        }

        /// <summary>
        /// Shows the zone's name in the time zone combo column: Mono paints a combo cell's value
        /// (the zone Id), not its display member.
        /// </summary>
        private void grid2GroupSetting_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Acts only on data cells of combo columns that hold a value; everything else keeps
            // the default formatting.
            if (e.RowIndex < 0 || e.Value == null || !(grid2GroupSetting.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)) return;
            // Example: a cell value of 5 shows the name of the cached zone with Id 5. If no cached
            // zone has that Id, the 5 itself is shown.
            e.Value = _timezones.FirstOrDefault(x => x.Id == e.Value.ToInt())?.Name ?? e.Value;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Mono commits a combo cell by converting its shown text (the zone's name) to the int
        /// column, which fails and lands here: the zone picked in the editing combo is stored and
        /// the edit is closed, so the grid does not stay stuck in that cell.
        /// </summary>
        private void grid2GroupSetting_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Acts only while a combo editor is open with a selection. Any other data error
            // returns here untouched.
            if (!(grid2GroupSetting.EditingControl is ComboBox comboBox) || comboBox.SelectedValue == null) return;
            // Writes the zone Id straight into the cell, which goes to the bound DTO's TimeZoneID.
            grid2GroupSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = comboBox.SelectedValue;
            // Cancelling drops the failed text conversion while keeping the value written just
            // above.
            grid2GroupSetting.CancelEdit();
        }

        /// <summary>
        /// Mono opens the editing combo on the zone picked last, not on the cell's own zone.
        /// </summary>
        private void grid2GroupSetting_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The cell's value is the zone Id, matching the combo's ValueMember.
            if (e.Control is ComboBox comboBox) comboBox.SelectedValue = grid2GroupSetting.CurrentCell.Value;
        }


        /// <summary>
        /// Loads the clicked group into the form, switches the buttons to edit mode and rebuilds
        /// the settings grid for it.
        /// </summary>
        private void grid2Group_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            int id = grid2Group.Rows[e.RowIndex].Cells["Id"].Value.ToInt();
            if (id == 0) return;
            // The shown count belonged to the previously selected group or device, so it is
            // cleared until it is read again.
            txtCurrentInsideCount.Clear();
            ControlToolHelper.CrudButtonEditState(true, btn2Add, btn2Edit, btn2Delete);
            Valtelix_AccessGroup accessGroup = _accessGroupService.Get(x => x.Id == id);
            txt2Name.Text = accessGroup.Name;
            // The combo value is a global zone number (see the projection in Load), so the stored
            // number is selected directly.
            cmbGlobalZoneNoForAccessCount.SelectedValue = accessGroup.GlobalZoneNoForAccessCount;
            chkAntipassbackForAccessGroup.Checked = accessGroup.AntipassbackForAccessGroup;
            chkLocalCapacityControlForAccessGroup.Checked = accessGroup.LocalCapacityControlForAccessGroup;
            chkMaxPersonCountDeleteNight.Checked = accessGroup.MaxPersonCountDeleteNight;
            chkRepetitiveAccessBlocking.Checked = accessGroup.RepetitiveAccessBlocking;
            txtAccessCount.Text = accessGroup.AccessCount.ToString();

            txtMaxNumberOfPeopleInsideForAccessGroup.Text = accessGroup.MaxNumberOfPeopleInsideForAccessGroup.ToString();
            cmbGlobalZoneNoForMaxPersonVehicleCount.SelectedValue = accessGroup.GlobalZoneNoForMaxPersonVehicleCount;
            RefreshGroupSettings();
        }
        /// <summary>
        /// Creates a group from the form alone. Its No is not set here, and its per-device settings
        /// are created later by RefreshGroupSettings the first time the group is viewed.
        /// </summary>
        private void btn2Add_Click(object sender, EventArgs e)
        {
            Valtelix_AccessGroup entity = new Valtelix_AccessGroup()
            {
                Name = txt2Name.Text,
                GlobalZoneNoForAccessCount = cmbGlobalZoneNoForAccessCount.SelectedValue.ToInt(),
                AntipassbackForAccessGroup = chkAntipassbackForAccessGroup.Checked,
                LocalCapacityControlForAccessGroup = chkLocalCapacityControlForAccessGroup.Checked,
                MaxPersonCountDeleteNight = chkMaxPersonCountDeleteNight.Checked,
                RepetitiveAccessBlocking = chkRepetitiveAccessBlocking.Checked,
                AccessCount = txtAccessCount.Text.ToInt(),
                GlobalZoneNoForMaxPersonVehicleCount = cmbGlobalZoneNoForMaxPersonVehicleCount.SelectedValue.ToInt(),
                MaxNumberOfPeopleInsideForAccessGroup = txtMaxNumberOfPeopleInsideForAccessGroup.Text.ToInt()
            };
            IDataResult<Valtelix_AccessGroup> result = _accessGroupService.Add(entity);
            if (result.Success)
            {
                GroupFill();
                ControlToolHelper.CrudButtonEditState(false, btn2Add, btn2Edit, btn2Delete);
                ControlToolHelper.ClearControls(tableLayoutPanel7);
            }
            else ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
        }
        /// <summary>
        /// Saves the form's values onto the group in grid2Group's current row. It also saves reader
        /// and zone edits from the settings grid into the matching stored settings.
        /// </summary>
        private void btn2Edit_Click(object sender, EventArgs e)
        {
            // The id comes from the grid's current row, which is the row clicked to fill the form.
            int id = grid2Group.CurrentRow.Cells["Id"].Value.ToInt();
            if (id == 0) return;
            // Ends any open cell edit so a zone or checkbox still being edited reaches its DTO
            // before the list is read.
            grid2GroupSetting.EndEdit();
            // The settings grid holds the list bound by RefreshGroupSettings. After GroupFill
            // clears it, DataSource stays null until a group and a device are chosen again, and
            // every setting keeps its stored values.
            List<Valtelix_AccessGroupSettingGetListDetailDto> settings = (List<Valtelix_AccessGroupSettingGetListDetailDto>)grid2GroupSetting.DataSource;
            // The stored group is reloaded to keep its No and its full settings collection, which
            // the form does not carry.
            Valtelix_AccessGroup rememberEntity = _accessGroupService.Get(x => x.Id == id);

            Valtelix_AccessGroup entity = new Valtelix_AccessGroup()
            {
                Id = rememberEntity.Id,
                No = rememberEntity.No,
                Name = txt2Name.Text,
                GlobalZoneNoForAccessCount = (cmbGlobalZoneNoForAccessCount.SelectedValue).ToInt(),
                AntipassbackForAccessGroup = chkAntipassbackForAccessGroup.Checked,
                LocalCapacityControlForAccessGroup = chkLocalCapacityControlForAccessGroup.Checked,
                MaxPersonCountDeleteNight = chkMaxPersonCountDeleteNight.Checked,
                RepetitiveAccessBlocking = chkRepetitiveAccessBlocking.Checked,
                AccessCount = txtAccessCount.Text.ToInt(),
                GlobalZoneNoForMaxPersonVehicleCount = cmbGlobalZoneNoForMaxPersonVehicleCount.SelectedValue.ToInt(),
                MaxNumberOfPeopleInsideForAccessGroup = txtMaxNumberOfPeopleInsideForAccessGroup.Text.ToInt()
            };
            // Settings are matched by Id. Example: the group has settings 10 and 11 on device 1,
            // and 12 and 13 on device 2, and the grid shows device 2. Only 12 and 13 take the
            // grid's ReaderActive and TimeZoneID; 10 and 11 keep their stored values.
            foreach (Valtelix_AccessGroupSetting item in rememberEntity.Valtelix_AccessGroupSettings)
            {
                Valtelix_AccessGroupSettingGetListDetailDto? setting = settings?.FirstOrDefault(x => x.Id == item.Id);
                if (setting != null)
                {
                    item.ReaderActive = setting.ReaderActive;
                    item.TimeZoneID = setting.TimeZoneID;
                }
            }
            // The whole stored collection is sent, so settings for devices not shown are kept as
            // they were.
            entity.Valtelix_AccessGroupSettings = rememberEntity.Valtelix_AccessGroupSettings;
            IDataResult<Valtelix_AccessGroup> result = _accessGroupService.Update(entity);
            if (result.Success)
            {
                GroupFill();
                ControlToolHelper.CrudButtonEditState(false, btn2Add, btn2Edit, btn2Delete);
                ControlToolHelper.ClearControls(tableLayoutPanel7);
            }
            else ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
        }

        /// <summary>
        /// Deletes the group in the current row after a confirmation, then resets the group tab the
        /// same way a successful add or edit does.
        /// </summary>
        private void btn2Delete_Click(object sender, EventArgs e)
        {
            int id = grid2Group.CurrentRow.Cells["Id"].Value.ToInt();
            if (id == 0) return;
            if (MessageBox.Show(@"Silmek istediğinize emin misiniz?", @"Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) !=
                DialogResult.Yes)
            {
                return;
            }
            _accessGroupService.Delete(id);
            GroupFill();
            ControlToolHelper.CrudButtonEditState(false, btn2Add, btn2Edit, btn2Delete);
            ControlToolHelper.ClearControls(tableLayoutPanel7);
        }

        /// <summary>
        /// Only reloads and clears; nothing is saved.
        /// </summary>
        private void btn2Refresh_Click(object sender, EventArgs e)
        {
            GroupFill();
            ControlToolHelper.CrudButtonEditState(false, btn2Add, btn2Edit, btn2Delete);
            ControlToolHelper.ClearControls(tableLayoutPanel7);
        }

        #region Read/Reset Counter
        /// <summary>
        /// Reads from the device how many persons or vehicles are inside for the current group on
        /// the current device, and shows the count.
        /// </summary>
        private void btnReadCounter_Click(object sender, EventArgs e)
        {
            if (grid2Group.CurrentRow == null || grid2Group.CurrentRow.Index < 0)
                return;
            if (grid2Device.CurrentRow == null || grid2Device.CurrentRow.Index < 0)
                return;
            int groupId = grid2Group.Rows[grid2Group.CurrentRow.Index].Cells["Id"].Value.ToInt();
            int deviceId = grid2Device.Rows[grid2Device.CurrentRow.Index].Cells["Id"].Value.ToInt();
            // Ids that convert to 0 mean no usable row, so the device is not contacted.
            if (groupId == 0 || deviceId == 0) return;

            FrmMainControlEnabled.Invoke(false);
            IDataResult<Ralsalor.Valtelix.Services.Responses.NumberOfPersonOrCarsResponse> response =
                _accessGroupService.ReadTheNumberOfPersonsVehiclesInsideForTheAccessGroup(new Valtelix_AccessGroupSelectedIdDto()
                {
                    SelectedAccessGroupId = groupId,
                    SelectedDeviceId = deviceId
                });
            FrmMainControlEnabled.Invoke(true);
            if (response.Success)
                txtCurrentInsideCount.Text = response.Data.NumberOfPersonsVehiclesInside.ToString();
            else
                ControlToolHelper.ErrorMessageBox(response.Message);
        }

        /// <summary>
        /// Resets the inside counter for the current group on the current device. The rows are
        /// checked before the confirmation; their ids are read after it.
        /// </summary>
        private void btnResetCounter_Click(object sender, EventArgs e)
        {
            if (grid2Group.CurrentRow == null || grid2Group.CurrentRow.Index < 0)
                return;
            if (grid2Device.CurrentRow == null || grid2Device.CurrentRow.Index < 0)
                return;
            if (MessageBox.Show(@"Cihazdaki kişi/araç sayacını sıfırlamak istediğinize emin misiniz?", @"Dikkat!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) !=
                DialogResult.Yes)
            {
                return;
            }
            int groupId = grid2Group.Rows[grid2Group.CurrentRow.Index].Cells["Id"].Value.ToInt();
            int deviceId = grid2Device.Rows[grid2Device.CurrentRow.Index].Cells["Id"].Value.ToInt();
            if (groupId == 0 || deviceId == 0) return;

            FrmMainControlEnabled.Invoke(false);
            IResult result =
                _accessGroupService.DeleteTheNumberOfPersonsVehiclesInsideForTheAccessGroup(new Valtelix_AccessGroupSelectedIdDto()
                {
                    SelectedAccessGroupId = groupId,
                    SelectedDeviceId = deviceId
                });
            FrmMainControlEnabled.Invoke(true);
            if (result.Success)
            {
                // Shows 0 directly after a successful reset instead of reading the device again.
                txtCurrentInsideCount.Text = "0";
                ControlToolHelper.SuccessMessageBox(result.Message);
            }
            else
                ControlToolHelper.ErrorMessageBox(result.Message);
        }
        #endregion
        #endregion

        #region TIMEZONE
        /// <summary>
        /// Rebinds the time zone grid and gives it a new two-item context menu, replacing the
        /// previous one.
        /// </summary>
        private void TimeZoneFill()
        {
            List<Valtelix_TimeZoneGetListDetailDto> timeZones = _timeZoneService.GetListDetail();
            grid3TimeZone.GridViewInit(timeZones, new string[] { "Id" }, true, true, true);

            ContextMenuStrip? contextMenu = new ContextMenuStrip();
            ToolStripMenuItem? tsiSendSelectedTimeZoneToAll = new ToolStripMenuItem("Seçilenleri, Tüm Cihazlara Gönder");
            ToolStripMenuItem? tsiSendAllTimeZoneToAll = new ToolStripMenuItem("Tümünü, Tüm Cihazlara Gönder");
            tsiSendSelectedTimeZoneToAll!.Click += SendSelectedTimeZoneToAll;
            tsiSendAllTimeZoneToAll!.Click += SendAllTimeZoneToAll;

            contextMenu.Items.Add(tsiSendSelectedTimeZoneToAll!);
            contextMenu.Items.Add(tsiSendAllTimeZoneToAll!);

            grid3TimeZone.ContextMenuStrip = contextMenu;

        }

        /// <summary>
        /// Sends every stored zone id. No device list is passed, so the service picks the target
        /// devices.
        /// </summary>
        private async void SendAllTimeZoneToAll(object? sender, EventArgs e)
        {
            FrmMainControlEnabled.Invoke(false);
            IResult result = await _timeZoneService.SendTimeZonesAsync(_timeZoneService.GetList().Select(x => x.Id).ToList());
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }

        /// <summary>
        /// Sends only the ticked zones; an empty selection is passed on as it is.
        /// </summary>
        private async void SendSelectedTimeZoneToAll(object? sender, EventArgs e)
        {
            FrmMainControlEnabled.Invoke(false);
            IResult result = await _timeZoneService.SendTimeZonesAsync(grid3TimeZone.GetGridViewSelected("Id"));
            FrmMainControlEnabled.Invoke(true);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message);
        }
        /// <summary>
        /// Runs after a plan editor saves, after a delete and on refresh. It reloads the grid and
        /// puts a blank editor for the combo's current plan in the panel, so no zone stays loaded.
        /// </summary>
        private void TimeZoneGridViewsRefresh()
        {
            TimeZoneFill();
            panelContainer.Controls.Clear();
            // Stays a plain empty UserControl when the combo's value is outside 1 to 8.
            UserControl container = new UserControl();
            switch (cmb3TimeZonePlan.SelectedValue.ToInt())
            {
                case 1:
                    container = new UcPlanFullTime();
                    break;
                case 2:
                    container = new UcPlanWeekly();
                    break;
                case 3:
                    container = new UcPlanMonthly();
                    break;
                case 4:
                    container = new UcPlanBetweenTwoDate();
                    break;
                case 5:
                    container = new UcPlanBetweenTwoHour();
                    break;
                case 6:
                    container = new UcPlanMultiHour();
                    break;
                case 7:
                    container = new UcPlanSixHour();
                    break;
                case 8:
                    container = new UcPlanWeeklyAndDailyHour();
                    break;
            }
            container.Dock = DockStyle.Fill;
            panelContainer.Controls.Add(container);
        }

        /// <summary>
        /// When a zone row is current, the zone is reloaded and its Plan is set to the new choice
        /// in memory only; nothing is saved here. An empty detail object is created for the new
        /// plan if the zone lacks one, so the editor has something to load. Example: a zone on plan
        /// 1 switched to 3 gets a monthly plan with an empty day set.
        /// </summary>
        private void cmb3TimeZonePlan_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (grid3TimeZone.CurrentRow != null && grid3TimeZone.CurrentRow.Index >= 0)
            {
                int id = grid3TimeZone.CurrentRow.Cells["Id"].Value.ToInt();
                if (id != 0)
                {
                    Valtelix_TimeZone timeZone = _timeZoneService.Get(x => x.Id == id);
                    if (timeZone != null)
                    {
                        timeZone.Plan = cmb3TimeZonePlan.SelectedValue.ToInt();

                        if (timeZone.Plan == 2 && timeZone.Valtelix_PlanWeekly == null)
                            timeZone.Valtelix_PlanWeekly = new Valtelix_PlanWeekly()
                            {
                                Valtelix_PlanWeeklyDayOfWeeks = new HashSet<Valtelix_PlanWeeklyDayOfWeek>()
                            };
                        if (timeZone.Plan == 3 && timeZone.Valtelix_PlanMonthly == null)
                            timeZone.Valtelix_PlanMonthly = new Valtelix_PlanMonthly()
                            {
                                Valtelix_PlanMonthlyDayOfMonths = new HashSet<Valtelix_PlanMonthlyDayOfMonth>()
                            };
                        // A new two-date plan starts with both dates set to the current moment.
                        if (timeZone.Plan == 4 && timeZone.Valtelix_PlanTwoDate == null)
                            timeZone.Valtelix_PlanTwoDate = new Valtelix_PlanTwoDate()
                            {
                                StartDate = DateTime.Now,
                                EndDate = DateTime.Now
                            };
                        if (timeZone.Plan == 5 && timeZone.Valtelix_PlanTwoTime == null)
                            timeZone.Valtelix_PlanTwoTime = new Valtelix_PlanTwoTime();
                        if (timeZone.Plan == 6 && timeZone.Valtelix_PlanMultiHour == null)
                            timeZone.Valtelix_PlanMultiHour = new Valtelix_PlanMultiHour();
                        if (timeZone.Plan == 7 && timeZone.Valtelix_PlanSixHourAccess == null)
                            timeZone.Valtelix_PlanSixHourAccess = new Valtelix_PlanSixHourAccess();
                        if (timeZone.Plan == 8 && timeZone.Valtelix_PlanWeeklyAndDailyHour == null)
                            timeZone.Valtelix_PlanWeeklyAndDailyHour = new Valtelix_PlanWeeklyAndDailyHour();
                        // Returns so the blank-editor fallback below does not replace the editor
                        // just built from the zone.
                        TimeZoneContainerRefresh(timeZone);
                        return;
                    }
                }
            }
            // Reached with no current row, a row Id of 0, or a zone the service no longer finds.
            TimeZoneContainerRefresh();
        }
        /// <summary>
        /// With a zone, the matching editor is built from it; without one, the editor starts blank.
        /// The editor type always follows the combo's value, not timeZone.Plan.
        /// </summary>
        private void TimeZoneContainerRefresh(Valtelix_TimeZone? timeZone = null)
        {
            panelContainer.Controls.Clear();
            UserControl container = new UserControl();
            switch (cmb3TimeZonePlan.SelectedValue.ToInt())
            {
                case 1:
                    if (timeZone == null) container = new UcPlanFullTime();
                    else container = new UcPlanFullTime(timeZone);
                    break;
                case 2:
                    if (timeZone == null) container = new UcPlanWeekly();
                    else container = new UcPlanWeekly(timeZone);
                    break;
                case 3:
                    if (timeZone == null) container = new UcPlanMonthly();
                    else container = new UcPlanMonthly(timeZone);
                    break;
                case 4:
                    if (timeZone == null) container = new UcPlanBetweenTwoDate();
                    else container = new UcPlanBetweenTwoDate(timeZone);
                    break;
                case 5:
                    if (timeZone == null) container = new UcPlanBetweenTwoHour();
                    else container = new UcPlanBetweenTwoHour(timeZone);
                    break;
                case 6:
                    if (timeZone == null) container = new UcPlanMultiHour();
                    else container = new UcPlanMultiHour(timeZone);
                    break;
                case 7:
                    if (timeZone == null) container = new UcPlanSixHour();
                    else container = new UcPlanSixHour(timeZone);
                    break;
                case 8:
                    if (timeZone == null) container = new UcPlanWeeklyAndDailyHour();
                    else container = new UcPlanWeeklyAndDailyHour(timeZone);
                    break;
            }
            container.Dock = DockStyle.Fill;
            panelContainer.Controls.Add(container);
        }

        /// <summary>
        /// Loads the clicked zone and shows its plan's editor.
        /// </summary>
        private void grid3TimeZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            int id = grid3TimeZone.Rows[e.RowIndex].Cells["Id"].Value.ToInt();
            if (id == 0) return;
            Valtelix_TimeZone timeZone = _timeZoneService.Get(x => x.Id == id);
            // When this actually changes the plan, SelectedIndexChanged also runs and builds an
            // editor. The call below then replaces it with one built from the freshly loaded zone.
            cmb3TimeZonePlan.SelectedValue = timeZone.Plan;
            TimeZoneContainerRefresh(timeZone);
        }

        private void btn3Delete_Click(object sender, EventArgs e)
        {
            // With no current row, the null-conditional yields 0 and nothing is deleted.
            int id = grid3TimeZone.CurrentRow?.Cells["Id"].Value.ToInt() ?? 0;
            if (id == 0) return;
            if (MessageBox.Show(@"Silmek istediğinize emin misiniz?", @"Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) !=
                DialogResult.Yes)
            {
                return;
            }
            _timeZoneService.Delete(id);
            // Reloads the grid and resets the editor so the deleted zone is no longer shown.
            TimeZoneGridViewsRefresh();
        }
        /// <summary>
        /// Reloads the time zone grid and resets the editor panel to a blank editor for the
        /// selected plan.
        /// </summary>
        private void btn3Refresh_Click(object sender, EventArgs e)
        {
            TimeZoneGridViewsRefresh();
        }
        #endregion
    }
}

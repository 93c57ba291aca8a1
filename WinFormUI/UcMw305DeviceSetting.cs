/*
 * Edits stored device settings and LED panels and sends them to hardware through the injected
 * services. A double click in gridDevice stores the device Id in _id, loads that device's fields,
 * relays and local zones into the editors and fills the master relay and zone combos that the
 * reader editors then pick from. ReaderFill lists only readers whose DeviceSettingID equals _id,
 * so reader editing, clock reads and writes, sending and deleting all act on the device last
 * opened. Until a device is opened, _id is 0 and those handlers return early. The LED panel tab
 * works on its own grid, but every refill of it also rebuilds the reader's LED panel combo.
 */
using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using Ralsalor.Valtelix.Entities.Abstract.Enums;
using Ralsalor.Valtelix.Services.Interfaces;
using Core.Utilities.Results;
using CrosswayLedPanel.Service.Enums;
using Entities.ComplexTypes;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_ReaderDtos;
using Entities.Concrete;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Drawing.Text;
using WinFormUI.Utilities;
namespace WinFormUI
{
    public partial class UcMw305DeviceSetting : UserControl
    {
        #region DEPENDENCY
        /// <summary>
        /// Each service is resolved once from the Autofac container in the constructor, and every
        /// handler below works through these fields.
        /// </summary>
        private readonly IValtelix_DeviceSettingService _deviceSettingService;
        private readonly IValtelix_ReaderService _readerService;
        private readonly ILedPanelService _ledPanelService;
        private readonly IPanelRelayService _panelRelayService;
        #endregion

        /// <summary>
        /// Id of the device last opened by a double click in gridDevice, or 0 for none.
        /// </summary>
        private int _id;

        public UcMw305DeviceSetting()
        {
            InitializeComponent();

            _deviceSettingService = InstanceFactoryAutofac.GetInstance<IValtelix_DeviceSettingService>();
            _readerService = InstanceFactoryAutofac.GetInstance<IValtelix_ReaderService>();
            _ledPanelService = InstanceFactoryAutofac.GetInstance<ILedPanelService>();
            _panelRelayService = InstanceFactoryAutofac.GetInstance<IPanelRelayService>();
        }

        /// <summary>
        /// Fills the device and LED panel grids (LedPanelFill also fills the reader's LED panel
        /// combo) and gives every other combo whose value the handlers set the list that value is
        /// taken from.
        /// </summary>
        private void UcMw305DeviceSetting_Load(object sender, EventArgs e)
        {
            DeviceFill(0);
            LedPanelFill();

            // Booleans map to Id 1 for true and 0 for false, which is how the load handlers pick
            // entries (value ? 1 : 0) and how btnReaderSave_Click turns PassType back into a bool
            // (== 1).
            List<NameModels> yesNo = new() { new NameModels { Id = 1, Name = "Evet" }, new NameModels { Id = 0, Name = "Hayır" } };
            // Reader codes are single digits in the panel's settings frame.
            List<NameModels> digits = Enumerable.Range(0, 10).Select(x => new NameModels { Id = x, Name = x.ToString() }).ToList();

            ControlToolHelper.ComboboxFill(cmbPortSetting, yesNo);
            ControlToolHelper.ComboboxFill(cmbPanelSameTagBlockMinSecHour, yesNo);
            ControlToolHelper.ComboboxFill(cmbPanelSameTagBlockType, yesNo);
            ControlToolHelper.ComboboxFill(cmbStatusDataUpdateType, yesNo);
            ControlToolHelper.ComboboxFill(cmbStatusDataUpdateTime, yesNo);
            // PassType true is door type 1 (entry).
            ControlToolHelper.ComboboxFill(cmbReaderPassType, new List<NameModels> { new NameModels { Id = 1, Name = "Giriş" }, new NameModels { Id = 0, Name = "Çıkış" } });

            // Model 4 has no enum member, but the libraries treat it as its own model.
            List<NameModels> models = Enum.GetValues(typeof(PanelModels)).Cast<PanelModels>().Select(x => new NameModels { Id = (int)x, Name = x.ToString() }).ToList();
            models.Add(new NameModels { Id = 4, Name = "Model 4" });
            ControlToolHelper.ComboboxFill(cmbDeviceModel, models);

            // These four reader combos share the 0 to 9 list; gridReader_CellClick selects by the
            // stored value as an int and btnReaderSave_Click writes the selection back with
            // TypeConvert.ToShort.
            ControlToolHelper.ComboboxFill(lueControlMode, digits);
            ControlToolHelper.ComboboxFill(lueReaderModel, digits);
            ControlToolHelper.ComboboxFill(lueRelayOption, digits);
            ControlToolHelper.ComboboxFill(cmbReaderButtonDedectorInput, digits);
        }

        /// <summary>
        /// Fills the reader's LED panel combo from the stored panels. LedPanelFill calls it, so
        /// panels added, edited or found on the LED tab can be linked at once. The selected panel
        /// stays selected while it still exists.
        /// </summary>
        private void ReaderLedPanelComboFill()
        {
            // The current value is read before ComboboxFill replaces the list and written back
            // afterwards, and only when it is not null.
            object selected = cmbReaderLedPanel.SelectedValue;
            // Id 0 stands for no LED panel, as btnReaderSave_Click reads it.
            List<NameModels> ledPanels = _ledPanelService.GetListDetail().Select(x => new NameModels { Id = x.Id, Name = x.Name }).ToList();
            ledPanels.Insert(0, new NameModels { Id = 0, Name = "Yok" });
            ControlToolHelper.ComboboxFill(cmbReaderLedPanel, ledPanels);
            if (selected != null) cmbReaderLedPanel.SelectedValue = selected;
        }

        /// <summary>
        /// Fills gridDevice with the stored devices. The Id column stays in the grid, hidden,
        /// because a double click reads it. Every caller passes 0, and the code gives the argument
        /// no other use.
        /// </summary>
        private void DeviceFill(int id)
        {
            ControlToolHelper.GridViewInit(gridDevice, _deviceSettingService.GetListDetail(), new string[] { "Id" }, true, true, false);
        }

        /// <summary>
        /// Opens a device: everything the reader, clock, send and delete handlers do depends on the
        /// _id set here.
        /// </summary>
        private void gridDevice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // _id is assigned before the check, so a row whose Id converts to 0 clears the earlier
            // selection and the device buttons return early, while the editors keep the values
            // they already show.
            _id = Core.Tools.TypeConvert.ToInt(gridDevice.CurrentRow.Cells["Id"].Value);
            if (_id == 0) return;

            var data = _deviceSettingService.Get(x=>x.Id == _id);

            txtMacAddress.Text = data.MacAddress;
            txtDeviceId.Text = data.No.ToString();
            cmbDeviceModel.SelectedValue = Core.Tools.TypeConvert.ToInt(data.DeviceModel);
            txtDeviceName.Text = data.Name;
            // The same 1/0 mapping as the yesNo list built in the Load handler.
            cmbPortSetting.SelectedValue = data.PortSettingRS485 ? 1 : 0;
            checkEditSendWithTCP.Checked = data.SendSettingsWithTCP;//Ağ Üzeri Ayar Gönder
            chkOutputDedector.Checked = data.OutputButtonActive;//Çıkış Dedektör Butonu
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored value is
            // outside the control's Minimum to Maximum range; the same holds for the local
            // capacity values below.
            spinVehicleDetectorTriggerTime.Value = data.VehicleDetectorTriggerTime;//Araç Dedektör Tetiklenme Süresi
            chkGlobalAccessCountControl.Checked = data.GlobalPassCountControl;//Global Geçiş Gişesi
            chkGlobalMaxInControl.Checked = data.GlobalMaxInControl;//Global İçeri Al Kontıllü
            chkGlobalCapacityControl.Checked = data.GlobalCapacityControl;//Global Kapasite Kontroll
            chkGlobalAPB.Checked = data.GlobalAntipassback;//Global APB
            ceTemporaryEntryGroupForUsers.Checked = data.TemporaryEntryGroupForUsersActive;//Ziyaretçiler için Geçici Giriş Grubu
            ceFireAlarmBroadcast.Checked = data.FireAlarmBroadcast; //Yangın Anonsu
            ceFireAlarmInputActive.Checked = data.FireAlarmInputActive;  //Yangın Alarm Girişini Aktif Et

            txtPanelSameTagBlockTime.Text = data.SameTagBlockTime.ToString();//Aynı Tag Engelleme(PANEL)
            cmbPanelSameTagBlockMinSecHour.SelectedValue = data.SameTagBlockMinSecHour ? 1 : 0;//Aynı Tag Engelleme(PANEL)
            cmbPanelSameTagBlockType.SelectedValue = data.SameTagBlockType ? 1 : 0;//Aynı Tag Engelleme(PANEL)

            //Röle Zamanları
            txtRelay1.Text = data.Valtelix_MasterRelays.FirstOrDefault(x => x.No == 1)?.Time.ToString();//Master1
            // FirstOrDefault with ?. yields null when the device has no relay with that No, and
            // assigning null to Text leaves the box empty.
            txtRelay2.Text = data.Valtelix_MasterRelays.FirstOrDefault(x => x.No == 2)?.Time.ToString();
            txtRelay3.Text = data.Valtelix_MasterRelays.FirstOrDefault(x => x.No == 3)?.Time.ToString();
            txtRelay4.Text = data.Valtelix_MasterRelays.FirstOrDefault(x => x.No == 4)?.Time.ToString();

            // Keyed by relay No, the value gridReader_CellClick selects from MasterRelayNo and
            // btnReaderSave_Click writes back as a byte; this combo is only filled here, so a
            // device must be opened before a reader's relay can show.
            var masterRelays = data.Valtelix_MasterRelays.Select(x => new NameModels { Id = x.No, Name = $"Master Röle {x.No}" }).ToList();
            ControlToolHelper.ComboboxFill(cmbMasterRelay, masterRelays);

            //Local APB
            chkListLocalAPB.Items.Clear();
            // DisplayMember and ValueMember are set before the items are added; each zone is added
            // checked when its LokalAntipassbackSettings is true.
            chkListLocalAPB.DisplayMember = "Name";
            chkListLocalAPB.ValueMember = "Id";
            // Ordering by Id keeps the list order stable between openings.
            foreach (var item in data.Valtelix_LocalZones.OrderBy(x => x.Id))
            {
                chkListLocalAPB.Items.Add(new NameModels { Id = item.Id, Name = $"Lokal Bölge {item.No}" }, item.LokalAntipassbackSettings);
            }


            //1.Lokal Bölge------------------------Local Zone Settings
            var zone1 = data.Valtelix_LocalZones.FirstOrDefault(x => x.No == 1);
            // Only zones No 1 and 2 have editors; when a zone is absent its controls keep whatever
            // they showed before.
            if (zone1 != null)
            {
                chkLocalZoneActive1.Checked = zone1.IsActive;//LocalZoneActive
                chkLocalCapacityClearActive1.Checked = zone1.LocalCapacityClearActive;//LocalCapacityClearActive
                numLocalCapacityValue1.Value = zone1.LocalCapacityValue;//LocalCapacityValue
            }



            //2.Lokal Bölge
            var zone2 = data.Valtelix_LocalZones.FirstOrDefault(x => x.No == 2);
            if (zone2 != null)
            {
                chkLocalZoneActive2.Checked = zone2.IsActive;//LocalZoneActive
                chkLocalCapacityClearActive2.Checked = zone2.LocalCapacityClearActive;//LocalCapacityClearActive
                numLocalCapacityValue2.Value = zone2.LocalCapacityValue;//LocalCapacityValue
            }

            // The reader zone combo is keyed by zone Id, matching Valtelix_Reader.LocalZoneID.
            var zoneList = data.Valtelix_LocalZones.Select(x => new NameModels { Id = x.Id, Name = $"Lokal Bölge {x.No}" }).ToList();
            // Like cmbMasterRelay, this combo is only filled when a device is opened.
            ControlToolHelper.ComboboxFill(cmbReaderLocalZone, zoneList);




            //Entegrastion Ayarları
            txtGateway.Text = data.Gateway; //varsayılan ağ geçidi (Default Gateway)
            txtSubnetMask.Text = data.SubnetMask;//altağ maskesi(Subnet Mask)
            txtIPAddress.Text = data.IPAddress;//ip adersi(IP Address)
            txtPort.Text = data.Port.ToString();//port numarası(Port No)
            txtRemoteIPAddress.Text = data.RemoteIPAddress;//Remote IP Adress
            chkStatusDataUpdateActive.Checked = data.StatusDataUpdateActive;//Otomatik Güncelleme
            cmbStatusDataUpdateType.SelectedValue = data.StatusDataUpdateType ? 1 : 0;//Otomatik Güncelleme Tipi
            cmbStatusDataUpdateTime.SelectedValue = data.StatusDataUpdateTime ? 1 : 0;//Otomatik Güncelleme Zamanı



            // Called last, after _id is set, so the reader grid shows this device's readers.
            ReaderFill();

        }
        /// <summary>
        /// Asks first, then keeps the main form's controls disabled through FrmMainControlEnabled
        /// while the search runs, refreshes gridDevice and enables them again.
        /// </summary>
        private async void btnFindAndSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Cihaz Arama işlemini gerçekleştirmek istiyor musunuz?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;

            FrmMainControlEnabled.Invoke(false);
            await _deviceSettingService.FindAndSaveAsync();
            DeviceFill(0);
            FrmMainControlEnabled.Invoke(true);
        }
        private void gridReader_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reader combos were filled by the device double click and the Load handler, so the
            // selections below only match when the reader belongs to the opened device.
            int readerId = Core.Tools.TypeConvert.ToInt(gridReader.CurrentRow.Cells["Id"].Value);
            if (readerId == 0) return;

            var data = _readerService.Get(x => x.Id == readerId);

            chkReaderActive.Checked = data.IsActive;
            txtReaderName.Text = data.Name;
            cmbMasterRelay.SelectedValue = Core.Tools.TypeConvert.ToInt(data.MasterRelayNo);
            cmbReaderPassType.SelectedValue = data.PassType ? 1 : 0;
            lueControlMode.SelectedValue = Core.Tools.TypeConvert.ToInt(data.ControlMode);
            cmbReaderLocalZone.SelectedValue = data.LocalZoneID;
            lueReaderModel.SelectedValue = Core.Tools.TypeConvert.ToInt(data.ReaderModel);
            lueRelayOption.SelectedValue = Core.Tools.TypeConvert.ToInt(data.RelayOption);
            cmbReaderButtonDedectorInput.SelectedValue = Core.Tools.TypeConvert.ToInt(data.ButtonDetectorInput);
            // A reader without an LED link selects Id 0, the "Yok" entry added in
            // ReaderLedPanelComboFill.
            cmbReaderLedPanel.SelectedValue = data.Valtelix_ReaderLedPanel != null ? data.Valtelix_ReaderLedPanel.LedPanelId : 0;
        }

        private async void btnReadDateTime_Click(object sender, EventArgs e)
        {
            if (_id == 0) return;

            // The service call runs through Task.Run off the UI thread; on success the returned
            // value is shown as text, otherwise its message appears in an error box.
            var resultData = await Task.Run(()=> _deviceSettingService.ReadDateTime(_id));
            if (!resultData.Success)
            {
                ControlToolHelper.ErrorMessageBox(resultData.Message, "Hata!");
                return;
            }
            lblDeviceClock.Text = resultData.Data.ToString();
        }
        private async void btnUpdateDateTime_Click(object sender, EventArgs e)
        {
            if (_id == 0) return;

            // Defaults to the PC clock; when checkEditSendPcClock is unchecked, the value picked
            // in dateDeviceClock is sent instead.
            DateTime deviceDate = DateTime.Now;

            if (!checkEditSendPcClock.Checked)
            {
                deviceDate = dateDeviceClock.Value;
            }

            var result = await Task.Run(()=> _deviceSettingService.UpdateDateTime(_id, deviceDate));
            if (!result.Success) ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
        }
        private void btnReaderSave_Click(object sender, EventArgs e)
        {
            // The null-conditional lets the handler return when gridReader has no current row,
            // since that value is then compared with 0.
            int readerId = Core.Tools.TypeConvert.ToInt(gridReader.CurrentRow?.Cells["Id"].Value);
            if (readerId == 0) return;

            // The stored reader supplies Id and No, which no editor holds, and the Id of any
            // existing LED link.
            var readerPreData = _readerService.Get(x => x.Id == readerId);

            // A new entity is built from the editors, and DeviceSettingID comes from _id, so the
            // reader is saved under the device currently opened.
            var readerEntity = new Valtelix_Reader
            {
                Id = readerPreData.Id,
                DeviceSettingID = _id,
                IsActive = chkReaderActive.Checked,
                Name = txtReaderName.Text,
                No = readerPreData.No,
                MasterRelayNo = Core.Tools.TypeConvert.ToByte(cmbMasterRelay.SelectedValue),
                PassType = Core.Tools.TypeConvert.ToInt(cmbReaderPassType.SelectedValue) == 1,
                LocalZoneID = Core.Tools.TypeConvert.ToInt(cmbReaderLocalZone.SelectedValue),
                ControlMode = Core.Tools.TypeConvert.ToShort(lueControlMode.SelectedValue),
                ReaderModel = Core.Tools.TypeConvert.ToShort(lueReaderModel.SelectedValue),
                ButtonDetectorInput = Core.Tools.TypeConvert.ToShort(cmbReaderButtonDedectorInput.SelectedValue),
                RelayOption = Core.Tools.TypeConvert.ToShort(lueRelayOption.SelectedValue),
            };
            // A selected value of 0 means no LED panel, so Valtelix_ReaderLedPanel stays null on the
            // entity sent to Update.
            if (Core.Tools.TypeConvert.ToInt(cmbReaderLedPanel.SelectedValue) != 0)
            {
                readerEntity.Valtelix_ReaderLedPanel = new Valtelix_ReaderLedPanel
                {
                    LedPanelId = Core.Tools.TypeConvert.ToInt(cmbReaderLedPanel.SelectedValue),
                    Valtelix_ReaderId = readerPreData.Id,
                };
                // The new link object carries the existing link's Id; when the reader had no link,
                // that Id keeps its default.
                if (readerPreData.Valtelix_ReaderLedPanel != null)
                {
                    readerEntity.Valtelix_ReaderLedPanel.Id = readerPreData.Valtelix_ReaderLedPanel.Id;
                }
            }


            _readerService.Update(readerEntity);
            
            ReaderFill(); //readerDataGridview'ı den güncelleme yapılınca dataGridview güncellenmiyor
                
            // Clears the reader editors once the grid has been refreshed.
            ControlToolHelper.ClearControls(tableLayoutPanel20);

        }
        private void ReaderFill()
        {
            // Filtered by _id and ordered by Id, so with no device opened the filter asks for
            // DeviceSettingID 0.
            var readers = _readerService.GetListDetail(x => x.DeviceSettingID == _id).OrderBy(x => x.Id).ToList();

            // As in DeviceFill, the named columns stay hidden while Id remains readable by the
            // click and save handlers.
            ControlToolHelper.GridViewInit(gridReader, readers, new string[] { "Id", "PassType", "DeviceID", "DeviceName" }, true, true, false);

        }

        /// <summary>
        /// After confirmation, the main controls are disabled only while the send awaits, and the
        /// service's message is shown as success or error.
        /// </summary>
        private async void btnSendDeviceSetting_Click(object sender, EventArgs e)
        {
            if (_id == 0) return;

            #region MsgBox
            var result = MessageBox.Show("Cihaza ayarlar gönderilecek emin misiniz?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result != DialogResult.Yes) return;
            #endregion

            FrmMainControlEnabled.Invoke(false);
            IResult sendResult = await _deviceSettingService.SendDeviceSettingsAsync(_id);

            FrmMainControlEnabled.Invoke(true);
            if (sendResult.Success)
            {
                ControlToolHelper.SuccessMessageBox(sendResult.Message);
            }
            else
            {
                ControlToolHelper.ErrorMessageBox(sendResult.Message, "Hata!");
            }
        }

        private void btnDeviceDelete_Click(object sender, EventArgs e)
        {
            if (_id == 0) return;

            #region MsgBox
            var result = MessageBox.Show("Cihazı silmek istediğinize emin misiniz?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result != DialogResult.Yes) return;
            #endregion

            // After the delete, _id is reset before DeviceFill so no handler keeps acting on the
            // removed device.
            _deviceSettingService.Delete(_id);
            _id = 0;
            DeviceFill(0);

            // Clearing _id, the tabs and the reader grid removes values that belonged to the deleted
            // device.
            ControlToolHelper.ClearControls(tabControl1);
            gridReader.DataSource = null;
        }

        private void btn4Add_Click(object sender, EventArgs e)
        {
            // FixedWriting joins the four lines with '\r', the separator gridLedPanel_CellClick
            // splits on. FontSize and HorizontalAlignment are 1, 2 or 3 for the first, second or
            // any other radio; with rdb4FontSize2 checked, (1) + 1 gives 2.
            var ledPanel = new LedPanel
            {
                Name = txt4Name.Text,
                FixedWriting = txt4Line1.Text + "\r" + txt4Line2.Text + "\r" + txt4Line3.Text + "\r" + txt4Line4.Text,
                IPAddress = txt4IPAdres.Text,
                MacAddress = txt4MACAddress.Text,
                Gateway = txt4DefaultGateway.Text,
                Port = Core.Tools.TypeConvert.ToInt(txt4Port.Text),
                SubnetMask = txt4SubnetMask.Text,
                FontSize = (rdb4FontSize1.Checked ? 0 : rdb4FontSize2.Checked ? 1 : 2) + 1,
                HorizontalAlignment = (rdb4TextPosition1.Checked ? 0 : rdb4TextPosition2.Checked ? 1 : 2) + 1
            };
            _ledPanelService.Add(ledPanel);
            // Refilling also rebuilds the reader's LED panel combo, so the new panel can be linked
            // at once.
            LedPanelFill();
            ControlToolHelper.ClearControls(tableLayoutPanel23);
        }
        private void btn4Edit_Click(object sender, EventArgs e)
        {
            // The edited Id is read from the grid's current row at click time, not stored when the
            // row was clicked, so the row still selected is the one updated.
            int id = Core.Tools.TypeConvert.ToInt(gridLedPanel.CurrentRow.Cells["Id"].Value);
            if (id == 0) return;

            var ledPanel = new LedPanel
            {
                Id = id,
                Name = txt4Name.Text,
                FixedWriting = txt4Line1.Text + "\r" + txt4Line2.Text + "\r" + txt4Line3.Text + "\r" + txt4Line4.Text,
                IPAddress = txt4IPAdres.Text,
                MacAddress = txt4MACAddress.Text,
                Gateway = txt4DefaultGateway.Text,
                Port = Core.Tools.TypeConvert.ToInt(txt4Port.Text),
                SubnetMask = txt4SubnetMask.Text,
                FontSize = (rdb4FontSize1.Checked ? 0 : rdb4FontSize2.Checked ? 1 : 2) + 1,
                HorizontalAlignment = (rdb4TextPosition1.Checked ? 0 : rdb4TextPosition2.Checked ? 1 : 2) + 1
            };
            _ledPanelService.Update(ledPanel);
            LedPanelFill();
            ControlToolHelper.ClearControls(tableLayoutPanel23);
            // Passing false returns the buttons to their add state; gridLedPanel_CellClick passes
            // true after loading a panel.
            ControlToolHelper.CrudButtonEditState(false, btn4Add, btn4Edit, btn4Delete);

        }
        private void btn4Delete_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the Id is read; a row whose Id converts to 0 still returns
            // without deleting.
            var result = MessageBox.Show("Silmek istediğinize emin misiniz?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result != DialogResult.Yes) return;

            int id = Core.Tools.TypeConvert.ToInt(gridLedPanel.CurrentRow.Cells["Id"].Value);
            if (id == 0) return;

            _ledPanelService.Delete(id);
            LedPanelFill();
            ControlToolHelper.ClearControls(tableLayoutPanel23);
            ControlToolHelper.CrudButtonEditState(false, btn4Add, btn4Edit, btn4Delete);
        }
        private void btn4Refresh_Click(object sender, EventArgs e)
        {
            ControlToolHelper.ClearControls(tableLayoutPanel23);
            ControlToolHelper.CrudButtonEditState(false, btn4Add, btn4Edit, btn4Delete);
        }

        /// <summary>
        /// Refills the LED panel grid and then the reader's LED panel combo from the same service.
        /// </summary>
        private void LedPanelFill()
        {

            var ledPanellist = _ledPanelService.GetListDetail();
            ControlToolHelper.GridViewInit(gridLedPanel, ledPanellist, new string[] { "Id" }, true, true, false);
            ReaderLedPanelComboFill();

        }

        private void gridLedPanel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int id = Core.Tools.TypeConvert.ToInt(gridLedPanel.CurrentRow.Cells["Id"].Value);
            if (id == 0) return;

            var data = _ledPanelService.Get(x => x.Id == id);

            txt4Name.Text = data.Name;
            txt4IPAdres.Text = data.IPAddress;
            txt4Port.Text = data.Port.ToString();
            txt4DefaultGateway.Text = data.Gateway;
            txt4SubnetMask.Text = data.SubnetMask;
            txt4MACAddress.Text = data.MacAddress;
            txt4Line1.Text = data.FixedWriting.Split('\r')[0];
            txt4Line2.Text = data.FixedWriting.Split('\r').Length > 1 ? data.FixedWriting.Split('\r')[1] : null;
            txt4Line3.Text = data.FixedWriting.Split('\r').Length > 2 ? data.FixedWriting.Split('\r')[2] : null;
            txt4Line4.Text = data.FixedWriting.Split('\r').Length > 3 ? data.FixedWriting.Split('\r')[3] : null;
            // Each radio is set to whether the stored value equals its enum member, so a value
            // matching none leaves all three unchecked.
            rdb4FontSize1.Checked = data.FontSize == (int)LedPanelFontSizes.Small;
            rdb4FontSize2.Checked = data.FontSize == (int)LedPanelFontSizes.Medium;
            rdb4FontSize3.Checked = data.FontSize == (int)LedPanelFontSizes.Large;
            rdb4TextPosition1.Checked = data.HorizontalAlignment == (int)LedPanelHorizontalAlignments.Left;
            rdb4TextPosition2.Checked = data.HorizontalAlignment == (int)LedPanelHorizontalAlignments.Middle;
            rdb4TextPosition3.Checked = data.HorizontalAlignment == (int)LedPanelHorizontalAlignments.Right;

            // Passing true switches the buttons to their edit state for the loaded panel.
            ControlToolHelper.CrudButtonEditState(true, btn4Add, btn4Edit, btn4Delete);

        }

        private async void btn4Find_Click(object sender, EventArgs e)
        {
            // Like device search, the main controls stay disabled while FindAsync runs, and the
            // grid and reader combo are refilled afterwards.
            FrmMainControlEnabled.Invoke(false);

            await _ledPanelService.FindAsync();

            LedPanelFill();
            FrmMainControlEnabled.Invoke(true);
        }

        private async void btn4SendSettings_Click(object sender, EventArgs e)
        {
            // The null-conditional lets the handler return when gridLedPanel has no current row,
            // before any confirmation is asked.
            int ledPanelId = Core.Tools.TypeConvert.ToInt(gridLedPanel.CurrentRow?.Cells["Id"].Value);
            if (ledPanelId == 0) return;

            var result = MessageBox.Show("Led Panel ayarları gönderilecek emin misiniz?", "Dikkat!", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result != DialogResult.Yes) return;

            FrmMainControlEnabled.Invoke(false);
            // Only the awaited send runs with the main controls disabled; the service's message is
            // then shown as success or error.
            var response = await _ledPanelService.SendSettings(ledPanelId);
            FrmMainControlEnabled.Invoke(true);
            if (response.Success)
            {
                ControlToolHelper.SuccessMessageBox(response.Message);
            }
            else
            {
                ControlToolHelper.ErrorMessageBox(response.Message, "Hata!");
            }

            
        }
    }
}

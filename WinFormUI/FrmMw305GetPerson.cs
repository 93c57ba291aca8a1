using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using Core.Tools;
using Core.Utilities.Results;
using Entities.ComplexTypes.Mw305Dtos.Valtelix_PersonSettingDtos;
using WinFormUI.Utilities;

namespace WinFormUI
{
    /// <summary>
    /// Reads the users StartUserNo to EndUserNo from the chosen device's card memory and saves
    /// them as persons (IValtelix_PersonSettingService.GetUserFromDeviceAndSave).
    /// </summary>
    public partial class FrmMw305GetPerson : Form
    {
        private readonly IValtelix_DeviceSettingService _deviceSettingService;
        private readonly IValtelix_PersonSettingService _personSettingService;

        public delegate void PersonFillHandler();
        /// <summary>
        /// Raised after every read, so the person screen reloads its grid.
        /// </summary>
        public static event PersonFillHandler PersonFill;

        public FrmMw305GetPerson()
        {
            InitializeComponent();
            _deviceSettingService = InstanceFactoryAutofac.GetInstance<IValtelix_DeviceSettingService>();
            _personSettingService = InstanceFactoryAutofac.GetInstance<IValtelix_PersonSettingService>();
            ControlToolHelper.ComboboxFill(cmbDevice, _deviceSettingService.GetList());
        }

        private async void btnGetPerson_Click(object sender, EventArgs e)
        {
            // The manager builds the range StartUserNo..EndUserNo and throws on a reversed one.
            if (numEndUserNo.Value < numStartUserNo.Value) return;
            Valtelix_GetUserFromDeviceDto dto = new Valtelix_GetUserFromDeviceDto
            {
                SelectedDeviceId = cmbDevice.SelectedValue.ToInt(),
                StartUserNo = (int)numStartUserNo.Value,
                EndUserNo = (int)numEndUserNo.Value
            };

            btnGetPerson.Enabled = false;
            IResult result = await Task.Run(() => _personSettingService.GetUserFromDeviceAndSave(dto));
            btnGetPerson.Enabled = true;
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
            PersonFill?.Invoke();
        }
    }
}

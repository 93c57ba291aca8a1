using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using Core.Utilities.Results;
using Entities.Concrete;
using System;
using System.Windows.Forms;

using WinFormUI.Utilities;

namespace WinFormUI.UcTimeZonePlans
{
    /// <summary>
    /// Editor of plan 1, full time. It has no plan row: only the name and AccessActive, which
    /// picks the limitation type 0 (true) or 7 (false) when the zone is sent.
    /// </summary>
    public partial class UcPlanFullTime : UserControl
    {
        public UcPlanFullTime()
        {
            InitializeComponent();
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" builds the controls before they are filled.
        /// </summary>
        public UcPlanFullTime(Valtelix_TimeZone timeZone) : this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;
            chkAccessActive.Checked = timeZone.AccessActive;
        }

        private readonly IValtelix_TimeZoneService _tzService;
        /// <summary>
        /// The event is static, so a save from any instance of this control notifies every
        /// subscriber.
        /// </summary>
        public static event TimeZoneGridViewsRefreshHandler TimeZoneGridViewsRefresh;
        private Valtelix_TimeZone _timeZone;
        public delegate void TimeZoneGridViewsRefreshHandler();
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null _timeZone means the parameterless constructor was used, so this save creates
            // a new plan. Otherwise the plan passed to the constructor is updated.
            IResult result;
            if (_timeZone == null)
            {
                Valtelix_TimeZone timeZone = new()
                {
                    Name = txtName.Text,
                    Plan = 1,
                    AccessActive = chkAccessActive.Checked
                };
                result = _tzService.Add(timeZone);
            }
            else
            {
                _timeZone.Name = txtName.Text;
                _timeZone.AccessActive = chkAccessActive.Checked;
                result = _tzService.Update(_timeZone);
            }

            if (result.Success)
            {
                TimeZoneGridViewsRefresh?.Invoke();
                ControlToolHelper.ClearControls(tableLayoutPanel1);
                _timeZone = null;
            }
            else
            {
                ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
            }
        }
    }
}

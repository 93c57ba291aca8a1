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
    /// Editor of plan 6, multi hour: three start hours of Valtelix_PlanMultiHour, each opening a
    /// window of AdditionalHour hours. AccessActive picks the limitation type 8 (true) or 9
    /// (false).
    /// </summary>
    public partial class UcPlanMultiHour : UserControl
    {
        public UcPlanMultiHour()
        {
            InitializeComponent();
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" builds the controls before they are filled. The plan's
        /// Valtelix_PlanMultiHour is read without a null check.
        /// </summary>
        public UcPlanMultiHour(Valtelix_TimeZone timeZone) : this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;
            chkAccessActive.Checked = timeZone.AccessActive;
            // Each stored TimeSpan is put onto today's date; saving reads back only TimeOfDay.
            timeFirst.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanMultiHour.FirstStartHour);
            timeSecond.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanMultiHour.SecondStartHour);
            timeThird.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanMultiHour.ThirdStartHour);
            numAdditionalHour.Value = timeZone.Valtelix_PlanMultiHour.AdditionalHour;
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
                    Plan = 6,
                    AccessActive = chkAccessActive.Checked,
                    Valtelix_PlanMultiHour = new()
                    {
                        FirstStartHour = timeFirst.Value.TimeOfDay,
                        SecondStartHour = timeSecond.Value.TimeOfDay,
                        ThirdStartHour = timeThird.Value.TimeOfDay,
                        // The panel frame holds AdditionalHour as one digit, so the box stops at 9.
                        AdditionalHour = (int)numAdditionalHour.Value
                    }
                };
                result = _tzService.Add(timeZone);
            }
            else
            {
                _timeZone.Name = txtName.Text;
                _timeZone.AccessActive = chkAccessActive.Checked;
                _timeZone.Valtelix_PlanMultiHour.FirstStartHour = timeFirst.Value.TimeOfDay;
                _timeZone.Valtelix_PlanMultiHour.SecondStartHour = timeSecond.Value.TimeOfDay;
                _timeZone.Valtelix_PlanMultiHour.ThirdStartHour = timeThird.Value.TimeOfDay;
                _timeZone.Valtelix_PlanMultiHour.AdditionalHour = (int)numAdditionalHour.Value;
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

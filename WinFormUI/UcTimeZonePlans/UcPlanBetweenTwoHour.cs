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
    /// Editor of plan 5, between two hours: StartTime and EndTime of Valtelix_PlanTwoTime.
    /// AccessActive picks the limitation type 3 (true) or 4 (false).
    /// </summary>
    public partial class UcPlanBetweenTwoHour : UserControl
    {
        public UcPlanBetweenTwoHour()
        {
            InitializeComponent();
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" builds the controls before they are filled. The plan's
        /// Valtelix_PlanTwoTime is read without a null check.
        /// </summary>
        public UcPlanBetweenTwoHour(Valtelix_TimeZone timeZone) : this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;
            chkAccessActive.Checked = timeZone.AccessActive;
            // Each stored TimeSpan is put onto today's date; saving reads back only TimeOfDay.
            timeStart.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanTwoTime.StartTime);
            timeEnd.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanTwoTime.EndTime);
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
                    Plan = 5,
                    AccessActive = chkAccessActive.Checked,
                    Valtelix_PlanTwoTime = new()
                    {
                        StartTime = timeStart.Value.TimeOfDay,
                        EndTime = timeEnd.Value.TimeOfDay
                    }
                };
                result = _tzService.Add(timeZone);
            }
            else
            {
                _timeZone.Name = txtName.Text;
                _timeZone.AccessActive = chkAccessActive.Checked;
                _timeZone.Valtelix_PlanTwoTime.StartTime = timeStart.Value.TimeOfDay;
                _timeZone.Valtelix_PlanTwoTime.EndTime = timeEnd.Value.TimeOfDay;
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

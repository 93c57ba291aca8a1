using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using Core.Utilities.Results;
using Entities.Concrete;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WinFormUI.Utilities;

namespace WinFormUI.UcTimeZonePlans
{
    /// <summary>
    /// Editor of plan 2, weekly: one start/end time shared by the weekdays that are ticked. Each
    /// weekday is kept as a Valtelix_PlanWeeklyDayOfWeek row, DayOfWeekID 1 (Monday) to 7
    /// (Sunday), with IsActive from its checkbox.
    /// </summary>
    public partial class UcPlanWeekly : UserControl
    {
        public UcPlanWeekly()
        {
            InitializeComponent();
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" builds the controls before they are filled. The plan's
        /// Valtelix_PlanWeekly is read without a null check.
        /// </summary>
        public UcPlanWeekly(Valtelix_TimeZone timeZone) : this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;
            chkAccessActive.Checked = timeZone.AccessActive;
            timeStart.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeekly.StartTime);
            timeEnd.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeekly.EndTime);
            chkAdditionalHour.Checked = timeZone.Valtelix_PlanWeekly.AdditionalHour;

            CheckBox[] dayChecks = DayChecks();
            for (int i = 0; i < dayChecks.Length; i++)
            {
                dayChecks[i].Checked = timeZone.Valtelix_PlanWeekly.Valtelix_PlanWeeklyDayOfWeeks
                    .Any(x => x.DayOfWeekID == i + 1 && x.IsActive);
            }
        }

        private readonly IValtelix_TimeZoneService _tzService;
        /// <summary>
        /// The event is static, so a save from any instance of this control notifies every
        /// subscriber.
        /// </summary>
        public static event TimeZoneGridViewsRefreshHandler TimeZoneGridViewsRefresh;
        private Valtelix_TimeZone _timeZone;
        public delegate void TimeZoneGridViewsRefreshHandler();

        /// <summary>
        /// Monday (chk1) through Sunday (chk7); index + 1 is the DayOfWeekID.
        /// </summary>
        private CheckBox[] DayChecks()
        {
            return new[] { chk1, chk2, chk3, chk4, chk5, chk6, chk7 };
        }

        /// <summary>
        /// Sets IsActive on the row of each weekday. A day that has no row yet gets a new one with
        /// Id 0, which the update inserts; existing rows keep their Ids and are updated.
        /// </summary>
        private void SetDays(ICollection<Valtelix_PlanWeeklyDayOfWeek> days)
        {
            CheckBox[] dayChecks = DayChecks();
            for (int i = 0; i < dayChecks.Length; i++)
            {
                Valtelix_PlanWeeklyDayOfWeek day = days.FirstOrDefault(x => x.DayOfWeekID == i + 1);
                if (day == null)
                    days.Add(new Valtelix_PlanWeeklyDayOfWeek() { DayOfWeekID = i + 1, IsActive = dayChecks[i].Checked });
                else
                    day.IsActive = dayChecks[i].Checked;
            }
        }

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
                    Plan = 2,
                    AccessActive = chkAccessActive.Checked,
                    Valtelix_PlanWeekly = new()
                    {
                        StartTime = timeStart.Value.TimeOfDay,
                        EndTime = timeEnd.Value.TimeOfDay,
                        AdditionalHour = chkAdditionalHour.Checked
                    }
                };
                SetDays(timeZone.Valtelix_PlanWeekly.Valtelix_PlanWeeklyDayOfWeeks);
                result = _tzService.Add(timeZone);
            }
            else
            {
                _timeZone.Name = txtName.Text;
                _timeZone.AccessActive = chkAccessActive.Checked;
                _timeZone.Valtelix_PlanWeekly.StartTime = timeStart.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeekly.EndTime = timeEnd.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeekly.AdditionalHour = chkAdditionalHour.Checked;
                SetDays(_timeZone.Valtelix_PlanWeekly.Valtelix_PlanWeeklyDayOfWeeks);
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

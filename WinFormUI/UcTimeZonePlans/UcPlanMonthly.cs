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
    /// Editor of plan 3, monthly: the days of the month that are ticked. Each day is kept as a
    /// Valtelix_PlanMonthlyDayOfMonth row, DayOfMonthID 1 to 31, with IsActive from its item.
    /// </summary>
    public partial class UcPlanMonthly : UserControl
    {
        public UcPlanMonthly()
        {
            InitializeComponent();
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" builds the controls before they are filled. The plan's
        /// Valtelix_PlanMonthly is read without a null check.
        /// </summary>
        public UcPlanMonthly(Valtelix_TimeZone timeZone) : this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;
            chkAccessActive.Checked = timeZone.AccessActive;

            // Item index + 1 is the DayOfMonthID.
            for (int i = 0; i < clbDays.Items.Count; i++)
            {
                clbDays.SetItemChecked(i, timeZone.Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths
                    .Any(x => x.DayOfMonthID == i + 1 && x.IsActive));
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
        /// Sets IsActive on the row of each day. A day that has no row yet gets a new one with Id 0,
        /// which the update inserts; existing rows keep their Ids and are updated.
        /// </summary>
        private void SetDays(ICollection<Valtelix_PlanMonthlyDayOfMonth> days)
        {
            for (int i = 0; i < clbDays.Items.Count; i++)
            {
                Valtelix_PlanMonthlyDayOfMonth day = days.FirstOrDefault(x => x.DayOfMonthID == i + 1);
                if (day == null)
                    days.Add(new Valtelix_PlanMonthlyDayOfMonth() { DayOfMonthID = i + 1, IsActive = clbDays.GetItemChecked(i) });
                else
                    day.IsActive = clbDays.GetItemChecked(i);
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
                    Plan = 3,
                    AccessActive = chkAccessActive.Checked,
                    Valtelix_PlanMonthly = new()
                };
                SetDays(timeZone.Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths);
                result = _tzService.Add(timeZone);
            }
            else
            {
                _timeZone.Name = txtName.Text;
                _timeZone.AccessActive = chkAccessActive.Checked;
                SetDays(_timeZone.Valtelix_PlanMonthly.Valtelix_PlanMonthlyDayOfMonths);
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

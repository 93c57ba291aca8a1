/*
 * A user control that creates or edits one plan-7 time zone with six start/end periods. The
 * parameterless constructor opens an empty editor, and the other one loads an existing record into
 * the controls. Saving builds a new record or changes the loaded one, copies the periods through
 * SetPeriods, and passes the result to the service's Add or Update. On success it raises the
 * static refresh event, clears the inputs and forgets the loaded record, so the next save adds a
 * new one.
 */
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
    /// Editor of plan 7, six hours: six start/end periods of Valtelix_PlanSixHourAccess, period 1
    /// to 6 on rows 1 to 6. AccessActive picks the limitation type 11 (true) or 12 (false).
    /// </summary>
    public partial class UcPlanSixHour : UserControl
    {
        public UcPlanSixHour()
        {
            InitializeComponent();
            // Both constructors pass through here, so the service is always resolved from the
            // Autofac container before any save.
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" builds the controls before they are filled. The plan's
        /// Valtelix_PlanSixHourAccess is read without a null check.
        /// </summary>
        public UcPlanSixHour(Valtelix_TimeZone timeZone) : this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;
            chkAccessActive.Checked = timeZone.AccessActive;

            // Each stored TimeSpan is put onto today's date; saving reads back only TimeOfDay.
            timeStart1.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodStartTime1);
            timeStart2.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodStartTime2);
            timeStart3.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodStartTime3);
            timeStart4.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodStartTime4);
            timeStart5.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodStartTime5);
            timeStart6.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodStartTime6);

            timeEnd1.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodEndTime1);
            timeEnd2.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodEndTime2);
            timeEnd3.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodEndTime3);
            timeEnd4.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodEndTime4);
            timeEnd5.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodEndTime5);
            timeEnd6.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanSixHourAccess.TimePeriodEndTime6);
        }

        private readonly IValtelix_TimeZoneService _tzService;
        /// <summary>
        /// Static, so a save in any instance notifies every subscriber, and handlers stay attached
        /// until they are removed.
        /// </summary>
        public static event TimeZoneGridViewsRefreshHandler TimeZoneGridViewsRefresh;
        /// <summary>
        /// Null means the next save adds a new record; only the edit constructor sets it, and a
        /// successful save resets it.
        /// </summary>
        private Valtelix_TimeZone _timeZone;
        public delegate void TimeZoneGridViewsRefreshHandler();
        private void btnSave_Click(object sender, EventArgs e)
        {
            IResult result;
            if (_timeZone == null)
            {
                // The new access object must exist before SetPeriods writes into it.
                Valtelix_TimeZone timeZone = new()
                {
                    Name = txtName.Text,
                    Plan = 7,
                    AccessActive = chkAccessActive.Checked,
                    Valtelix_PlanSixHourAccess = new()
                };
                SetPeriods(timeZone.Valtelix_PlanSixHourAccess);
                result = _tzService.Add(timeZone);
            }
            else
            {
                _timeZone.Name = txtName.Text;
                _timeZone.AccessActive = chkAccessActive.Checked;
                // The loaded entity is changed in place, so the caller's object already holds the
                // new values even if Update then fails.
                SetPeriods(_timeZone.Valtelix_PlanSixHourAccess);
                result = _tzService.Update(_timeZone);
            }

            if (result.Success)
            {
                TimeZoneGridViewsRefresh?.Invoke();
                // ClearControls only empties text boxes, check boxes and combos, so the time
                // pickers keep their last values.
                ControlToolHelper.ClearControls(tableLayoutPanel1);
                // After an edit, a second click on save adds a new record with the cleared name
                // instead of updating the edited one again.
                _timeZone = null;
            }
            else
            {
                // The inputs and _timeZone are kept, so the user can correct them and save again.
                ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
            }
        }

        /// <summary>
        /// Copies the six periods into the plan row; TimeOfDay drops the pickers' date part.
        /// </summary>
        private void SetPeriods(Valtelix_PlanSixHourAccess plan)
        {
            // For example, a picker showing today at 14:30 stores 14:30:00.
            plan.TimePeriodStartTime1 = timeStart1.Value.TimeOfDay;
            plan.TimePeriodEndTime1 = timeEnd1.Value.TimeOfDay;
            plan.TimePeriodStartTime2 = timeStart2.Value.TimeOfDay;
            plan.TimePeriodEndTime2 = timeEnd2.Value.TimeOfDay;
            plan.TimePeriodStartTime3 = timeStart3.Value.TimeOfDay;
            plan.TimePeriodEndTime3 = timeEnd3.Value.TimeOfDay;
            plan.TimePeriodStartTime4 = timeStart4.Value.TimeOfDay;
            plan.TimePeriodEndTime4 = timeEnd4.Value.TimeOfDay;
            plan.TimePeriodStartTime5 = timeStart5.Value.TimeOfDay;
            plan.TimePeriodEndTime5 = timeEnd5.Value.TimeOfDay;
            plan.TimePeriodStartTime6 = timeStart6.Value.TimeOfDay;
            plan.TimePeriodEndTime6 = timeEnd6.Value.TimeOfDay;
        }
    }
}

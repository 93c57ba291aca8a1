/*
 * Edits a weekly plan of per-day active flags with start and end times, and saves it through the
 * time-zone service. The parameterless constructor opens an empty form for adding. The other
 * constructor loads an existing Valtelix_TimeZone into the checkboxes and pickers and keeps it in
 * _timeZone. btnSave_Click chooses Add or Update by whether _timeZone is null and copies every
 * control into the entity. On success it raises the static TimeZoneGridViewsRefresh event and
 * clears the inputs; on failure it shows the service's message and keeps them.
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
    public partial class UcPlanWeeklyAndDailyHour : UserControl
    {
        /// <summary>
        /// Add mode: _timeZone is left null, so the first save calls Add.
        /// </summary>
        public UcPlanWeeklyAndDailyHour()
        {
            InitializeComponent();
            // The service comes from the Autofac instance factory rather than a constructor
            // argument, so both constructors get it through this one call.
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" runs InitializeComponent and resolves the service first, so the
        /// controls exist before they are filled. The plan's Valtelix_PlanWeeklyAndDailyHour is read
        /// without a null check.
        /// </summary>
        public UcPlanWeeklyAndDailyHour(Valtelix_TimeZone timeZone) :this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;

            // chk1 through chk7 map to DayActive1 through DayActive7 in order; the designer labels
            // them from Pazartesi down to Pazar, one per table row.
            chk1.Checked = timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive1;
            chk2.Checked = timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive2;
            chk3.Checked = timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive3;
            chk4.Checked = timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive4;
            chk5.Checked = timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive5;
            chk6.Checked = timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive6;
            chk7.Checked = timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive7;

            // The pickers hold a full DateTime, so each stored TimeSpan is added to today's date;
            // a stored 08:30 shows as today at 08:30. Only TimeOfDay is read back on save, so the
            // date part never reaches the entity.
            timeStart1.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime1);
            timeStart2.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime2);
            timeStart3.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime3);
            timeStart4.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime4);
            timeStart5.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime5);
            timeStart6.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime6);
            timeStart7.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime7);

            timeEnd1.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime1);
            timeEnd2.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime2);
            timeEnd3.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime3);
            timeEnd4.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime4);
            timeEnd5.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime5);
            timeEnd6.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime6);
            timeEnd7.Value = DateTime.Now.Date.Add(timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime7);
        }

        private readonly IValtelix_TimeZoneService _tzService;
        /// <summary>
        /// Static, so every instance of this control notifies the same subscribers. It carries no
        /// arguments, so subscribers learn only that some plan was saved, not which one.
        /// </summary>
        public static event TimeZoneGridViewsRefreshHandler TimeZoneGridViewsRefresh;
        /// <summary>
        /// Null in add mode and the loaded plan in edit mode. btnSave_Click branches on it and sets
        /// it back to null after a successful update.
        /// </summary>
        private Valtelix_TimeZone _timeZone;
        public delegate void TimeZoneGridViewsRefreshHandler();
        /// <summary>
        /// Both branches copy the same 22 control values (the name, seven flags and fourteen
        /// times). A field added to the form must be copied in each branch.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_timeZone == null)
            {
                // A new entity with Plan set to 8 and a fresh child plan object built from the
                // current inputs.
                Valtelix_TimeZone timeZone = new()
                {
                    Name = txtName.Text,
                    Plan = 8,
                    Valtelix_PlanWeeklyAndDailyHour = new()
                    {
                        DayActive1 = chk1.Checked,
                        DayActive2 = chk2.Checked,
                        DayActive3 = chk3.Checked,
                        DayActive4 = chk4.Checked,
                        DayActive5 = chk5.Checked,
                        DayActive6 = chk6.Checked,
                        DayActive7 = chk7.Checked,

                        DayStartTime1 = timeStart1.Value.TimeOfDay,
                        DayStartTime2 = timeStart2.Value.TimeOfDay,
                        DayStartTime3 = timeStart3.Value.TimeOfDay,
                        DayStartTime4 = timeStart4.Value.TimeOfDay,
                        DayStartTime5 = timeStart5.Value.TimeOfDay,
                        DayStartTime6 = timeStart6.Value.TimeOfDay,
                        DayStartTime7 = timeStart7.Value.TimeOfDay,

                        DayEndTime1 = timeEnd1.Value.TimeOfDay,
                        DayEndTime2 = timeEnd2.Value.TimeOfDay,
                        DayEndTime3 = timeEnd3.Value.TimeOfDay,
                        DayEndTime4 = timeEnd4.Value.TimeOfDay,
                        DayEndTime5 = timeEnd5.Value.TimeOfDay,
                        DayEndTime6 = timeEnd6.Value.TimeOfDay,
                        DayEndTime7 = timeEnd7.Value.TimeOfDay
                    }
                };

                IResult result = _tzService.Add(timeZone);
                if (result.Success)
                {
                    // Raised before the inputs are cleared, on every successful add or update.
                    TimeZoneGridViewsRefresh.Invoke();
                    // The inputs are cleared only after a successful save. An edit-mode save also
                    // drops _timeZone, so the next save adds a new plan rather than overwriting it.
                    ControlToolHelper.ClearControls(tableLayoutPanel1);
                }
                else
                {
                    // The error text comes from the service's result, and the inputs are left as
                    // entered so the user can correct them.
                    ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
                }
            }
            else
            {
                // The loaded entity is changed in place before Update. If Update fails, both it
                // and the form still hold the edited values and _timeZone stays set, so another
                // click retries the update.
                _timeZone.Name = txtName.Text;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive1 = chk1.Checked;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive2 = chk2.Checked;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive3 = chk3.Checked;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive4 = chk4.Checked;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive5 = chk5.Checked;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive6 = chk6.Checked;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayActive7 = chk7.Checked;

                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime1 = timeStart1.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime2 = timeStart2.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime3 = timeStart3.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime4 = timeStart4.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime5 = timeStart5.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime6 = timeStart6.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayStartTime7 = timeStart7.Value.TimeOfDay;

                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime1 = timeEnd1.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime2 = timeEnd2.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime3 = timeEnd3.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime4 = timeEnd4.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime5 = timeEnd5.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime6 = timeEnd6.Value.TimeOfDay;
                _timeZone.Valtelix_PlanWeeklyAndDailyHour.DayEndTime7 = timeEnd7.Value.TimeOfDay;

                IResult result = _tzService.Update(_timeZone);
                if (result.Success)
                {
                    TimeZoneGridViewsRefresh.Invoke();
                    ControlToolHelper.ClearControls(tableLayoutPanel1);
                    _timeZone = null;
                }
                else
                {
                    // Same failure handling as the add branch; _timeZone is kept, so the control
                    // stays in edit mode.
                    ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
                }
            }
        }
    }
}

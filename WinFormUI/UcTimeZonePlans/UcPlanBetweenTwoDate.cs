/*
 * Creates or edits a time zone with plan 4, which holds a start and an end date-time. The
 * parameterless constructor builds the controls and resolves the time zone service from the
 * Autofac container. The constructor that takes a time zone runs that first, then fills the
 * controls and keeps the entity, so Save updates it instead of adding a new one. After a
 * successful save the static refresh event fires, the form is cleared, and the control goes back
 * to adding.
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
    /// Editor of plan 4, between two dates: StartDate and EndDate of Valtelix_PlanTwoDate, date and
    /// time both kept. AccessActive picks the limitation type 1 (true) or 2 (false).
    /// </summary>
    public partial class UcPlanBetweenTwoDate : UserControl
    {
        public UcPlanBetweenTwoDate()
        {
            InitializeComponent();
            // Every add and update in btnSave_Click goes through this service.
            _tzService = InstanceFactoryAutofac.GetInstance<IValtelix_TimeZoneService>();
        }
        /// <summary>
        /// Edit mode. ": this()" builds the controls before they are filled. The plan's
        /// Valtelix_PlanTwoDate is read without a null check.
        /// </summary>
        public UcPlanBetweenTwoDate(Valtelix_TimeZone timeZone) : this()
        {
            _timeZone = timeZone;
            txtName.Text = timeZone.Name;
            chkAccessActive.Checked = timeZone.AccessActive;
            dateStart.Value = timeZone.Valtelix_PlanTwoDate.StartDate;
            dateEnd.Value = timeZone.Valtelix_PlanTwoDate.EndDate;
        }

        private readonly IValtelix_TimeZoneService _tzService;
        /// <summary>
        /// Being static, one subscription is notified by saves from every instance of this control.
        /// </summary>
        public static event TimeZoneGridViewsRefreshHandler TimeZoneGridViewsRefresh;
        private Valtelix_TimeZone _timeZone;
        public delegate void TimeZoneGridViewsRefreshHandler();
        private void btnSave_Click(object sender, EventArgs e)
        {
            IResult result;
            // Null both for a control built without a time zone and after any successful save.
            if (_timeZone == null)
            {
                Valtelix_TimeZone timeZone = new()
                {
                    Name = txtName.Text,
                    Plan = 4,
                    AccessActive = chkAccessActive.Checked,
                    Valtelix_PlanTwoDate = new()
                    {
                        StartDate = dateStart.Value,
                        EndDate = dateEnd.Value
                    }
                };
                result = _tzService.Add(timeZone);
            }
            else
            {
                // The caller's entity is changed in place before Update runs, so it keeps these
                // edits even when the result fails.
                _timeZone.Name = txtName.Text;
                _timeZone.AccessActive = chkAccessActive.Checked;
                _timeZone.Valtelix_PlanTwoDate.StartDate = dateStart.Value;
                _timeZone.Valtelix_PlanTwoDate.EndDate = dateEnd.Value;
                result = _tzService.Update(_timeZone);
            }

            if (result.Success)
            {
                TimeZoneGridViewsRefresh?.Invoke();
                ControlToolHelper.ClearControls(tableLayoutPanel1);
                // Without this reset, the next save would update the same record again instead of
                // adding a new one.
                _timeZone = null;
            }
            else
            {
                ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
            }
        }
    }
}
